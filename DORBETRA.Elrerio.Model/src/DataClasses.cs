/*
 * Maps four tables in the ElrerioUser schema to LINQ to SQL entities: three link rows that join a
 * user to a column, a role or a notice type through a two-int composite key, and a history row
 * keyed by vacancy and psychometric variable. Each setter raises PropertyChanging before the write
 * and PropertyChanged after it, so a change tracker sees the old value first. Each association
 * setter detaches this row from the old related entity's collection, attaches it to the new one,
 * and copies that entity's key into the matching column. Each key column tied to an association
 * refuses a direct change once the reference is loaded or assigned, so the key and the reference
 * cannot drift apart.
 */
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
	/// Link row between a Usuario and a Columnas_Usuario; the pair id_usuario and
	/// id_columna_usuario is the primary key, so one user can hold a given column only once.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Usuario_Columnas_Usuario")]
	public class Usuario_Columnas_Usuario : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance per class, reused on every change; the property name is empty, so
		/// PropertyChanging listeners are not told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_usuario;
		
		private int _id_columna_usuario;
		
		/// <summary>
		/// Holds the related entity together with a flag saying whether it has been loaded or
		/// assigned; the key setters read that flag.
		/// </summary>
		private EntityRef<Columnas_Usuario> _Columnas_Usuario;
		
		private EntityRef<Usuario> _Usuario;
		
		/// <summary>
		/// Both references start as default EntityRef values, with no entity and no loaded or
		/// assigned value, so the key columns can be set freely until a reference is filled.
		/// </summary>
		public Usuario_Columnas_Usuario()
		{
			this._Columnas_Usuario = default(EntityRef<Columnas_Usuario>);
			this._Usuario = default(EntityRef<Usuario>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_usuario
		{
			get
			{
				return this._id_usuario;
			}
			set
			{
				if ((this._id_usuario != value))
				{
					// Once the Usuario reference is loaded or assigned, id_usuario may change only
					// through that reference; writing an equal value skips this check and does
					// nothing.
					if (this._Usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_usuario = value;
					this.SendPropertyChanged("id_usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_columna_usuario", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_columna_usuario
		{
			get
			{
				return this._id_columna_usuario;
			}
			set
			{
				if ((this._id_columna_usuario != value))
				{
					if (this._Columnas_Usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_columna_usuario = value;
					this.SendPropertyChanged("id_columna_usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Columnas_Usuario_Usuario_Columnas_Usuario", Storage="_Columnas_Usuario", ThisKey="id_columna_usuario", OtherKey="id_columna_usuario", IsForeignKey=true)]
		public Columnas_Usuario Columnas_Usuario
		{
			get
			{
				return this._Columnas_Usuario.Entity;
			}
			set
			{
				Columnas_Usuario previousValue = this._Columnas_Usuario.Entity;
				// The second test lets the first assignment run even when it changes nothing, so
				// assigning null to a fresh row still marks the reference as assigned, sets
				// id_columna_usuario to 0 and raises both events.
				if (((previousValue != value) 
							|| (this._Columnas_Usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this row is removed from the old
						// entity's collection, so any call back into this setter during the
						// removal finds no previous value.
						this._Columnas_Usuario.Entity = null;
						previousValue.Usuario_Columnas_Usuario.Remove(this);
					}
					this._Columnas_Usuario.Entity = value;
					if ((value != null))
					{
						value.Usuario_Columnas_Usuario.Add(this);
						// The key is copied from the new entity, so id_columna_usuario always
						// matches the referenced row; clearing the reference resets the key to 0.
						this._id_columna_usuario = value.id_columna_usuario;
					}
					else
					{
						this._id_columna_usuario = default(int);
					}
					this.SendPropertyChanged("Columnas_Usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Usuario_Columnas_Usuario", Storage="_Usuario", ThisKey="id_usuario", OtherKey="id_usuario", IsForeignKey=true)]
		public Usuario Usuario
		{
			get
			{
				return this._Usuario.Entity;
			}
			set
			{
				Usuario previousValue = this._Usuario.Entity;
				if (((previousValue != value) 
							|| (this._Usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Usuario.Entity = null;
						previousValue.Usuario_Columnas_Usuario.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.Usuario_Columnas_Usuario.Add(this);
						this._id_usuario = value.id_usuario;
					}
					else
					{
						this._id_usuario = default(int);
					}
					this.SendPropertyChanged("Usuario");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a field is written, and only when a handler is attached; a derived class
		/// can override it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new PropertyChangedEventArgs for each call, carrying the name of the property
		/// just written.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Row giving a user a role, keyed by id_usuario and id_rol; besides its Usuario it holds a
	/// one-to-one reference to another Usuario_Roles row with the same composite key, in both
	/// directions.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Usuario_Roles")]
	public class Usuario_Roles : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_usuario;
		
		private int _id_rol;
		
		/// <summary>
		/// Reference on the side of the self-association that is not a foreign key; setting it
		/// never copies keys.
		/// </summary>
		private EntityRef<Usuario_Roles> _Usuario_Roles2;
		
		/// <summary>
		/// Reference on the foreign key side; setting it copies both id_usuario and id_rol from the
		/// referenced row.
		/// </summary>
		private EntityRef<Usuario_Roles> _Usuario_Roles1;
		
		private EntityRef<Usuario> _Usuario;
		
		public Usuario_Roles()
		{
			this._Usuario_Roles2 = default(EntityRef<Usuario_Roles>);
			this._Usuario_Roles1 = default(EntityRef<Usuario_Roles>);
			this._Usuario = default(EntityRef<Usuario>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_usuario
		{
			get
			{
				return this._id_usuario;
			}
			set
			{
				if ((this._id_usuario != value))
				{
					// Both the Usuario reference and Usuario_Roles1 use id_usuario, so either one
					// being loaded or assigned blocks a direct change.
					if (this._Usuario_Roles1.HasLoadedOrAssignedValue || this._Usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_usuario = value;
					this.SendPropertyChanged("id_usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_rol", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					// Only Usuario_Roles1 uses id_rol, so only that reference blocks this setter.
					if (this._Usuario_Roles1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_rol = value;
					this.SendPropertyChanged("id_rol");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Roles_Usuario_Roles", Storage="_Usuario_Roles2", ThisKey="id_usuario,id_rol", OtherKey="id_usuario,id_rol", IsUnique=true, IsForeignKey=false)]
		public Usuario_Roles Usuario_Roles2
		{
			get
			{
				return this._Usuario_Roles2.Entity;
			}
			set
			{
				Usuario_Roles previousValue = this._Usuario_Roles2.Entity;
				if (((previousValue != value) 
							|| (this._Usuario_Roles2.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Usuario_Roles2.Entity = null;
						// Detaching the old row also clears its foreign key side, so the old pair
						// no longer points at this row.
						previousValue.Usuario_Roles1 = null;
					}
					this._Usuario_Roles2.Entity = value;
					if ((value != null))
					{
						// Fills the other side of the pair. When a.Usuario_Roles1 = b runs,
						// b.Usuario_Roles2 = a is called, which in turn calls a.Usuario_Roles1 = b
						// again; that inner call finds b already stored and assigned and returns,
						// which stops the recursion.
						value.Usuario_Roles1 = this;
					}
					this.SendPropertyChanged("Usuario_Roles2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Roles_Usuario_Roles", Storage="_Usuario_Roles1", ThisKey="id_usuario,id_rol", OtherKey="id_usuario,id_rol", IsForeignKey=true)]
		public Usuario_Roles Usuario_Roles1
		{
			get
			{
				return this._Usuario_Roles1.Entity;
			}
			set
			{
				Usuario_Roles previousValue = this._Usuario_Roles1.Entity;
				if (((previousValue != value) 
							|| (this._Usuario_Roles1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Usuario_Roles1.Entity = null;
						previousValue.Usuario_Roles2 = null;
					}
					this._Usuario_Roles1.Entity = value;
					if ((value != null))
					{
						value.Usuario_Roles2 = this;
						// Both key parts come from the referenced row, so after a.Usuario_Roles1 =
						// b, a carries b's id_usuario and id_rol; setting null resets both to 0.
						this._id_usuario = value.id_usuario;
						this._id_rol = value.id_rol;
					}
					else
					{
						this._id_usuario = default(int);
						this._id_rol = default(int);
					}
					this.SendPropertyChanged("Usuario_Roles1");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as the Usuario reference on the column link row, but it works through the
		/// Usuario_Roles collection on the user.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Usuario_Roles", Storage="_Usuario", ThisKey="id_usuario", OtherKey="id_usuario", IsForeignKey=true)]
		public Usuario Usuario
		{
			get
			{
				return this._Usuario.Entity;
			}
			set
			{
				Usuario previousValue = this._Usuario.Entity;
				if (((previousValue != value) 
							|| (this._Usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Usuario.Entity = null;
						previousValue.Usuario_Roles.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.Usuario_Roles.Add(this);
						this._id_usuario = value.id_usuario;
					}
					else
					{
						this._id_usuario = default(int);
					}
					this.SendPropertyChanged("Usuario");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Link row between a Usuario and a Tipo_Aviso, keyed by id_usuario and id_tipo_aviso, with the
	/// same reference and key rules as the column link row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Usuario_Tipo_Aviso")]
	public class Usuario_Tipo_Aviso : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_usuario;
		
		private int _id_tipo_aviso;
		
		private EntityRef<Tipo_Aviso> _Tipo_Aviso;
		
		private EntityRef<Usuario> _Usuario;
		
		public Usuario_Tipo_Aviso()
		{
			this._Tipo_Aviso = default(EntityRef<Tipo_Aviso>);
			this._Usuario = default(EntityRef<Usuario>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_usuario
		{
			get
			{
				return this._id_usuario;
			}
			set
			{
				if ((this._id_usuario != value))
				{
					if (this._Usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_usuario = value;
					this.SendPropertyChanged("id_usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_aviso", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_tipo_aviso
		{
			get
			{
				return this._id_tipo_aviso;
			}
			set
			{
				if ((this._id_tipo_aviso != value))
				{
					// Once the Tipo_Aviso reference is loaded or assigned, id_tipo_aviso can
					// change only by assigning a different Tipo_Aviso.
					if (this._Tipo_Aviso.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_tipo_aviso = value;
					this.SendPropertyChanged("id_tipo_aviso");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tipo_Aviso_Usuario_Tipo_Aviso", Storage="_Tipo_Aviso", ThisKey="id_tipo_aviso", OtherKey="id_tipo_aviso", IsForeignKey=true)]
		public Tipo_Aviso Tipo_Aviso
		{
			get
			{
				return this._Tipo_Aviso.Entity;
			}
			set
			{
				Tipo_Aviso previousValue = this._Tipo_Aviso.Entity;
				if (((previousValue != value) 
							|| (this._Tipo_Aviso.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Tipo_Aviso.Entity = null;
						previousValue.Usuario_Tipo_Aviso.Remove(this);
					}
					this._Tipo_Aviso.Entity = value;
					if ((value != null))
					{
						// The row is added to the new Tipo_Aviso's collection before the key is
						// copied, and only when the value is not null.
						value.Usuario_Tipo_Aviso.Add(this);
						this._id_tipo_aviso = value.id_tipo_aviso;
					}
					else
					{
						this._id_tipo_aviso = default(int);
					}
					this.SendPropertyChanged("Tipo_Aviso");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Usuario_Tipo_Aviso", Storage="_Usuario", ThisKey="id_usuario", OtherKey="id_usuario", IsForeignKey=true)]
		public Usuario Usuario
		{
			get
			{
				return this._Usuario.Entity;
			}
			set
			{
				Usuario previousValue = this._Usuario.Entity;
				if (((previousValue != value) 
							|| (this._Usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Usuario.Entity = null;
						previousValue.Usuario_Tipo_Aviso.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.Usuario_Tipo_Aviso.Add(this);
						this._id_usuario = value.id_usuario;
					}
					else
					{
						this._id_usuario = default(int);
					}
					this.SendPropertyChanged("Usuario");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// History row for a Vacante, keyed by id_vacante and id_var_psicometria, holding an optional
	/// value and an optional profile id; its only association is to Vacante.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Vacante_Perfil_Cleaver_Historico")]
	public class Vacante_Perfil_Cleaver_Historico : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_vacante;
		
		private int _id_var_psicometria;
		
		private System.Nullable<decimal> _valor;
		
		private System.Nullable<int> _id_perfil;
		
		private EntityRef<Vacante> _Vacante;
		
		public Vacante_Perfil_Cleaver_Historico()
		{
			this._Vacante = default(EntityRef<Vacante>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_vacante", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_vacante
		{
			get
			{
				return this._id_vacante;
			}
			set
			{
				if ((this._id_vacante != value))
				{
					if (this._Vacante.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_vacante = value;
					this.SendPropertyChanged("id_vacante");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometria", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_var_psicometria
		{
			get
			{
				return this._id_var_psicometria;
			}
			set
			{
				// id_var_psicometria is part of the key but has no association here, so this
				// setter never throws.
				if ((this._id_var_psicometria != value))
				{
					this.SendPropertyChanging();
					this._id_var_psicometria = value;
					this.SendPropertyChanged("id_var_psicometria");
				}
			}
		}
		
		/// <summary>
		/// Decimal(5,1) holds up to four digits before the point and one after, for example 1234.5;
		/// null means no value is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valor", DbType="Decimal(5,1)")]
		public System.Nullable<decimal> valor
		{
			get
			{
				return this._valor;
			}
			set
			{
				if ((this._valor != value))
				{
					this.SendPropertyChanging();
					this._valor = value;
					this.SendPropertyChanged("valor");
				}
			}
		}
		
		/// <summary>
		/// Nullable plain column that takes part in no association in this class, so any int or
		/// null is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_perfil", DbType="Int")]
		public System.Nullable<int> id_perfil
		{
			get
			{
				return this._id_perfil;
			}
			set
			{
				if ((this._id_perfil != value))
				{
					this.SendPropertyChanging();
					this._id_perfil = value;
					this.SendPropertyChanged("id_perfil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vacante_Vacante_Perfil_Cleaver_Historico", Storage="_Vacante", ThisKey="id_vacante", OtherKey="id_vacante", IsForeignKey=true)]
		public Vacante Vacante
		{
			get
			{
				return this._Vacante.Entity;
			}
			set
			{
				// Follows the same detach, attach and key-copy steps as the other references,
				// working through the Vacante_Perfil_Cleaver_Historico collection on the vacancy.
				Vacante previousValue = this._Vacante.Entity;
				if (((previousValue != value) 
							|| (this._Vacante.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Vacante.Entity = null;
						previousValue.Vacante_Perfil_Cleaver_Historico.Remove(this);
					}
					this._Vacante.Entity = value;
					if ((value != null))
					{
						value.Vacante_Perfil_Cleaver_Historico.Add(this);
						// Copies the vacancy key so id_vacante matches the referenced Vacante;
						// clearing the reference resets it to 0.
						this._id_vacante = value.id_vacante;
					}
					else
					{
						this._id_vacante = default(int);
					}
					this.SendPropertyChanged("Vacante");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
