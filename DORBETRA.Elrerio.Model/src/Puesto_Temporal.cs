/*
 * Maps one row of the PyxoomUser.Puesto_Temporal table to an object for LINQ to SQL. Each column
 * property raises PropertyChanging and PropertyChanged around every real change, and calls its
 * partial Changing and Changed hooks. A scalar foreign-key setter throws once its matching entity
 * reference is loaded or assigned. From then on the key changes only through that reference
 * property, which copies the related entity's key into the backing field. Reference setters move
 * this object between the old and new parent's Puesto_Temporal collections. The history child set
 * uses attach and detach callbacks to keep each row's back-reference pointing here.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;


namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PyxoomUser.Puesto_Temporal")]
	public partial class Puesto_Temporal : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every changing notification and carries an empty property
		/// name, so PropertyChanging listeners learn that this entity is about to change but not
		/// which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_puesto_temporal;
		
		private int _id_empresa_crea;
		
		private int _id_usuario_actualiza;
		
		private string _codigo;
		
		private string _nombre;
		
		private string _descripcion;
		
		private System.Nullable<int> _id_puesto;
		
		private System.Nullable<int> _id_elemento_ua;
		
		private int _id_nivel_organizacional;
		
		private string _perfilPSI;
		
		private string _perfilCOMP;
		
		private string _perfilQuest;
		
		private string _estatus;
		
		private System.DateTime _fecha;
		
		/// <summary>
		/// Rows keyed to this object's id_puesto_temporal; the constructor supplies the callbacks
		/// that fire when rows are added to or removed from the set.
		/// </summary>
		private EntitySet<Historia_Puesto_Temporal> _Historia_Puesto_Temporal;
		
		/// <summary>
		/// An EntityRef holds the related entity once it is loaded or assigned; its
		/// HasLoadedOrAssignedValue flag is what the scalar key setters check before allowing a
		/// direct key change.
		/// </summary>
		private EntityRef<Empresa> _Empresa;
		
		private EntityRef<Puesto_Temporal_Estatus> _Puesto_Temporal_Estatus;
		
		private EntityRef<Usuario> _Usuario;
		
		private EntityRef<Puesto> _Puesto;

    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_puesto_temporalChanging(int value);
    partial void Onid_puesto_temporalChanged();
    partial void Onid_empresa_creaChanging(int value);
    partial void Onid_empresa_creaChanged();
    partial void Onid_usuario_actualizaChanging(int value);
    partial void Onid_usuario_actualizaChanged();
    partial void OncodigoChanging(string value);
    partial void OncodigoChanged();
    partial void OnnombreChanging(string value);
    partial void OnnombreChanged();
    partial void OndescripcionChanging(string value);
    partial void OndescripcionChanged();
    partial void Onid_puestoChanging(System.Nullable<int> value);
    partial void Onid_puestoChanged();
    partial void Onid_elemento_uaChanging(System.Nullable<int> value);
    partial void Onid_elemento_uaChanged();
    partial void Onid_nivel_organizacionalChanging(int value);
    partial void Onid_nivel_organizacionalChanged();
    partial void OnperfilPSIChanging(string value);
    partial void OnperfilPSIChanged();
    partial void OnperfilCOMPChanging(string value);
    partial void OnperfilCOMPChanged();
    partial void OnperfilQuestChanging(string value);
    partial void OnperfilQuestChanged();
    partial void OnestatusChanging(string value);
    partial void OnestatusChanged();
    partial void OnfechaChanging(System.DateTime value);
    partial void OnfechaChanged();
    #endregion
		
		/// <summary>
		/// Wires the history set to attach_ and detach_Historia_Puesto_Temporal and starts every
		/// reference empty. OnCreated runs last, so the partial hook sees these fields already
		/// initialized.
		/// </summary>
		public Puesto_Temporal()
		{
			this._Historia_Puesto_Temporal = new EntitySet<Historia_Puesto_Temporal>(new Action<Historia_Puesto_Temporal>(this.attach_Historia_Puesto_Temporal), new Action<Historia_Puesto_Temporal>(this.detach_Historia_Puesto_Temporal));
			this._Empresa = default(EntityRef<Empresa>);
			this._Puesto_Temporal_Estatus = default(EntityRef<Puesto_Temporal_Estatus>);
			this._Usuario = default(EntityRef<Usuario>);
			this._Puesto = default(EntityRef<Puesto>);
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns this identity key, and AutoSync.OnInsert copies it back after an
		/// insert. A new, unsaved object therefore still holds the int default of 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_puesto_temporal", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_puesto_temporal
		{
			get
			{
				return this._id_puesto_temporal;
			}
			set
			{
				// Assigning the current value is a no-op: no hooks and no events fire, so the
				// entity is not reported as changed.
				if ((this._id_puesto_temporal != value))
				{
					this.Onid_puesto_temporalChanging(value);
					this.SendPropertyChanging();
					this._id_puesto_temporal = value;
					this.SendPropertyChanged("id_puesto_temporal");
					this.Onid_puesto_temporalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa_crea", DbType="Int NOT NULL")]
		public int id_empresa_crea
		{
			get
			{
				return this._id_empresa_crea;
			}
			set
			{
				if ((this._id_empresa_crea != value))
				{
					// Once Empresa is loaded or assigned, changing the raw key here would make the
					// key and the reference disagree. The setter throws instead, and the change
					// must go through the Empresa property.
					if (this._Empresa.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_empresa_creaChanging(value);
					this.SendPropertyChanging();
					this._id_empresa_crea = value;
					this.SendPropertyChanged("id_empresa_crea");
					this.Onid_empresa_creaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario_actualiza", DbType="Int NOT NULL")]
		public int id_usuario_actualiza
		{
			get
			{
				return this._id_usuario_actualiza;
			}
			set
			{
				if ((this._id_usuario_actualiza != value))
				{
					// Same guard as for id_empresa_crea: once Usuario is loaded or assigned,
					// id_usuario_actualiza can only change through the Usuario property.
					if (this._Usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_usuario_actualizaChanging(value);
					this.SendPropertyChanging();
					this._id_usuario_actualiza = value;
					this.SendPropertyChanged("id_usuario_actualiza");
					this.Onid_usuario_actualizaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
					this.OncodigoChanging(value);
					this.SendPropertyChanging();
					this._codigo = value;
					this.SendPropertyChanged("codigo");
					this.OncodigoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string nombre
		{
			get
			{
				return this._nombre;
			}
			set
			{
				if ((this._nombre != value))
				{
					this.OnnombreChanging(value);
					this.SendPropertyChanging();
					this._nombre = value;
					this.SendPropertyChanged("nombre");
					this.OnnombreChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(300) NOT NULL", CanBeNull=false)]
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
					this.OndescripcionChanging(value);
					this.SendPropertyChanging();
					this._descripcion = value;
					this.SendPropertyChanged("descripcion");
					this.OndescripcionChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable foreign key to Puesto; null means no Puesto is linked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_puesto", DbType="Int")]
		public System.Nullable<int> id_puesto
		{
			get
			{
				return this._id_puesto;
			}
			set
			{
				// Uses the lifted Nullable comparison: null against null counts as equal and skips
				// the update, while null against 5 counts as different and proceeds to the guard.
				if ((this._id_puesto != value))
				{
					// Same guard as the other keys: while the Puesto reference is loaded or
					// assigned, id_puesto can only change through the Puesto property.
					if (this._Puesto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_puestoChanging(value);
					this.SendPropertyChanging();
					this._id_puesto = value;
					this.SendPropertyChanged("id_puesto");
					this.Onid_puestoChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable column with no entity reference in this class, so no foreign-key guard applies
		/// to this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_elemento_ua", DbType="Int")]
		public System.Nullable<int> id_elemento_ua
		{
			get
			{
				return this._id_elemento_ua;
			}
			set
			{
				if ((this._id_elemento_ua != value))
				{
					this.Onid_elemento_uaChanging(value);
					this.SendPropertyChanging();
					this._id_elemento_ua = value;
					this.SendPropertyChanged("id_elemento_ua");
					this.Onid_elemento_uaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_nivel_organizacional", DbType="Int NOT NULL")]
		public int id_nivel_organizacional
		{
			get
			{
				return this._id_nivel_organizacional;
			}
			set
			{
				if ((this._id_nivel_organizacional != value))
				{
					this.Onid_nivel_organizacionalChanging(value);
					this.SendPropertyChanging();
					this._id_nivel_organizacional = value;
					this.SendPropertyChanged("id_nivel_organizacional");
					this.Onid_nivel_organizacionalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_perfilPSI", DbType="VarChar(1000) NOT NULL", CanBeNull=false)]
		public string perfilPSI
		{
			get
			{
				return this._perfilPSI;
			}
			set
			{
				if ((this._perfilPSI != value))
				{
					this.OnperfilPSIChanging(value);
					this.SendPropertyChanging();
					this._perfilPSI = value;
					this.SendPropertyChanged("perfilPSI");
					this.OnperfilPSIChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_perfilCOMP", DbType="VarChar(1000) NOT NULL", CanBeNull=false)]
		public string perfilCOMP
		{
			get
			{
				return this._perfilCOMP;
			}
			set
			{
				if ((this._perfilCOMP != value))
				{
					this.OnperfilCOMPChanging(value);
					this.SendPropertyChanging();
					this._perfilCOMP = value;
					this.SendPropertyChanged("perfilCOMP");
					this.OnperfilCOMPChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_perfilQuest", DbType="VarChar(1000) NOT NULL", CanBeNull=false)]
		public string perfilQuest
		{
			get
			{
				return this._perfilQuest;
			}
			set
			{
				if ((this._perfilQuest != value))
				{
					this.OnperfilQuestChanging(value);
					this.SendPropertyChanging();
					this._perfilQuest = value;
					this.SendPropertyChanged("perfilQuest");
					this.OnperfilQuestChanged();
				}
			}
		}
		
		/// <summary>
		/// Three-character code that also serves as the foreign key into Puesto_Temporal_Estatus,
		/// so the key here is a string rather than an int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_estatus", DbType="Char(3) NOT NULL", CanBeNull=false)]
		public string estatus
		{
			get
			{
				return this._estatus;
			}
			set
			{
				if ((this._estatus != value))
				{
					// While the Puesto_Temporal_Estatus reference is loaded or assigned, the
					// status code can only change through that property.
					if (this._Puesto_Temporal_Estatus.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnestatusChanging(value);
					this.SendPropertyChanging();
					this._estatus = value;
					this.SendPropertyChanged("estatus");
					this.OnestatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha", DbType="DateTime NOT NULL")]
		public System.DateTime fecha
		{
			get
			{
				return this._fecha;
			}
			set
			{
				if ((this._fecha != value))
				{
					this.OnfechaChanging(value);
					this.SendPropertyChanging();
					this._fecha = value;
					this.SendPropertyChanged("fecha");
					this.OnfechaChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter does not replace the EntitySet instance. Assign loads the given rows into the
		/// existing set, so the attach and detach callbacks wired in the constructor stay in place.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Temporal_Historia_Puesto_Temporal", Storage="_Historia_Puesto_Temporal", ThisKey="id_puesto_temporal", OtherKey="id_puesto_temporal")]
		public EntitySet<Historia_Puesto_Temporal> Historia_Puesto_Temporal
		{
			get
			{
				return this._Historia_Puesto_Temporal;
			}
			set
			{
				this._Historia_Puesto_Temporal.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Puesto_Temporal", Storage="_Empresa", ThisKey="id_empresa_crea", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// The second condition lets the first assignment through even when it equals the
				// current value. For example, setting Empresa = null on a new object still
				// proceeds: the reference becomes assigned and id_empresa_crea is set to 0.
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// This side is cleared before the old Empresa's collection is modified.
						// The new value is then stored before it is added to the new Empresa's
						// collection.
						this._Empresa.Entity = null;
						previousValue.Puesto_Temporal.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Puesto_Temporal.Add(this);
						// The key is written to the backing field rather than through the
						// id_empresa_crea setter. That setter would throw now that the reference
						// is assigned, and this path raises no change event for the key itself.
						this._id_empresa_crea = value.id_empresa;
					}
					else
					{
						// Clearing the reference resets the key to the int default of 0.
						this._id_empresa_crea = default(int);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Temporal_Estatus_Puesto_Temporal", Storage="_Puesto_Temporal_Estatus", ThisKey="estatus", OtherKey="estatus", IsForeignKey=true)]
		public Puesto_Temporal_Estatus Puesto_Temporal_Estatus
		{
			get
			{
				return this._Puesto_Temporal_Estatus.Entity;
			}
			set
			{
				Puesto_Temporal_Estatus previousValue = this._Puesto_Temporal_Estatus.Entity;
				// Same first-assignment rule as Empresa: the setter runs whenever the reference
				// differs from the value or has never been loaded or assigned.
				if (((previousValue != value) 
							|| (this._Puesto_Temporal_Estatus.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Puesto_Temporal_Estatus.Entity = null;
						previousValue.Puesto_Temporal.Remove(this);
					}
					this._Puesto_Temporal_Estatus.Entity = value;
					if ((value != null))
					{
						value.Puesto_Temporal.Add(this);
						// Copies the status code straight into the backing field, bypassing the
						// guarded estatus setter.
						this._estatus = value.estatus;
					}
					else
					{
						// Clearing the status reference leaves the code as null.
						this._estatus = default(string);
					}
					this.SendPropertyChanged("Puesto_Temporal_Estatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Puesto_Temporal", Storage="_Usuario", ThisKey="id_usuario_actualiza", OtherKey="id_usuario", IsForeignKey=true)]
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
						previousValue.Puesto_Temporal.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.Puesto_Temporal.Add(this);
						// Written to the field directly, for the same reason as the Empresa key:
						// the guarded setter would throw at this point.
						this._id_usuario_actualiza = value.id_usuario;
					}
					else
					{
						// With no Usuario, the key falls back to 0.
						this._id_usuario_actualiza = default(int);
					}
					this.SendPropertyChanged("Usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Puesto_Temporal", Storage="_Puesto", ThisKey="id_puesto", OtherKey="id_puesto", IsForeignKey=true)]
		public Puesto Puesto
		{
			get
			{
				return this._Puesto.Entity;
			}
			set
			{
				Puesto previousValue = this._Puesto.Entity;
				if (((previousValue != value) 
							|| (this._Puesto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Puesto.Entity = null;
						previousValue.Puesto_Temporal.Remove(this);
					}
					this._Puesto.Entity = value;
					if ((value != null))
					{
						value.Puesto_Temporal.Add(this);
						// Copies the related Puesto's key, which may be null, directly into the
						// backing field.
						this._id_puesto = value.id_puesto;
					}
					else
					{
						// Clearing the Puesto reference sets id_puesto to null, matching the
						// nullable column.
						this._id_puesto = default(Nullable<int>);
					}
					this.SendPropertyChanged("Puesto");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Always passes the shared empty-name arguments, so no new object is created per call.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, a new argument object is created for each call, naming the
		/// property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a history row is added to Historia_Puesto_Temporal. Pointing the row's
		/// Puesto_Temporal at this object keeps both sides of the relation consistent, and this
		/// entity's changing notification is raised first.
		/// </summary>
		private void attach_Historia_Puesto_Temporal(Historia_Puesto_Temporal entity)
		{
			this.SendPropertyChanging();
			entity.Puesto_Temporal = this;
		}
		
		/// <summary>
		/// Runs when a history row leaves the set, clearing its back-reference after raising this
		/// entity's changing notification.
		/// </summary>
		private void detach_Historia_Puesto_Temporal(Historia_Puesto_Temporal entity)
		{
			this.SendPropertyChanging();
			entity.Puesto_Temporal = null;
		}
	}
}
#pragma warning restore 1591
