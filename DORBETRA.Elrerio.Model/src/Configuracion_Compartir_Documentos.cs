/*
 * Maps one row of the ElrerioUser.Configuracion_Compartir_Documentos table to an object that LINQ
 * to SQL can track, holding a company id, a role code and name, who registered and last modified
 * the row, when, and an active flag. Each column setter follows the same order: skip if the value
 * is unchanged, run the partial Changing hook, raise PropertyChanging, store, raise
 * PropertyChanged, then run the Changed hook. Three EntityRef fields link the row to two Usuario
 * rows and one Empresa row. The association setters keep the foreign key ids and the other side's
 * collections in step with the referenced objects.
 */
namespace DORBETRA.Elrerio.Model {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Configuracion_Compartir_Documentos")]
	public partial class Configuracion_Compartir_Documentos : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event from
		/// this class, so no new args object is built per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_configuracion_compartir;
		
		private int _id_empresa;
		
		private string _codigo_rol;
		
		private string _nombre_rol;
		
		private int _id_usuario_registra;
		
		private System.DateTime _fecha_registro;
		
		private System.Nullable<int> _id_usuario_modifica;
		
		private System.Nullable<System.DateTime> _fecha_modifica;
		
		private bool _bit_activo;
		
		/// <summary>
		/// Backs the Usuario association, keyed by id_usuario_registra.
		/// </summary>
		private EntityRef<Usuario> _Usuario;
		
		/// <summary>
		/// Backs the Usuario1 association, keyed by id_usuario_modifica; both references point at
		/// Usuario, one per foreign key column.
		/// </summary>
		private EntityRef<Usuario> _Usuario1;
		
		private EntityRef<Empresa> _Empresa;

