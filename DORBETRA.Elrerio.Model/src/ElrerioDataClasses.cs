/*
 * Defines LINQ to SQL entity classes that map three database tables to objects, with each column
 * as a property and each foreign key as an object reference or a child collection. Every column
 * setter runs the same steps: it compares the new value with the stored one, calls a partial
 * "Changing" hook, raises PropertyChanging, stores the value, raises PropertyChanged and then
 * calls a partial "Changed" hook. Parent references and child collections keep both sides of a
 * relationship consistent: collections call attach and detach callbacks that set the child's back
 * reference, and parent setters add this object to, or remove it from, the parent's collection. A
 * foreign-key id cannot be changed directly once its matching object reference has been loaded or
 * assigned.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Elemento_Clave")]
	public partial class Elemento_Clave : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every object of this class and reused for each
		/// PropertyChanging event, so that event never names the property being changed; listeners
		/// learn only that some change is about to happen.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the identity primary key; it stays 0 on a new object until the
		/// database assigns a value on insert.
		/// </summary>
		private int _id_elemento_clave;

		private int _id_empresa;
		
		private int _id_var_competencia;

		private string _descripcion;
		
		private string _description;
		
		private bool _bit_activo;

		/// <summary>
		/// Child rows whose id_elemento_clave equals this object's key; created in the constructor
		/// and never replaced, only refilled through Assign.
		/// </summary>
		private EntitySet<Entrevista_Competencia_ElementoClave> _Entrevista_Competencia_ElementoClave;
		
		private EntitySet<Pregunta_Adicional> _Pregunta_Adicional;
		
		private EntitySet<Pregunta_Central> _Pregunta_Central;
		
		/// <summary>
		/// Parent reference backing id_var_competencia; while it has no loaded or assigned value,
		/// the id can be set directly.
		/// </summary>
		private EntityRef<Var_Competencias> _Var_Competencias;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// Partial hooks for other parts of this partial class; a hook with no implementation is
		/// removed by the compiler together with every call to it, so those calls cost nothing.
		/// </summary>
		partial void OnCreated();
		partial void Onid_elemento_claveChanging(int value);
		partial void Onid_elemento_claveChanged();
		partial void Onid_empresaChanging(int value);
		partial void Onid_empresaChanged();
		partial void Onid_var_competenciaChanging(int value);
		partial void Onid_var_competenciaChanged();
		partial void OndescripcionChanging(string value);
		partial void OndescripcionChanged();
		partial void OndescriptionChanging(string value);
		partial void OndescriptionChanged();
		partial void Onbit_activoChanging(bool value);
		partial void Onbit_activoChanged();
		#endregion

		/// <summary>
		/// Builds each child collection with this object's attach and detach callbacks, so adding
		/// an item to a collection sets the item's back reference to this object and removing it
		/// clears that reference.
		/// </summary>
		public Elemento_Clave()
		{
			this._Entrevista_Competencia_ElementoClave = new EntitySet<Entrevista_Competencia_ElementoClave>(new Action<Entrevista_Competencia_ElementoClave>(this.attach_Entrevista_Competencia_ElementoClave), new Action<Entrevista_Competencia_ElementoClave>(this.detach_Entrevista_Competencia_ElementoClave));
			this._Pregunta_Adicional = new EntitySet<Pregunta_Adicional>(new Action<Pregunta_Adicional>(this.attach_Pregunta_Adicional), new Action<Pregunta_Adicional>(this.detach_Pregunta_Adicional));
			this._Pregunta_Central = new EntitySet<Pregunta_Central>(new Action<Pregunta_Central>(this.attach_Pregunta_Central), new Action<Pregunta_Central>(this.detach_Pregunta_Central));
			// An empty EntityRef, with HasLoadedOrAssignedValue false, until a parent is loaded or
			// set through Var_Competencias.
			this._Var_Competencias = default(EntityRef<Var_Competencias>);
			OnCreated();
		}
		
		/// <summary>
		/// The database generates the key, and AutoSync.OnInsert reads it back after an insert, so
		/// code should not need to set it; for example a new object reads 0 here until it is
		/// submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_elemento_clave", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_elemento_clave
		{
			get
			{
				return this._id_elemento_clave;
			}
			set
			{
				// Setting the same value again does nothing, so no events are raised and no hooks
				// are called.
				if ((this._id_elemento_clave != value))
				{
					// The hook runs before PropertyChanging and before the field is written, so it
					// still sees the old value in the field and the new one in its argument.
					this.Onid_elemento_claveChanging(value);
					this.SendPropertyChanging();
					this._id_elemento_clave = value;
					this.SendPropertyChanged("id_elemento_clave");
					this.Onid_elemento_claveChanged();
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
					this.Onid_empresaChanging(value);
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
					this.Onid_empresaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_competencia", DbType="Int NOT NULL")]
		public int id_var_competencia
		{
			get
			{
				return this._id_var_competencia;
			}
			set
			{
				if ((this._id_var_competencia != value))
				{
					// Once the Var_Competencias reference has been loaded or assigned, changing
					// the raw id would make the two disagree, so the setter throws instead; change
					// the parent through the Var_Competencias property.
					if (this._Var_Competencias.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_var_competenciaChanging(value);
					this.SendPropertyChanging();
					this._id_var_competencia = value;
					this.SendPropertyChanged("id_var_competencia");
					this.Onid_var_competenciaChanged();
				}
			}
		}
		
		/// <summary>
		/// Mapped as NOT NULL with CanBeNull false, unlike description below, which allows null;
		/// both are limited to 256 characters in the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(256) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VarChar(256)")]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				if ((this._description != value))
				{
					this.OndescriptionChanging(value);
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
					this.OndescriptionChanged();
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Elemento_Clave_Entrevista_Competencia_ElementoClave", Storage="_Entrevista_Competencia_ElementoClave", ThisKey="id_elemento_clave", OtherKey="id_elemento_clave")]
		public EntitySet<Entrevista_Competencia_ElementoClave> Entrevista_Competencia_ElementoClave
		{
			get
			{
				return this._Entrevista_Competencia_ElementoClave;
			}
			set
			{
				// Assign replaces the contents of the existing EntitySet rather than the set
				// itself, so the attach and detach callbacks from the constructor still run for
				// the items added and removed.
				this._Entrevista_Competencia_ElementoClave.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Elemento_Clave_Pregunta_Adicional", Storage="_Pregunta_Adicional", ThisKey="id_elemento_clave", OtherKey="id_elemento_clave")]
		public EntitySet<Pregunta_Adicional> Pregunta_Adicional
		{
			get
			{
				return this._Pregunta_Adicional;
			}
			set
			{
				this._Pregunta_Adicional.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Elemento_Clave_Pregunta_Central", Storage="_Pregunta_Central", ThisKey="id_elemento_clave", OtherKey="id_elemento_clave")]
		public EntitySet<Pregunta_Central> Pregunta_Central
		{
			get
			{
				return this._Pregunta_Central;
			}
			set
			{
				this._Pregunta_Central.Assign(value);
			}
		}
		
		/// <summary>
		/// Many-to-one link to the parent row; ThisKey id_var_competencia matches the parent's
		/// id_var_competencia, and the parent lists this object in its Elemento_Clave collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Elemento_Clave", Storage="_Var_Competencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia", IsForeignKey=true)]
		public Var_Competencias Var_Competencias
		{
			get
			{
				return this._Var_Competencias.Entity;
			}
			set
			{
				Var_Competencias previousValue = this._Var_Competencias.Entity;
				// The body also runs when the new value equals the old one but nothing was loaded
				// yet, for example assigning null to an untouched reference, which still marks the
				// reference as assigned.
				if (((previousValue != value) 
							|| (this._Var_Competencias.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is changed,
						// so it already reads null while that removal runs.
						this._Var_Competencias.Entity = null;
						previousValue.Elemento_Clave.Remove(this);
					}
					this._Var_Competencias.Entity = value;
					if ((value != null))
					{
						value.Elemento_Clave.Add(this);
						// Writes the backing field directly, bypassing the id_var_competencia
						// setter, which would throw now that the reference holds a value, and
						// skipping its hooks and events. Example: assigning a parent whose
						// id_var_competencia is 7 sets this id to 7.
						this._id_var_competencia = value.id_var_competencia;
					}
					else
					{
						// Clearing the parent sets the non-nullable id to 0, since the column
						// cannot hold null.
						this._id_var_competencia = default(int);
					}
					this.SendPropertyChanged("Var_Competencias");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every change, including those made by attach and detach; LINQ to SQL
		/// change tracking listens to this event to note that the object is about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike PropertyChanging, this event names the changed property and allocates new
		/// arguments on each call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the Entrevista_Competencia_ElementoClave collection when an item is added; it
		/// sets the item's back reference so both sides point to each other.
		/// </summary>
		private void attach_Entrevista_Competencia_ElementoClave(Entrevista_Competencia_ElementoClave entity)
		{
			this.SendPropertyChanging();
			entity.Elemento_Clave = this;
		}
		
		/// <summary>
		/// Called when an item is removed from the collection; it clears the item's back reference
		/// to this object.
		/// </summary>
		private void detach_Entrevista_Competencia_ElementoClave(Entrevista_Competencia_ElementoClave entity)
		{
			this.SendPropertyChanging();
			entity.Elemento_Clave = null;
		}
		
		/// <summary>
		/// Same as the attach callback above, for items added to the Pregunta_Adicional collection.
		/// </summary>
		private void attach_Pregunta_Adicional(Pregunta_Adicional entity)
		{
			this.SendPropertyChanging();
			entity.Elemento_Clave = this;
		}
		
		private void detach_Pregunta_Adicional(Pregunta_Adicional entity)
		{
			this.SendPropertyChanging();
			entity.Elemento_Clave = null;
		}
		
		private void attach_Pregunta_Central(Pregunta_Central entity)
		{
			this.SendPropertyChanging();
			entity.Elemento_Clave = this;
		}
		
		/// <summary>
		/// Clears the back reference of an item removed from the Pregunta_Central collection.
		/// </summary>
		private void detach_Pregunta_Central(Pregunta_Central entity)
		{
			this.SendPropertyChanging();
			entity.Elemento_Clave = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Elemento_Unidad_Administrativa")]
	public partial class Elemento_Unidad_Administrativa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared, property-less arguments for PropertyChanging, used the same way as in
		/// Elemento_Clave.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key; it is also the key the Historia_Puesto and Puesto collections
		/// match on.
		/// </summary>
		private int _id_elemento_ua;
		
		/// <summary>
		/// Nullable column: null and a number compare as different in the setter, while two nulls
		/// compare as equal, so setting null over null raises no event.
		/// </summary>
		private System.Nullable<int> _id_unidad_adm;
		
		private string _nombre;
		
		/// <summary>
		/// Plain nullable column with no object reference in this class, so its setter has no guard
		/// against an already loaded reference.
		/// </summary>
		private System.Nullable<int> _id_elemento_ua_padre;
		
		private System.Nullable<int> _id_persona_crea;
		
		private System.Nullable<System.DateTime> _fecha_creacion;
		
		private System.Nullable<int> _id_persona_modifica;
		
		private System.Nullable<System.DateTime> _fecha_modificacion;
		
		private System.Nullable<bool> _bit_Generico;
		
		private System.Nullable<bool> _bit_Activa;

		/// <summary>
		/// Non-nullable, so a new object starts with 0 here until it is set.
		/// </summary>
		private int _id_empresa;

		private EntitySet<Historia_Puesto> _Historia_Puesto;
		
		private EntitySet<Puesto> _Puesto;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_elemento_uaChanging(int value);
		partial void Onid_elemento_uaChanged();
		partial void Onid_unidad_admChanging(System.Nullable<int> value);
		partial void Onid_unidad_admChanged();
		partial void OnnombreChanging(string value);
		partial void OnnombreChanged();
		partial void Onid_elemento_ua_padreChanging(System.Nullable<int> value);
		partial void Onid_elemento_ua_padreChanged();
		partial void Onid_persona_creaChanging(System.Nullable<int> value);
		partial void Onid_persona_creaChanged();
		partial void Onfecha_creacionChanging(System.Nullable<System.DateTime> value);
		partial void Onfecha_creacionChanged();
		partial void Onid_persona_modificaChanging(System.Nullable<int> value);
		partial void Onid_persona_modificaChanged();
		partial void Onfecha_modificacionChanging(System.Nullable<System.DateTime> value);
		partial void Onfecha_modificacionChanged();
		partial void Onbit_GenericoChanging(System.Nullable<bool> value);
		partial void Onbit_GenericoChanged();
		partial void Onbit_ActivaChanging(System.Nullable<bool> value);
		partial void Onbit_ActivaChanged();
		partial void Onid_empresaChanging(int value);
		partial void Onid_empresaChanged();
		#endregion

		/// <summary>
		/// Builds only the two child collections; this class holds no parent reference, so none of
		/// its column setters can throw ForeignKeyReferenceAlreadyHasValueException.
		/// </summary>
		public Elemento_Unidad_Administrativa()
		{
			this._Historia_Puesto = new EntitySet<Historia_Puesto>(new Action<Historia_Puesto>(this.attach_Historia_Puesto), new Action<Historia_Puesto>(this.detach_Historia_Puesto));
			this._Puesto = new EntitySet<Puesto>(new Action<Puesto>(this.attach_Puesto), new Action<Puesto>(this.detach_Puesto));
			OnCreated();
		}
		
		/// <summary>
		/// Database-generated identity, read back after insert as in Elemento_Clave.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_elemento_ua", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_elemento_ua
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_unidad_adm", DbType="Int")]
		public System.Nullable<int> id_unidad_adm
		{
			get
			{
				return this._id_unidad_adm;
			}
			set
			{
				// Comparison of two Nullable<int> values: different when exactly one is null or
				// when both have values that differ.
				if ((this._id_unidad_adm != value))
				{
					this.Onid_unidad_admChanging(value);
					this.SendPropertyChanging();
					this._id_unidad_adm = value;
					this.SendPropertyChanged("id_unidad_adm");
					this.Onid_unidad_admChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(50)")]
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
		
		/// <summary>
		/// Unlike id_elemento_uo_padre in Elemento_Unidad_Organizacional, this id has no matching
		/// EntityRef, so it can always be set directly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_elemento_ua_padre", DbType="Int")]
		public System.Nullable<int> id_elemento_ua_padre
		{
			get
			{
				return this._id_elemento_ua_padre;
			}
			set
			{
				if ((this._id_elemento_ua_padre != value))
				{
					this.Onid_elemento_ua_padreChanging(value);
					this.SendPropertyChanging();
					this._id_elemento_ua_padre = value;
					this.SendPropertyChanged("id_elemento_ua_padre");
					this.Onid_elemento_ua_padreChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_crea", DbType="Int")]
		public System.Nullable<int> id_persona_crea
		{
			get
			{
				return this._id_persona_crea;
			}
			set
			{
				if ((this._id_persona_crea != value))
				{
					this.Onid_persona_creaChanging(value);
					this.SendPropertyChanging();
					this._id_persona_crea = value;
					this.SendPropertyChanged("id_persona_crea");
					this.Onid_persona_creaChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter stores whatever value it is given; nothing here fills in or checks this
		/// timestamp.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_creacion", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_creacion
		{
			get
			{
				return this._fecha_creacion;
			}
			set
			{
				if ((this._fecha_creacion != value))
				{
					this.Onfecha_creacionChanging(value);
					this.SendPropertyChanging();
					this._fecha_creacion = value;
					this.SendPropertyChanged("fecha_creacion");
					this.Onfecha_creacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_modifica", DbType="Int")]
		public System.Nullable<int> id_persona_modifica
		{
			get
			{
				return this._id_persona_modifica;
			}
			set
			{
				if ((this._id_persona_modifica != value))
				{
					this.Onid_persona_modificaChanging(value);
					this.SendPropertyChanging();
					this._id_persona_modifica = value;
					this.SendPropertyChanged("id_persona_modifica");
					this.Onid_persona_modificaChanged();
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
					this.Onfecha_modificacionChanging(value);
					this.SendPropertyChanging();
					this._fecha_modificacion = value;
					this.SendPropertyChanged("fecha_modificacion");
					this.Onfecha_modificacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_Generico", DbType="Bit")]
		public System.Nullable<bool> bit_Generico
		{
			get
			{
				return this._bit_Generico;
			}
			set
			{
				if ((this._bit_Generico != value))
				{
					this.Onbit_GenericoChanging(value);
					this.SendPropertyChanging();
					this._bit_Generico = value;
					this.SendPropertyChanged("bit_Generico");
					this.Onbit_GenericoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_Activa", DbType="Bit")]
		public System.Nullable<bool> bit_Activa
		{
			get
			{
				return this._bit_Activa;
			}
			set
			{
				if ((this._bit_Activa != value))
				{
					this.Onbit_ActivaChanging(value);
					this.SendPropertyChanging();
					this._bit_Activa = value;
					this.SendPropertyChanged("bit_Activa");
					this.Onbit_ActivaChanged();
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
					this.Onid_empresaChanging(value);
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
					this.Onid_empresaChanged();
				}
			}
		}
		
		/// <summary>
		/// One-to-many link: Historia_Puesto rows whose id_elemento_ua equals this object's key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Elemento_Unidad_Administrativa_Historia_Puesto", Storage="_Historia_Puesto", ThisKey="id_elemento_ua", OtherKey="id_elemento_ua")]
		public EntitySet<Historia_Puesto> Historia_Puesto
		{
			get
			{
				return this._Historia_Puesto;
			}
			set
			{
				// Replaces the contents of the existing set, so attach and detach run for each
				// item added or removed.
				this._Historia_Puesto.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Elemento_Unidad_Administrativa_Puesto", Storage="_Puesto", ThisKey="id_elemento_ua", OtherKey="id_elemento_ua")]
		public EntitySet<Puesto> Puesto
		{
			get
			{
				return this._Puesto;
			}
			set
			{
				this._Puesto.Assign(value);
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
		
		/// <summary>
		/// Called when a Historia_Puesto is added to the collection; it points the item back at
		/// this object.
		/// </summary>
		private void attach_Historia_Puesto(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Elemento_Unidad_Administrativa = this;
		}
		
		/// <summary>
		/// Called when a Historia_Puesto is removed; it clears the item's back reference.
		/// </summary>
		private void detach_Historia_Puesto(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Elemento_Unidad_Administrativa = null;
		}
		
		private void attach_Puesto(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Elemento_Unidad_Administrativa = this;
		}
		
		/// <summary>
		/// Clears the back reference of a Puesto removed from the collection.
		/// </summary>
		private void detach_Puesto(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Elemento_Unidad_Administrativa = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Elemento_Unidad_Organizacional")]
	public partial class Elemento_Unidad_Organizacional : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared, property-less arguments for PropertyChanging, as in the other classes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key; child rows refer to it through their id_elemento_uo_padre.
		/// </summary>
		private int _id_elemento_uo;
		
		private System.Nullable<int> _id_unidad_org;
		
		private string _nombre;
		
		private string _name;

		private System.Nullable<int> _id_elemento_uo_padre;

		/// <summary>
		/// Self-referencing child collection: the rows of this same table whose
		/// id_elemento_uo_padre equals this object's id_elemento_uo.
		/// </summary>
		private EntitySet<Elemento_Unidad_Organizacional> _Elemento_Unidad_Organizacional2;
		
		/// <summary>
		/// Self-referencing parent reference backing id_elemento_uo_padre;
		/// Elemento_Unidad_Organizacional1 and Elemento_Unidad_Organizacional2 are the two ends of
		/// one association.
		/// </summary>
		private EntityRef<Elemento_Unidad_Organizacional> _Elemento_Unidad_Organizacional1;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_elemento_uoChanging(int value);
		partial void Onid_elemento_uoChanged();
		partial void Onid_unidad_orgChanging(System.Nullable<int> value);
		partial void Onid_unidad_orgChanged();
		partial void OnnombreChanging(string value);
		partial void OnnombreChanged();
		partial void OnnameChanging(string value);
		partial void OnnameChanged();
		partial void Onid_elemento_uo_padreChanging(System.Nullable<int> value);
		partial void Onid_elemento_uo_padreChanged();
		#endregion

		/// <summary>
		/// The children collection gets attach and detach callbacks that set or clear each child's
		/// parent reference; the parent reference starts empty.
		/// </summary>
		public Elemento_Unidad_Organizacional()
		{
			this._Elemento_Unidad_Organizacional2 = new EntitySet<Elemento_Unidad_Organizacional>(new Action<Elemento_Unidad_Organizacional>(this.attach_Elemento_Unidad_Organizacional2), new Action<Elemento_Unidad_Organizacional>(this.detach_Elemento_Unidad_Organizacional2));
			this._Elemento_Unidad_Organizacional1 = default(EntityRef<Elemento_Unidad_Organizacional>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_elemento_uo", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_elemento_uo
		{
			get
			{
				return this._id_elemento_uo;
			}
			set
			{
				if ((this._id_elemento_uo != value))
				{
					this.Onid_elemento_uoChanging(value);
					this.SendPropertyChanging();
					this._id_elemento_uo = value;
					this.SendPropertyChanged("id_elemento_uo");
					this.Onid_elemento_uoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_unidad_org", DbType="Int")]
		public System.Nullable<int> id_unidad_org
		{
			get
			{
				return this._id_unidad_org;
			}
			set
			{
				if ((this._id_unidad_org != value))
				{
					this.Onid_unidad_orgChanging(value);
					this.SendPropertyChanging();
					this._id_unidad_org = value;
					this.SendPropertyChanged("id_unidad_org");
					this.Onid_unidad_orgChanged();
				}
			}
		}
		
		/// <summary>
		/// nombre and name are separate columns, each up to 50 characters and nullable, and are
		/// stored independently.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="VarChar(50)")]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this.OnnameChanging(value);
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
					this.OnnameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_elemento_uo_padre", DbType="Int")]
		public System.Nullable<int> id_elemento_uo_padre
		{
			get
			{
				return this._id_elemento_uo_padre;
			}
			set
			{
				if ((this._id_elemento_uo_padre != value))
				{
					// After a parent has been loaded or assigned, the raw parent id cannot change;
					// set Elemento_Unidad_Organizacional1 instead, which updates the id as well.
					if (this._Elemento_Unidad_Organizacional1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_elemento_uo_padreChanging(value);
					this.SendPropertyChanging();
					this._id_elemento_uo_padre = value;
					this.SendPropertyChanged("id_elemento_uo_padre");
					this.Onid_elemento_uo_padreChanged();
				}
			}
		}
		
		/// <summary>
		/// Both associations share one Name, which pairs this children side (ThisKey
		/// id_elemento_uo, OtherKey id_elemento_uo_padre) with the parent side below.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Elemento_Unidad_Organizacional_Elemento_Unidad_Organizacional", Storage="_Elemento_Unidad_Organizacional2", ThisKey="id_elemento_uo", OtherKey="id_elemento_uo_padre")]
		public EntitySet<Elemento_Unidad_Organizacional> Elemento_Unidad_Organizacional2
		{
			get
			{
				return this._Elemento_Unidad_Organizacional2;
			}
			set
			{
				this._Elemento_Unidad_Organizacional2.Assign(value);
			}
		}
		
		/// <summary>
		/// Parent side of the self association, marked IsForeignKey; its keys are the reverse of
		/// the children side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Elemento_Unidad_Organizacional_Elemento_Unidad_Organizacional", Storage="_Elemento_Unidad_Organizacional1", ThisKey="id_elemento_uo_padre", OtherKey="id_elemento_uo", IsForeignKey=true)]
		public Elemento_Unidad_Organizacional Elemento_Unidad_Organizacional1
		{
			get
			{
				return this._Elemento_Unidad_Organizacional1.Entity;
			}
			set
			{
				Elemento_Unidad_Organizacional previousValue = this._Elemento_Unidad_Organizacional1.Entity;
				// Runs on a real change, or when the reference has never been loaded or assigned,
				// so that even assigning null marks it as assigned.
				if (((previousValue != value) 
							|| (this._Elemento_Unidad_Organizacional1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this object is removed from the old
						// parent's children collection, so it already reads null while that
						// collection changes.
						this._Elemento_Unidad_Organizacional1.Entity = null;
						previousValue.Elemento_Unidad_Organizacional2.Remove(this);
					}
					this._Elemento_Unidad_Organizacional1.Entity = value;
					if ((value != null))
					{
						value.Elemento_Unidad_Organizacional2.Add(this);
						// Copies the parent's key into the backing field without going through the
						// guarded setter. Example: a parent with id_elemento_uo 12 sets this
						// id_elemento_uo_padre to 12; a parent not yet inserted still has 0, so 0
						// is copied.
						this._id_elemento_uo_padre = value.id_elemento_uo;
					}
					else
					{
						// Because the column is nullable, clearing the parent stores null, not 0
						// as in Elemento_Clave.
						this._id_elemento_uo_padre = default(Nullable<int>);
					}
					this.SendPropertyChanged("Elemento_Unidad_Organizacional1");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every change, including changes made through attach and detach.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Names the changed property; for the parent reference that name is
		/// "Elemento_Unidad_Organizacional1".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		/// <summary>
		/// Called when a row is added to this object's children; it makes this object the child's
		/// parent, which also sets the child's id_elemento_uo_padre through the parent setter.
		/// </summary>
		private void attach_Elemento_Unidad_Organizacional2(Elemento_Unidad_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Elemento_Unidad_Organizacional1 = this;
		}
		
		/// <summary>
		/// Called when a row is removed from the children; it clears the child's parent, which sets
		/// the child's id_elemento_uo_padre to null.
		/// </summary>
		private void detach_Elemento_Unidad_Organizacional2(Elemento_Unidad_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Elemento_Unidad_Organizacional1 = null;
		}
	}
}
#pragma warning restore 1591
