/*
 * Maps each row of the ElrerioUser.Curso table to a Curso object that LINQ to SQL can track and
 * save. Every column setter follows one order: skip if the value is unchanged, run the partial
 * Changing hook, raise PropertyChanging, store the field, raise PropertyChanged, then run the
 * partial Changed hook. The two foreign keys, id_empresa and id_tipo_curso, are tied to the
 * Empresa and Tipo_Curso references. The setters of those references keep the key field and the
 * parent's Curso collection in step. The two child collections use attach and detach callbacks, so
 * adding or removing a child also sets or clears that child's Curso reference.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Curso")]
	public partial class Curso : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is raised for every change, so no new
		/// args object is made for each set. An empty name is the usual way of saying that the
		/// entity as a whole is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_curso;
		
		private int _id_empresa;
		
		private string _clave;
		
		private string _nombre_curso;
		
		private string _descripcion;
		
		private string _link;
		
		private string _contacto;
		
		private string _proveedor;
		
		private bool _bit_programa;
		
		private System.DateTime _fecha_registro;
		
		private string _Sede;
		
		private System.Nullable<int> _id_tipo_curso;
		
		/// <summary>
		/// Child rows whose id_curso matches this course. The set is built in the constructor with
		/// callbacks that keep each child's back-reference in step.
		/// </summary>
		private EntitySet<Curso_Nivel_Organizacional> _Curso_Nivel_Organizacional;

		private EntitySet<Resultado_Curso_Persona_Proceso> _Resultado_Curso_Persona_Proceso;

		/// <summary>
		/// Parent references behind the id_tipo_curso and id_empresa keys. The default value means
		/// the reference is not yet loaded or assigned.
		/// </summary>
		private EntityRef<Tipo_Curso> _Tipo_Curso;

		private EntityRef<Empresa> _Empresa;

		#region Extensibility Method Definitions
		/// <summary>
		/// Calls to any hook that no other part of the class implements are dropped, so these cost
		/// nothing unless implemented. Each Changing hook receives the new value while the field
		/// still holds the old one.
		/// </summary>
		partial void OnCreated();
		partial void Onid_cursoChanging(int value);
		partial void Onid_cursoChanged();
		partial void Onid_empresaChanging(int value);
		partial void Onid_empresaChanged();
		partial void OnclaveChanging(string value);
		partial void OnclaveChanged();
		partial void Onnombre_cursoChanging(string value);
		partial void Onnombre_cursoChanged();
		partial void OndescripcionChanging(string value);
		partial void OndescripcionChanged();
		partial void OnlinkChanging(string value);
		partial void OnlinkChanged();
		partial void OncontactoChanging(string value);
		partial void OncontactoChanged();
		partial void OnproveedorChanging(string value);
		partial void OnproveedorChanged();
		partial void Onbit_programaChanging(bool value);
		partial void Onbit_programaChanged();
		partial void Onfecha_registroChanging(System.DateTime value);
		partial void Onfecha_registroChanged();
		partial void OnSedeChanging(string value);
		partial void OnSedeChanged();
		partial void Onid_tipo_cursoChanging(System.Nullable<int> value);
		partial void Onid_tipo_cursoChanged();
		#endregion

		/// <summary>
		/// Both EntitySets exist before OnCreated runs, so a hook implementation can already use
		/// the collections.
		/// </summary>
		public Curso()
		{
			this._Curso_Nivel_Organizacional = new EntitySet<Curso_Nivel_Organizacional>(new Action<Curso_Nivel_Organizacional>(this.attach_Curso_Nivel_Organizacional), new Action<Curso_Nivel_Organizacional>(this.detach_Curso_Nivel_Organizacional));
			this._Resultado_Curso_Persona_Proceso = new EntitySet<Resultado_Curso_Persona_Proceso>(new Action<Resultado_Curso_Persona_Proceso>(this.attach_Resultado_Curso_Persona_Proceso), new Action<Resultado_Curso_Persona_Proceso>(this.detach_Resultado_Curso_Persona_Proceso));
			this._Tipo_Curso = default(EntityRef<Tipo_Curso>);
			this._Empresa = default(EntityRef<Empresa>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity primary key filled in by the database. AutoSync.OnInsert reads the new value
		/// back into this field after an insert, so it stays 0 on a new object until the row is
		/// saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_curso", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_curso
		{
			get
			{
				return this._id_curso;
			}
			set
			{
				if ((this._id_curso != value))
				{
					this.Onid_cursoChanging(value);
					this.SendPropertyChanging();
					this._id_curso = value;
					this.SendPropertyChanged("id_curso");
					this.Onid_cursoChanged();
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
					// Once the Empresa reference is loaded or assigned, the key can only change
					// through the Empresa setter. Setting it here then throws
					// ForeignKeyReferenceAlreadyHasValueException, so the key and the reference
					// never disagree.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clave", DbType="VarChar(50)")]
		public string clave
		{
			get
			{
				return this._clave;
			}
			set
			{
				if ((this._clave != value))
				{
					this.OnclaveChanging(value);
					this.SendPropertyChanging();
					this._clave = value;
					this.SendPropertyChanged("clave");
					this.OnclaveChanged();
				}
			}
		}
		
		/// <summary>
		/// The mapping marks this column non-nullable, but the setter itself accepts null.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_programa", DbType="Bit NOT NULL")]
		public bool bit_programa
		{
			get
			{
				return this._bit_programa;
			}
			set
			{
				if ((this._bit_programa != value))
				{
					this.Onbit_programaChanging(value);
					this.SendPropertyChanging();
					this._bit_programa = value;
					this.SendPropertyChanged("bit_programa");
					this.Onbit_programaChanged();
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
					// This is the same guard as on id_empresa. A null key means no course type,
					// but once Tipo_Curso is loaded or assigned the key must be changed through
					// that reference.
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
		
		/// <summary>
		/// Children are matched where their id_curso equals this id_curso. Assign replaces the
		/// contents of the existing set rather than the set object, so the constructor's callbacks
		/// stay in place.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Curso_Curso_Nivel_Organizacional", Storage="_Curso_Nivel_Organizacional", ThisKey="id_curso", OtherKey="id_curso")]
		public EntitySet<Curso_Nivel_Organizacional> Curso_Nivel_Organizacional
		{
			get
			{
				return this._Curso_Nivel_Organizacional;
			}
			set
			{
				this._Curso_Nivel_Organizacional.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Curso_Resultado_Curso_Persona_Proceso", Storage="_Resultado_Curso_Persona_Proceso", ThisKey="id_curso", OtherKey="id_curso")]
		public EntitySet<Resultado_Curso_Persona_Proceso> Resultado_Curso_Persona_Proceso
		{
			get
			{
				return this._Resultado_Curso_Persona_Proceso;
			}
			set
			{
				this._Resultado_Curso_Persona_Proceso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tipo_Curso_Curso", Storage="_Tipo_Curso", ThisKey="id_tipo_curso", OtherKey="id_tipo_curso", IsForeignKey=true)]
		public Tipo_Curso Tipo_Curso
		{
			get
			{
				return this._Tipo_Curso.Entity;
			}
			set
			{
				Tipo_Curso previousValue = this._Tipo_Curso.Entity;
				// The second test makes assigning null to a never-loaded reference still count as
				// an assignment, which marks the reference as set.
				if (((previousValue != value) 
							|| (this._Tipo_Curso.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's Curso collection
						// removes this course. If that removal calls back into this setter with
						// null, the setter then finds nothing to change and stops.
						this._Tipo_Curso.Entity = null;
						previousValue.Curso.Remove(this);
					}
					this._Tipo_Curso.Entity = value;
					if ((value != null))
					{
						// The new parent's collection is updated after the reference is set, for
						// the same reason. The key field is written directly because the
						// id_tipo_curso setter would throw now that the reference is assigned.
						// Example: a Tipo_Curso whose id_tipo_curso is 3 sets _id_tipo_curso to 3.
						value.Curso.Add(this);
						this._id_tipo_curso = value.id_tipo_curso;
					}
					else
					{
						// Clearing the reference leaves the nullable key null, meaning no course
						// type.
						this._id_tipo_curso = default(Nullable<int>);
					}
					this.SendPropertyChanged("Tipo_Curso");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Curso", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				// Follows the same order as the Tipo_Curso setter: raise PropertyChanging, leave
				// the old company's Curso collection, join the new one and copy its key. For
				// example, a company with id_empresa 12 sets the key to 12.
				Empresa previousValue = this._Empresa.Entity;
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Empresa.Entity = null;
						previousValue.Curso.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Curso.Add(this);
						this._id_empresa = value.id_empresa;
					}
					else
					{
						// Unlike id_tipo_curso, id_empresa is a non-nullable int, so clearing
						// Empresa sets the key to 0 rather than null.
						this._id_empresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a field changes, with no property name and using the shared args object.
		/// DataContext change tracking listens to this event.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after a field changes, with the property's name. A new args object is made each
		/// time because the name differs.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the EntitySet when a Curso_Nivel_Organizacional is added. PropertyChanging is
		/// raised first, then the child's Curso reference is pointed at this course so both sides
		/// agree.
		/// </summary>
		private void attach_Curso_Nivel_Organizacional(Curso_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Curso = this;
		}
		
		/// <summary>
		/// Called when a child is removed from the set; it clears the child's Curso reference.
		/// </summary>
		private void detach_Curso_Nivel_Organizacional(Curso_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Curso = null;
		}
		
		/// <summary>
		/// The same pairing applies to Resultado_Curso_Persona_Proceso children: adding sets the
		/// child's Curso to this course, and removing clears it.
		/// </summary>
		private void attach_Resultado_Curso_Persona_Proceso(Resultado_Curso_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Curso = this;
		}
		
		private void detach_Resultado_Curso_Persona_Proceso(Resultado_Curso_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Curso = null;
		}
	}

}
#pragma warning restore 1591