		/// <summary>
		/// A default EntityRef holds no entity and counts as neither loaded nor assigned, which is
		/// the state the association setters and foreign key guards test for.
		/// </summary>
		public Configuracion_Compartir_Documentos()
		{
			this._Usuario = default(EntityRef<Usuario>);
			this._Usuario1 = default(EntityRef<Usuario>);
			this._Empresa = default(EntityRef<Empresa>);
			// Runs last so that any partial OnCreated implementation sees the references already
			// initialised.
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns this key on insert, and AutoSync.OnInsert copies the generated
		/// value back into the object after the insert is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_configuracion_compartir", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_configuracion_compartir
		{
			get
			{
				return this._id_configuracion_compartir;
			}
			set
			{
				// Assigning the value the property already holds raises no events and calls no
				// hooks.
				if ((this._id_configuracion_compartir != value))
				{
					this.Onid_configuracion_compartirChanging(value);
					this.SendPropertyChanging();
					this._id_configuracion_compartir = value;
					this.SendPropertyChanged("id_configuracion_compartir");
					this.Onid_configuracion_compartirChanged();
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
					// Once the Empresa reference has been loaded or assigned, the raw id cannot be
					// changed directly and this throws; change the company through the Empresa
					// property, which updates the id itself.
					if (this._Empresa.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_empresaChanging(value);
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
					this.Onid_empresaChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter does no length check, even though the column is declared VarChar(3).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo_rol", DbType="VarChar(3) NOT NULL", CanBeNull=false)]
		public string codigo_rol
		{
			get
			{
				return this._codigo_rol;
			}
			set
			{
				if ((this._codigo_rol != value))
				{
					this.Oncodigo_rolChanging(value);
					this.SendPropertyChanging();
					this._codigo_rol = value;
					this.SendPropertyChanged("codigo_rol");
					this.Oncodigo_rolChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_rol", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string nombre_rol
		{
			get
			{
				return this._nombre_rol;
			}
			set
			{
				if ((this._nombre_rol != value))
				{
					this.Onnombre_rolChanging(value);
					this.SendPropertyChanging();
					this._nombre_rol = value;
					this.SendPropertyChanged("nombre_rol");
					this.Onnombre_rolChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario_registra", DbType="Int NOT NULL")]
		public int id_usuario_registra
		{
			get
			{
				return this._id_usuario_registra;
			}
			set
			{
				if ((this._id_usuario_registra != value))
				{
					// Blocked in the same way as id_empresa once the Usuario reference is loaded
					// or assigned.
					if (this._Usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_usuario_registraChanging(value);
					this.SendPropertyChanging();
					this._id_usuario_registra = value;
					this.SendPropertyChanged("id_usuario_registra");
					this.Onid_usuario_registraChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_registro", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_registro
		{
			get
			{
				return this._fecha_registro;
			}
			set
			{
				if ((this._fecha_registro != value))
				{
					this.Onfecha_registroChanging(value);
					this.SendPropertyChanging();
					this._fecha_registro = value;
					this.SendPropertyChanged("fecha_registro");
					this.Onfecha_registroChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable, so a row with no modifying user stores null rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario_modifica", DbType="Int")]
		public System.Nullable<int> id_usuario_modifica
		{
			get
			{
				return this._id_usuario_modifica;
			}
			set
			{
				if ((this._id_usuario_modifica != value))
				{
					// Guarded by the Usuario1 reference, the association that uses this column.
					if (this._Usuario1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_usuario_modificaChanging(value);
					this.SendPropertyChanging();
					this._id_usuario_modifica = value;
					this.SendPropertyChanged("id_usuario_modifica");
					this.Onid_usuario_modificaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_modifica", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_modifica
		{
			get
			{
				return this._fecha_modifica;
			}
			set
			{
				if ((this._fecha_modifica != value))
				{
					this.Onfecha_modificaChanging(value);
					this.SendPropertyChanging();
					this._fecha_modifica = value;
					this.SendPropertyChanged("fecha_modifica");
					this.Onfecha_modificaChanged();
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
					this.Onbit_activoChanging(value);
					this.SendPropertyChanging();
					this._bit_activo = value;
					this.SendPropertyChanged("bit_activo");
					this.Onbit_activoChanged();
				}
			}
		}

		/// <summary>
		/// Setting the registering user moves this row from the old user's
		/// Configuracion_Compartir_Documentos collection to the new one's and copies the user's id
		/// into id_usuario_registra. For example, assigning a user whose id_usuario is 7 sets the
		/// key to 7.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Configuracion_Compartir_Documentos", Storage="_Usuario", ThisKey="id_usuario_registra", OtherKey="id_usuario", IsForeignKey=true)]
		public Usuario Usuario
		{
			get
			{
				return this._Usuario.Entity;
			}
			set
			{
				Usuario previousValue = this._Usuario.Entity;
				// The second test lets the body run on a fresh object even when null is assigned
				// over null, so the reference becomes assigned and the key is reset.
				if (((previousValue != value) 
							|| (this._Usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove is called. If the other side
						// calls back into this setter with null, the stored value then already
						// equals null and is marked assigned, so the guard skips the nested call.
						this._Usuario.Entity = null;
						previousValue.Configuracion_Compartir_Documentos.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						// The reference is stored before Add for the same reason: a callback that
						// assigns this same user back finds nothing to change.
						value.Configuracion_Compartir_Documentos.Add(this);
						this._id_usuario_registra = value.id_usuario;
					}
					else
					{
						// Clearing the user resets the key to 0. The id property's change events
						// are not raised here; only "Usuario" is announced.
						this._id_usuario_registra = default(int);
					}
					this.SendPropertyChanged("Usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Configuracion_Compartir_Documentos1", Storage="_Usuario1", ThisKey="id_usuario_modifica", OtherKey="id_usuario", IsForeignKey=true)]
		public Usuario Usuario1
		{
			get
			{
				return this._Usuario1.Entity;
			}
			set
			{
				Usuario previousValue = this._Usuario1.Entity;
				// Works like the Usuario setter but uses the user's
				// Configuracion_Compartir_Documentos1 collection and writes id_usuario_modifica.
				if (((previousValue != value) 
							|| (this._Usuario1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Usuario1.Entity = null;
						previousValue.Configuracion_Compartir_Documentos1.Remove(this);
					}
					this._Usuario1.Entity = value;
					if ((value != null))
					{
						value.Configuracion_Compartir_Documentos1.Add(this);
						this._id_usuario_modifica = value.id_usuario;
					}
					else
					{
						// Unlike the registering user, clearing the modifying user leaves the key
						// null rather than 0.
						this._id_usuario_modifica = default(Nullable<int>);
					}
					this.SendPropertyChanged("Usuario1");
				}
			}
		}
		
		/// <summary>
		/// Links the row to its company by id_empresa on both sides. Assigning a company adds this
		/// row to that company's collection and copies its id_empresa.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Configuracion_Compartir_Documentos", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Empresa.Entity = null;
						previousValue.Configuracion_Compartir_Documentos.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Configuracion_Compartir_Documentos.Add(this);
						this._id_empresa = value.id_empresa;
					}
					else
					{
						this._id_empresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Always sends the empty-name args, so listeners learn only that some property of this
		/// object is about to change, not which one.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object carrying the property name is created for each change, and only when a
		/// handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		#region Extensibility Method Definitions
		/// <summary>
		/// Optional hooks for another part of this partial class; calls to any that are left
		/// unimplemented are removed by the compiler.
		/// </summary>
		partial void OnCreated();
		partial void Onid_configuracion_compartirChanging(int value);
		partial void Onid_configuracion_compartirChanged();
		partial void Onid_empresaChanging(int value);
		partial void Onid_empresaChanged();
		partial void Oncodigo_rolChanging(string value);
		partial void Oncodigo_rolChanged();
		partial void Onnombre_rolChanging(string value);
		partial void Onnombre_rolChanged();
		partial void Onid_usuario_registraChanging(int value);
		partial void Onid_usuario_registraChanged();
		partial void Onfecha_registroChanging(System.DateTime value);
		partial void Onfecha_registroChanged();
		partial void Onid_usuario_modificaChanging(System.Nullable<int> value);
		partial void Onid_usuario_modificaChanged();
		partial void Onfecha_modificaChanging(System.Nullable<System.DateTime> value);
		partial void Onfecha_modificaChanged();
		partial void Onbit_activoChanging(bool value);
		partial void Onbit_activoChanged();
		#endregion
	}
}
