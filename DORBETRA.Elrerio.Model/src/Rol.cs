/*
 * Maps rows of the ElrerioUser.Rol table to tracked LINQ to SQL entities. Each column setter
 * ignores unchanged values, raises PropertyChanging with shared empty arguments, stores the value
 * and then raises PropertyChanged with the property's name. Two columns, id_rol and
 * Id_Pagina_Default, carry IsPrimaryKey, so an object's identity is the pair. Id_Pagina_Default is
 * also the foreign key behind the Paginas_Web reference, whose setter keeps the page's Rol
 * collection and this key in step. id_empresa is a plain column with no association and no guard.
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
	/// Binds the class to the ElrerioUser.Rol table for the DataContext's generated SQL.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Rol")]
	public class Rol : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One immutable empty-name args object, shared by every SendPropertyChanging call on all
		/// Rol instances.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_rol;
		
		private string _descripcion;
		
		private bool _bit_activo;
		
		private System.Nullable<System.DateTime> _fecha_actualizacion;
		
		private string _description_eng;
		
		/// <summary>
		/// This field is part of the composite primary key and is also the foreign key to
		/// Paginas_Web.id_pagina, so changing it alters both which row this object is and which
		/// page it points to.
		/// </summary>
		private int _Id_Pagina_Default;
		
		private string _codigo;
		
		/// <summary>
		/// Bit NOT NULL maps to a plain bool, so on a new Rol both this field and _bit_activo start
		/// as false until they are set.
		/// </summary>
		private bool _bit_mostrar;
		
		/// <summary>
		/// A plain key column: unlike id_empresa in Menu, no Empresa association exists here, so
		/// its setter never throws.
		/// </summary>
		private int _id_empresa;
		
		private EntityRef<Paginas_Web> _Paginas_Web;

		public Rol()
		{
			// Starts with an empty reference whose HasLoadedOrAssignedValue is false, which lets
			// Id_Pagina_Default be set freely until a page is loaded or assigned.
			this._Paginas_Web = default(EntityRef<Paginas_Web>);
		}

		/// <summary>
		/// Identity column generated by the database and refreshed after an insert through
		/// AutoSync.OnInsert; together with Id_Pagina_Default it forms the primary key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_rol", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_rol
		{
			get
			{
				return this._id_rol;
			}
			set
			{
				if ((this._id_rol != value))
				{
					this.SendPropertyChanging();
					this._id_rol = value;
					this.SendPropertyChanged("id_rol");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(100)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activo", DbType="Bit NOT NULL")]
		public bool bit_activo
		{
			get
			{
				return this._bit_activo;
			}
			set
			{
				if ((this._bit_activo != value))
				{
					this.SendPropertyChanging();
					this._bit_activo = value;
					this.SendPropertyChanged("bit_activo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_actualizacion", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_actualizacion
		{
			get
			{
				return this._fecha_actualizacion;
			}
			set
			{
				if ((this._fecha_actualizacion != value))
				{
					this.SendPropertyChanging();
					this._fecha_actualizacion = value;
					this.SendPropertyChanged("fecha_actualizacion");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description_eng", DbType="VarChar(50)")]
		public string description_eng
		{
			get
			{
				return this._description_eng;
			}
			set
			{
				if ((this._description_eng != value))
				{
					this.SendPropertyChanging();
					this._description_eng = value;
					this.SendPropertyChanged("description_eng");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id_Pagina_Default", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Id_Pagina_Default
		{
			get
			{
				return this._Id_Pagina_Default;
			}
			set
			{
				if ((this._Id_Pagina_Default != value))
				{
					// Once a Paginas_Web entity is loaded or assigned, this key can only change
					// through that property; for example, after assigning a page whose id_pagina
					// is 3, setting Id_Pagina_Default to 4 throws.
					if (this._Paginas_Web.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Id_Pagina_Default = value;
					this.SendPropertyChanged("Id_Pagina_Default");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo", DbType="VarChar(100)")]
		public string codigo
		{
			get
			{
				return this._codigo;
			}
			set
			{
				if ((this._codigo != value))
				{
					this.SendPropertyChanging();
					this._codigo = value;
					this.SendPropertyChanged("codigo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_mostrar", DbType="Bit NOT NULL")]
		public bool bit_mostrar
		{
			get
			{
				return this._bit_mostrar;
			}
			set
			{
				if ((this._bit_mostrar != value))
				{
					this.SendPropertyChanging();
					this._bit_mostrar = value;
					this.SendPropertyChanged("bit_mostrar");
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
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Paginas_Web_Rol", Storage="_Paginas_Web", ThisKey="Id_Pagina_Default", OtherKey="id_pagina", IsForeignKey=true)]
		public Paginas_Web Paginas_Web
		{
			get
			{
				return this._Paginas_Web.Entity;
			}
			set
			{
				Paginas_Web previousValue = this._Paginas_Web.Entity;
				// The body runs even for an unchanged value while nothing is loaded or assigned,
				// so assigning null to a fresh Rol marks the reference as assigned and sets the
				// key to zero.
				if (((previousValue != value) 
							|| (this._Paginas_Web.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared first and then this Rol leaves the old page's Rol
						// collection, so any call back into this setter during that removal finds
						// no previous page.
						this._Paginas_Web.Entity = null;
						previousValue.Rol.Remove(this);
					}
					this._Paginas_Web.Entity = value;
					if ((value != null))
					{
						value.Rol.Add(this);
						// The backing field is written directly, because the guarded
						// Id_Pagina_Default setter would now throw; this also changes part of the
						// primary key.
						this._Id_Pagina_Default = value.id_pagina;
					}
					else
					{
						// Clearing the page sets this part of the key to 0.
						this._Id_Pagina_Default = default(int);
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
				// Listeners get the shared args with an empty name, not the name of the property
				// that is changing.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Each call allocates new args that carry the property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
