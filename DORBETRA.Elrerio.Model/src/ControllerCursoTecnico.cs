/*
 * Maps two tables, technical courses and course types, to LINQ to SQL entity classes that track
 * their own changes. Each scalar setter raises PropertyChanging before a write and PropertyChanged
 * after it, and does nothing when the new value equals the old one. Each foreign key is held
 * twice: as a raw id field and as an EntityRef. The reference setters rewrite that id and move the
 * entity between the parents' EntitySets, and the parent-side EntitySet callbacks call back into
 * those setters. Once a reference is loaded or assigned, the matching id property rejects changes,
 * so relinking has to go through the reference.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Curso_Tecnico")]
	public partial class Curso_Tecnico : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Entity mapped to ElrerioUser.Curso_Tecnico. A course belongs to one company and one
		/// position, both required, and optionally to one course type. Each link keeps both the key
		/// field and the parent's child set in step.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key. It stays 0 on a new instance until the database generates a value on
		/// insert and AutoSync copies it back.
		/// </summary>
		private int _id_curso_tecnico;
		
		private int _id_puesto;
		
		private int _id_empresa;
		
		private string _nombre_curso;
		
		private string _descripcion;
		
		private System.DateTime _fecha_registro;
		
		private string _link;
		
		private string _contacto;
		
		private string _proveedor;
		
		private string _Sede;
		
		/// <summary>
		/// Nullable because the course type link is optional. It is null exactly when no Tipo_Curso
		/// is linked, since the Tipo_Curso setter writes null here when given null.
		/// </summary>
		private System.Nullable<int> _id_tipo_curso;
		
		/// <summary>
		/// Child rows whose id_curso_tecnico matches this course's key. The set is created in the
		/// constructor with attach and detach callbacks.
		/// </summary>
		private EntitySet<Resultado_Curso_Tecnico_Proceso> _Resultado_Curso_Tecnico_Proceso;
		
		/// <summary>
		/// The three EntityRef fields start as default and load lazily. HasLoadedOrAssignedValue
		/// stays false until the parent is loaded or assigned, and the id setters and reference
		/// setters test that flag.
		/// </summary>
		private EntityRef<Tipo_Curso> _Tipo_Curso;
		
		private EntityRef<Empresa> _Empresa;
		
		private EntityRef<Puesto> _Puesto;

        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void Onid_curso_tecnicoChanging(int value);
        partial void Onid_curso_tecnicoChanged();
        partial void Onid_puestoChanging(int value);
        partial void Onid_puestoChanged();
        partial void Onid_empresaChanging(int value);
        partial void Onid_empresaChanged();
        partial void Onnombre_cursoChanging(string value);
        partial void Onnombre_cursoChanged();
        partial void OndescripcionChanging(string value);
        partial void OndescripcionChanged();
        partial void Onfecha_registroChanging(System.DateTime value);
        partial void Onfecha_registroChanged();
        partial void OnlinkChanging(string value);
        partial void OnlinkChanged();
        partial void OncontactoChanging(string value);
        partial void OncontactoChanged();
        partial void OnproveedorChanging(string value);
        partial void OnproveedorChanged();
        partial void OnSedeChanging(string value);
        partial void OnSedeChanged();
        partial void Onid_tipo_cursoChanging(System.Nullable<int> value);
        partial void Onid_tipo_cursoChanged();
        #endregion

        public Curso_Tecnico()
		{
			// Passing attach_ and detach_ callbacks makes every Add or Remove on this set also
			// rewrite the child's back reference, so both sides of the link change together.
			this._Resultado_Curso_Tecnico_Proceso = new EntitySet<Resultado_Curso_Tecnico_Proceso>(new Action<Resultado_Curso_Tecnico_Proceso>(this.attach_Resultado_Curso_Tecnico_Proceso), new Action<Resultado_Curso_Tecnico_Proceso>(this.detach_Resultado_Curso_Tecnico_Proceso));
			this._Tipo_Curso = default(EntityRef<Tipo_Curso>);
			this._Empresa = default(EntityRef<Empresa>);
			this._Puesto = default(EntityRef<Puesto>);
			// Runs after the sets and references exist, so any partial implementation of OnCreated
			// can use them.
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated means inserts leave this column to the database. Writing it by hand on a
		/// new entity does not choose the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_curso_tecnico", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_curso_tecnico
		{
			get
			{
				return this._id_curso_tecnico;
			}
			set
			{
				// The equality check means reassigning the same value raises no events and calls
				// neither partial hook.
				if ((this._id_curso_tecnico != value))
				{
					this.Onid_curso_tecnicoChanging(value);
					this.SendPropertyChanging();
					this._id_curso_tecnico = value;
					this.SendPropertyChanged("id_curso_tecnico");
					this.Onid_curso_tecnicoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_puesto", DbType="Int NOT NULL")]
		public int id_puesto
		{
			get
			{
				return this._id_puesto;
			}
			set
			{
				if ((this._id_puesto != value))
				{
					// Changing the raw key while a Puesto object is loaded or assigned would leave
					// the two out of step, so it throws
					// ForeignKeyReferenceAlreadyHasValueException. Set Puesto instead, or change
					// the key before touching the reference.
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
		/// CanBeNull=false and NOT NULL are enforced only by the database on submit. The setter
		/// accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_curso", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string nombre_curso
		{
			get
			{
				return this._nombre_curso;
			}
			set
			{
				// Strings compare by value here, so assigning an equal but separate string is a
				// no-op.
				if ((this._nombre_curso != value))
				{
					this.Onnombre_cursoChanging(value);
					this.SendPropertyChanging();
					this._nombre_curso = value;
					this.SendPropertyChanged("nombre_curso");
					this.Onnombre_cursoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_link", DbType="VarChar(100)")]
		public string link
		{
			get
			{
				return this._link;
			}
			set
			{
				if ((this._link != value))
				{
					this.OnlinkChanging(value);
					this.SendPropertyChanging();
					this._link = value;
					this.SendPropertyChanged("link");
					this.OnlinkChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contacto", DbType="VarChar(100)")]
		public string contacto
		{
			get
			{
				return this._contacto;
			}
			set
			{
				if ((this._contacto != value))
				{
					this.OncontactoChanging(value);
					this.SendPropertyChanging();
					this._contacto = value;
					this.SendPropertyChanged("contacto");
					this.OncontactoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proveedor", DbType="VarChar(100)")]
		public string proveedor
		{
			get
			{
				return this._proveedor;
			}
			set
			{
				if ((this._proveedor != value))
				{
					this.OnproveedorChanging(value);
					this.SendPropertyChanging();
					this._proveedor = value;
					this.SendPropertyChanged("proveedor");
					this.OnproveedorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sede", DbType="VarChar(100)")]
		public string Sede
		{
			get
			{
				return this._Sede;
			}
			set
			{
				if ((this._Sede != value))
				{
					this.OnSedeChanging(value);
					this.SendPropertyChanging();
					this._Sede = value;
					this.SendPropertyChanged("Sede");
					this.OnSedeChanged();
				}
			}
		}
		
		/// <summary>
		/// The Int column allows NULL, matching the Nullable field and the optional course type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_curso", DbType="Int")]
		public System.Nullable<int> id_tipo_curso
		{
			get
			{
				return this._id_tipo_curso;
			}
			set
			{
				if ((this._id_tipo_curso != value))
				{
					// Nullable comparison treats null and 5 as different, so moving from no type
					// to a type is also blocked once the Tipo_Curso reference has a value.
					if (this._Tipo_Curso.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_tipo_cursoChanging(value);
					this.SendPropertyChanging();
					this._id_tipo_curso = value;
					this.SendPropertyChanged("id_tipo_curso");
					this.Onid_tipo_cursoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Curso_Tecnico_Resultado_Curso_Tecnico_Proceso", Storage="_Resultado_Curso_Tecnico_Proceso", ThisKey="id_curso_tecnico", OtherKey="id_curso_tecnico")]
		public EntitySet<Resultado_Curso_Tecnico_Proceso> Resultado_Curso_Tecnico_Proceso
		{
			get
			{
				return this._Resultado_Curso_Tecnico_Proceso;
			}
			set
			{
				// Assign replaces the whole set with the given entities. Each removal and addition
				// goes through the detach and attach callbacks.
				this._Resultado_Curso_Tecnico_Proceso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tipo_Curso_Curso_Tecnico", Storage="_Tipo_Curso", ThisKey="id_tipo_curso", OtherKey="id_tipo_curso", IsForeignKey=true)]
		public Tipo_Curso Tipo_Curso
		{
			get
			{
				return this._Tipo_Curso.Entity;
			}
			set
			{
				Tipo_Curso previousValue = this._Tipo_Curso.Entity;
				// The second condition lets an assignment of null go through the first time even
				// when the old value is also null. That marks the reference as assigned and sets
				// the key to null.
				if (((previousValue != value) 
							|| (this._Tipo_Curso.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. When Remove fires
						// Tipo_Curso.detach_Curso_Tecnico, that calls this setter with null, finds
						// null already stored and assigned, and returns without recursing.
						this._Tipo_Curso.Entity = null;
						previousValue.Curso_Tecnico.Remove(this);
					}
					this._Tipo_Curso.Entity = value;
					if ((value != null))
					{
						// Add fires Tipo_Curso.attach_Curso_Tecnico, which assigns this same value
						// back. Since Entity already equals value and is marked assigned, that
						// re-entry does nothing.
						value.Curso_Tecnico.Add(this);
						// The key is written to the field directly, bypassing the id_tipo_curso
						// setter. No "id_tipo_curso" event fires, no partial hook runs, and the
						// foreign-key guard is skipped. For example, linking a type whose key is 4
						// leaves id_tipo_curso at 4 and raises only "Tipo_Curso".
						this._id_tipo_curso = value.id_tipo_curso;
					}
					else
					{
						// Unlinking makes the optional key null.
						this._id_tipo_curso = default(Nullable<int>);
					}
					this.SendPropertyChanged("Tipo_Curso");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Curso_Tecnico", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				// The same pattern as Tipo_Curso: notify, leave the old company's set, join the
				// new one's set, then copy the key.
				Empresa previousValue = this._Empresa.Entity;
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Empresa.Entity = null;
						previousValue.Curso_Tecnico.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Curso_Tecnico.Add(this);
						// For a company whose id_empresa is 12, the course's id_empresa becomes
						// 12. The new key is only as current as the parent's key, so a parent not
						// yet inserted gives its pre-insert value.
						this._id_empresa = value.id_empresa;
					}
					else
					{
						// id_empresa is NOT NULL, so unlinking writes 0 rather than null. Saving
						// an unlinked course then sends 0 as its company key.
						this._id_empresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Curso_Tecnico", Storage="_Puesto", ThisKey="id_puesto", OtherKey="id_puesto", IsForeignKey=true)]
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
						// Clearing Entity before Remove keeps any callback that Remove makes into
						// this setter from seeing the old parent again.
						previousValue.Curso_Tecnico.Remove(this);
					}
					this._Puesto.Entity = value;
					if ((value != null))
					{
						value.Curso_Tecnico.Add(this);
						// For example, moving from a position with key 7 to one with key 9 first
						// removes this course from the first position's set, then adds it to the
						// second's set and stores 9 here.
						this._id_puesto = value.id_puesto;
					}
					else
					{
						// The position link is required, so null becomes key 0 here.
						this._id_puesto = default(int);
					}
					this.SendPropertyChanged("Puesto");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every call passes the single shared args object whose property name is empty. Listeners
		/// learn that something is about to change, but not which property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this creates a new args object on each call that carries the
		/// property name. Reference setters pass the reference name, not the key's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a result row is added to this course's set. It points the row's Curso_Tecnico
		/// at this course, and that row's setter is expected to copy the key.
		/// </summary>
		private void attach_Resultado_Curso_Tecnico_Proceso(Resultado_Curso_Tecnico_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Curso_Tecnico = this;
		}
		
		/// <summary>
		/// Runs when a row leaves the set and clears its back reference. What happens to the row's
		/// key is decided by Resultado_Curso_Tecnico_Proceso's setter.
		/// </summary>
		private void detach_Resultado_Curso_Tecnico_Proceso(Resultado_Curso_Tecnico_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Curso_Tecnico = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Tipo_Curso")]
	public partial class Tipo_Curso : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Entity mapped to ElrerioUser.Tipo_Curso. Technical courses and courses point to it
		/// through id_tipo_curso, and it can optionally belong to one company.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Database-generated identity key. Curso_Tecnico and Curso copy it into their own
		/// id_tipo_curso when linked to this type.
		/// </summary>
		private int _id_tipo_curso;
		
		private string _nombre_tipo;
		
		private string _descripcion_tipo;
		
		/// <summary>
		/// Nullable bit, so code reading it must handle three states: true, false and null.
		/// </summary>
		private System.Nullable<bool> _bit_activo;
		
		/// <summary>
		/// Optional company key. It is null when the type is not tied to a company.
		/// </summary>
		private System.Nullable<int> _id_empresa;
		
		private EntitySet<Curso_Tecnico> _Curso_Tecnico;
		
		private EntitySet<Curso> _Curso;
		
		private EntityRef<Empresa> _Empresa;

        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void Onid_tipo_cursoChanging(int value);
        partial void Onid_tipo_cursoChanged();
        partial void Onnombre_tipoChanging(string value);
        partial void Onnombre_tipoChanged();
        partial void Ondescripcion_tipoChanging(string value);
        partial void Ondescripcion_tipoChanged();
        partial void Onbit_activoChanging(System.Nullable<bool> value);
        partial void Onbit_activoChanged();
        partial void Onid_empresaChanging(System.Nullable<int> value);
        partial void Onid_empresaChanged();
        #endregion

        public Tipo_Curso()
		{
			// Two child sets share one key. A technical course and a course each point here
			// through their own id_tipo_curso.
			this._Curso_Tecnico = new EntitySet<Curso_Tecnico>(new Action<Curso_Tecnico>(this.attach_Curso_Tecnico), new Action<Curso_Tecnico>(this.detach_Curso_Tecnico));
			this._Curso = new EntitySet<Curso>(new Action<Curso>(this.attach_Curso), new Action<Curso>(this.detach_Curso));
			this._Empresa = default(EntityRef<Empresa>);
			OnCreated();
		}
		
		/// <summary>
		/// Because AutoSync is OnInsert, this value fills in only after SubmitChanges. Children
		/// linked before that pick up their key through the association, not from a copy made
		/// earlier.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_curso", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_tipo_curso
		{
			get
			{
				return this._id_tipo_curso;
			}
			set
			{
				if ((this._id_tipo_curso != value))
				{
					this.Onid_tipo_cursoChanging(value);
					this.SendPropertyChanging();
					this._id_tipo_curso = value;
					this.SendPropertyChanged("id_tipo_curso");
					this.Onid_tipo_cursoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_tipo", DbType="VarChar(50)")]
		public string nombre_tipo
		{
			get
			{
				return this._nombre_tipo;
			}
			set
			{
				if ((this._nombre_tipo != value))
				{
					this.Onnombre_tipoChanging(value);
					this.SendPropertyChanging();
					this._nombre_tipo = value;
					this.SendPropertyChanged("nombre_tipo");
					this.Onnombre_tipoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion_tipo", DbType="VarChar(200)")]
		public string descripcion_tipo
		{
			get
			{
				return this._descripcion_tipo;
			}
			set
			{
				if ((this._descripcion_tipo != value))
				{
					this.Ondescripcion_tipoChanging(value);
					this.SendPropertyChanging();
					this._descripcion_tipo = value;
					this.SendPropertyChanged("descripcion_tipo");
					this.Ondescripcion_tipoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activo", DbType="Bit")]
		public System.Nullable<bool> bit_activo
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", DbType="Int")]
		public System.Nullable<int> id_empresa
		{
			get
			{
				return this._id_empresa;
			}
			set
			{
				if ((this._id_empresa != value))
				{
					// The same guard as in Curso_Tecnico: once Empresa is loaded or assigned, only
					// the Empresa setter may change this key.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tipo_Curso_Curso_Tecnico", Storage="_Curso_Tecnico", ThisKey="id_tipo_curso", OtherKey="id_tipo_curso")]
		public EntitySet<Curso_Tecnico> Curso_Tecnico
		{
			get
			{
				return this._Curso_Tecnico;
			}
			set
			{
				// Replacing the set detaches each old technical course, which nulls its Tipo_Curso
				// and so its id_tipo_curso, then attaches each new one.
				this._Curso_Tecnico.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tipo_Curso_Curso", Storage="_Curso", ThisKey="id_tipo_curso", OtherKey="id_tipo_curso")]
		public EntitySet<Curso> Curso
		{
			get
			{
				return this._Curso;
			}
			set
			{
				this._Curso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Tipo_Curso", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				// The same relinking order as Curso_Tecnico's references. Notify, clear the old
				// reference, leave the old company's Tipo_Curso set, join the new one, then copy
				// its key.
				Empresa previousValue = this._Empresa.Entity;
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Empresa.Entity = null;
						previousValue.Tipo_Curso.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Tipo_Curso.Add(this);
						this._id_empresa = value.id_empresa;
					}
					else
					{
						// The key is nullable, so unlinking stores null rather than 0.
						this._id_empresa = default(Nullable<int>);
					}
					this.SendPropertyChanged("Empresa");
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
		
		/// <summary>
		/// Called by the set's Add. Setting entity.Tipo_Curso re-enters Curso_Tecnico's setter. It
		/// stops at once when that course already points here, which is the case when the Add came
		/// from that setter.
		/// </summary>
		private void attach_Curso_Tecnico(Curso_Tecnico entity)
		{
			this.SendPropertyChanging();
			entity.Tipo_Curso = this;
		}
		
		/// <summary>
		/// Called by the set's Remove. It unlinks the course, which also resets that course's
		/// id_tipo_curso to null.
		/// </summary>
		private void detach_Curso_Tecnico(Curso_Tecnico entity)
		{
			this.SendPropertyChanging();
			entity.Tipo_Curso = null;
		}
		
		/// <summary>
		/// Does the same for Curso rows. The effect on the Curso row depends on that class's
		/// Tipo_Curso setter.
		/// </summary>
		private void attach_Curso(Curso entity)
		{
			this.SendPropertyChanging();
			entity.Tipo_Curso = this;
		}
		
		/// <summary>
		/// Clears a Curso row's back reference when it leaves this type's Curso set.
		/// </summary>
		private void detach_Curso(Curso entity)
		{
			this.SendPropertyChanging();
			entity.Tipo_Curso = null;
		}
	}
}
#pragma warning restore 1591
