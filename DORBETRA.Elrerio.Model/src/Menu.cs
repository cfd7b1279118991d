/*
 * Maps rows of the ElrerioUser.Menu table to LINQ to SQL entities that a DataContext can track.
 * Each column setter ignores unchanged values, raises PropertyChanging with shared empty
 * arguments, stores the value and then raises PropertyChanged with the property's name. Two
 * foreign-key references, Empresa and Paginas_Web, are held in EntityRef fields. Their setters
 * detach this menu from the old parent's Menu collection, attach it to the new one and copy the
 * parent's key into the matching scalar field. Once a reference is loaded or assigned, the scalar
 * key setters refuse changes, so keys must change through the reference properties.
 */
#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Binds the class to the ElrerioUser.Menu table; the DataContext reads the Column and
	/// Association attributes below to build its SQL and to fill instances from rows.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Menu")]
	public class Menu : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One immutable args object with an empty property name, shared by every
		/// SendPropertyChanging call on all Menu instances, so no object is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_menu;
		
		private int _id_empresa;
		
		private string _titulo;
		
		private string _descripcion;
		
		/// <summary>
		/// Parent menu id held as a plain NOT NULL int: no association is declared for it, so
		/// nothing here checks that it names an existing row.
		/// </summary>
		private int _id_menu_padre;
		
		private int _posicion;
		
		private System.DateTime _fecha_creacion;
		
		private System.Nullable<System.DateTime> _fecha_modificacion;
		
		private System.Nullable<int> _id_usuario_actualizo;
		
		private int _id_pagina;
		
		private string _complemento_url;
		
		/// <summary>
		/// Lazy holder for the owning Empresa; id_empresa mirrors its key, and once this holds a
		/// loaded or assigned entity the scalar id_empresa setter refuses changes.
		/// </summary>
		private EntityRef<Empresa> _Empresa;
		
		/// <summary>
		/// Holder for the referenced page, paired with id_pagina in the same way that _Empresa is
		/// paired with id_empresa.
		/// </summary>
		private EntityRef<Paginas_Web> _Paginas_Web;

		public Menu()
		{
			// default(EntityRef<T>) is an empty holder whose HasLoadedOrAssignedValue is false,
			// which lets the scalar key setters run until an entity is loaded or assigned.
			this._Empresa = default(EntityRef<Empresa>);
			this._Paginas_Web = default(EntityRef<Paginas_Web>);
		}

		/// <summary>
		/// Identity primary key produced by the database; AutoSync.OnInsert makes the DataContext
		/// read the generated value back after an insert, so it stays 0 on a new instance until
		/// changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_menu", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_menu
		{
			get
			{
				return this._id_menu;
			}
			set
			{
				// The equality guard means assigning the current value raises no events and is not
				// recorded as a change.
				if ((this._id_menu != value))
				{
					// PropertyChanging fires before the store so that a tracking DataContext can
					// capture the original value first.
					this.SendPropertyChanging();
					this._id_menu = value;
					this.SendPropertyChanged("id_menu");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", DbType="Int NOT NULL")]
		public int id_empresa
		{
			get
			{
				return this._id_empresa;
			}
			set
			{
				if ((this._id_empresa != value))
				{
					// Once Empresa holds an entity, the key must change through that property; for
					// example, after assigning an Empresa whose id_empresa is 7, setting
					// id_empresa to 8 throws ForeignKeyReferenceAlreadyHasValueException.
					if (this._Empresa.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
				}
			}
		}

		/// <summary>
		/// CanBeNull=false tells LINQ to SQL that the column rejects null, though this setter
		/// itself accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_titulo", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string titulo
		{
			get
			{
				return this._titulo;
			}
			set
			{
				if ((this._titulo != value))
				{
					this.SendPropertyChanging();
					this._titulo = value;
					this.SendPropertyChanged("titulo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string descripcion
		{
			get
			{
				return this._descripcion;
			}
			set
			{
				if ((this._descripcion != value))
				{
					this.SendPropertyChanging();
					this._descripcion = value;
					this.SendPropertyChanged("descripcion");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_menu_padre", DbType="Int NOT NULL")]
		public int id_menu_padre
		{
			get
			{
				return this._id_menu_padre;
			}
			set
			{
				if ((this._id_menu_padre != value))
				{
					this.SendPropertyChanging();
					this._id_menu_padre = value;
					this.SendPropertyChanged("id_menu_padre");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posicion", DbType="Int NOT NULL")]
		public int posicion
		{
			get
			{
				return this._posicion;
			}
			set
			{
				if ((this._posicion != value))
				{
					this.SendPropertyChanging();
					this._posicion = value;
					this.SendPropertyChanged("posicion");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_creacion", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_creacion
		{
			get
			{
				return this._fecha_creacion;
			}
			set
			{
				if ((this._fecha_creacion != value))
				{
					this.SendPropertyChanging();
					this._fecha_creacion = value;
					this.SendPropertyChanged("fecha_creacion");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_modificacion", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_modificacion
		{
			get
			{
				return this._fecha_modificacion;
			}
			set
			{
				if ((this._fecha_modificacion != value))
				{
					this.SendPropertyChanging();
					this._fecha_modificacion = value;
					this.SendPropertyChanged("fecha_modificacion");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario_actualizo", DbType="Int")]
		public System.Nullable<int> id_usuario_actualizo
		{
			get
			{
				return this._id_usuario_actualizo;
			}
			set
			{
				if ((this._id_usuario_actualizo != value))
				{
					this.SendPropertyChanging();
					this._id_usuario_actualizo = value;
					this.SendPropertyChanged("id_usuario_actualizo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_pagina", DbType="Int NOT NULL")]
		public int id_pagina
		{
			get
			{
				return this._id_pagina;
			}
			set
			{
				if ((this._id_pagina != value))
				{
					// Same guard as id_empresa: while Paginas_Web is loaded or assigned, changing
					// id_pagina throws, so reassign the page through the association instead.
					if (this._Paginas_Web.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_pagina = value;
					this.SendPropertyChanged("id_pagina");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_complemento_url", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string complemento_url
		{
			get
			{
				return this._complemento_url;
			}
			set
			{
				if ((this._complemento_url != value))
				{
					this.SendPropertyChanging();
					this._complemento_url = value;
					this.SendPropertyChanged("complemento_url");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Menu", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// The body also runs when value equals the current entity but nothing has been
				// loaded or assigned yet, for example when null is set on a fresh Menu, so the
				// reference becomes marked as assigned and _id_empresa is reset.
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before this menu is removed from the old parent's Menu
						// collection, so any call back into this setter during that removal sees
						// no previous parent to detach.
						this._Empresa.Entity = null;
						previousValue.Menu.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						// Adding this menu to the new parent's collection keeps both sides of the
						// relation consistent in memory without a database round trip.
						value.Menu.Add(this);
						// Writes the backing field directly, because going through the id_empresa
						// setter would now throw: the reference has just been assigned.
						this._id_empresa = value.id_empresa;
					}
					else
					{
						// Detaching leaves id_empresa at 0, not at the old parent's key.
						this._id_empresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Paginas_Web_Menu", Storage="_Paginas_Web", ThisKey="id_pagina", OtherKey="id_pagina", IsForeignKey=true)]
		public Paginas_Web Paginas_Web
		{
			get
			{
				return this._Paginas_Web.Entity;
			}
			set
			{
				Paginas_Web previousValue = this._Paginas_Web.Entity;
				if (((previousValue != value) 
							|| (this._Paginas_Web.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Paginas_Web.Entity = null;
						previousValue.Menu.Remove(this);
					}
					this._Paginas_Web.Entity = value;
					if ((value != null))
					{
						value.Menu.Add(this);
						// Copies the page key straight into _id_pagina for the same reason as in
						// Empresa; assigning null instead leaves it at 0.
						this._id_pagina = value.id_pagina;
					}
					else
					{
						this._id_pagina = default(int);
					}
					this.SendPropertyChanged("Paginas_Web");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Listeners receive the shared args with an empty name, so they learn that
				// something is about to change but not which property.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is created on each call to carry the property name, for
				// example "titulo", or "Empresa" when a reference changes.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
