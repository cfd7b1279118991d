/*
 * Maps one row of ElrerioUser.Resultado_Curso_Tecnico_Proceso for LINQ to SQL, with the same
 * change-notification order on every scalar setter: an equality check, the ...Changing hook,
 * PropertyChanging, the store, PropertyChanged, then the ...Changed hook. Its four foreign keys
 * point at Curso_Tecnico, Puesto, Empresa and Persona_Proceso. Each key is locked against direct
 * writes once its EntityRef is loaded or assigned. Assigning a reference moves this row between
 * the related entities' Resultado_Curso_Tecnico_Proceso collections and copies the new key into
 * the private field.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Resultado_Curso_Tecnico_Proceso")]
	public partial class Resultado_Curso_Tecnico_Proceso : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Static and reused, so a changing notice carries an empty property name regardless of
		/// which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_resultado_curso;
		
		private int _id_persona_proceso;
		
		private int _id_curso_tecnico;
		
		private int _id_puesto;
		
		private int _id_empresa;
		
		private string _nombre_curso;
		
		private string _descripcion;
		
		private System.DateTime _fecha_registro;
		
		/// <summary>
		/// Unassigned until a Curso_Tecnico is loaded or set; while unassigned, id_curso_tecnico
		/// may be written freely.
		/// </summary>
		private EntityRef<Curso_Tecnico> _Curso_Tecnico;
		
		private EntityRef<Empresa> _Empresa;
		
		private EntityRef<Puesto> _Puesto;
		
		private EntityRef<Persona_Proceso> _Persona_Proceso;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Optional partial hooks; each call does nothing unless a body is supplied in another part of
    /// the class.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_resultado_cursoChanging(int value);
    partial void Onid_resultado_cursoChanged();
    partial void Onid_persona_procesoChanging(int value);
    partial void Onid_persona_procesoChanged();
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
    #endregion
		
		public Resultado_Curso_Tecnico_Proceso()
		{
			// All four references start unassigned, which keeps the direct key setters usable on a
			// new object.
			this._Curso_Tecnico = default(EntityRef<Curso_Tecnico>);
			this._Empresa = default(EntityRef<Empresa>);
			this._Puesto = default(EntityRef<Puesto>);
			this._Persona_Proceso = default(EntityRef<Persona_Proceso>);
			// The creation hook runs only after the references are reset.
			OnCreated();
		}
		
		/// <summary>
		/// The database generates this primary key as an identity and it is read back on insert, so
		/// assigning it by hand before saving has no lasting effect on which value is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_resultado_curso", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_resultado_curso
		{
			get
			{
				return this._id_resultado_curso;
			}
			set
			{
				// A repeated value leaves hooks and events untouched.
				if ((this._id_resultado_curso != value))
				{
					this.Onid_resultado_cursoChanging(value);
					this.SendPropertyChanging();
					this._id_resultado_curso = value;
					this.SendPropertyChanged("id_resultado_curso");
					this.Onid_resultado_cursoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_proceso", DbType="Int NOT NULL")]
		public int id_persona_proceso
		{
			get
			{
				return this._id_persona_proceso;
			}
			set
			{
				if ((this._id_persona_proceso != value))
				{
					// Throws if Persona_Proceso is already attached, because the key and the
					// attached entity would no longer match. Change the association instead.
					if (this._Persona_Proceso.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_persona_procesoChanging(value);
					this.SendPropertyChanging();
					this._id_persona_proceso = value;
					this.SendPropertyChanged("id_persona_proceso");
					this.Onid_persona_procesoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_curso_tecnico", DbType="Int NOT NULL")]
		public int id_curso_tecnico
		{
			get
			{
				return this._id_curso_tecnico;
			}
			set
			{
				if ((this._id_curso_tecnico != value))
				{
					// The Curso_Tecnico reference guards this key in the same way.
					if (this._Curso_Tecnico.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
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
					// The Puesto reference guards this key. Example: with a Puesto whose id_puesto
					// is 3 attached, setting id_puesto to 4 throws, while setting it to 3 is a
					// no-op.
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
					// Guarded by the Empresa reference.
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
		/// The setter stores any string, null included; the 100-character NOT NULL rule is stated
		/// only on the column mapping.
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
		
		/// <summary>
		/// The 500-character NOT NULL rule likewise lives only in the mapping.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Curso_Tecnico_Resultado_Curso_Tecnico_Proceso", Storage="_Curso_Tecnico", ThisKey="id_curso_tecnico", OtherKey="id_curso_tecnico", IsForeignKey=true)]
		public Curso_Tecnico Curso_Tecnico
		{
			get
			{
				return this._Curso_Tecnico.Entity;
			}
			set
			{
				Curso_Tecnico previousValue = this._Curso_Tecnico.Entity;
				// A first assignment goes through even when both the old and new values are null,
				// because the reference was never marked loaded or assigned.
				if (((previousValue != value) 
							|| (this._Curso_Tecnico.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove means a call back into this setter
						// from the old course sees null and stops at the condition.
						this._Curso_Tecnico.Entity = null;
						previousValue.Resultado_Curso_Tecnico_Proceso.Remove(this);
					}
					this._Curso_Tecnico.Entity = value;
					if ((value != null))
					{
						value.Resultado_Curso_Tecnico_Proceso.Add(this);
						// A direct field write; the public id_curso_tecnico setter would throw at
						// this point because the reference now holds a value.
						this._id_curso_tecnico = value.id_curso_tecnico;
					}
					else
					{
						// A null course leaves the non-nullable key at 0.
						this._id_curso_tecnico = default(int);
					}
					// Listeners see a change to Curso_Tecnico but none to id_curso_tecnico.
					this.SendPropertyChanged("Curso_Tecnico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Resultado_Curso_Tecnico_Proceso", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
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
						previousValue.Resultado_Curso_Tecnico_Proceso.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Resultado_Curso_Tecnico_Proceso.Add(this);
						// The key follows the company: a company with id_empresa 7 gives 7, and
						// null gives 0.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Resultado_Curso_Tecnico_Proceso", Storage="_Puesto", ThisKey="id_puesto", OtherKey="id_puesto", IsForeignKey=true)]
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
						previousValue.Resultado_Curso_Tecnico_Proceso.Remove(this);
					}
					this._Puesto.Entity = value;
					if ((value != null))
					{
						value.Resultado_Curso_Tecnico_Proceso.Add(this);
						// The key follows the Puesto in the same way, without passing through the
						// guarded setter.
						this._id_puesto = value.id_puesto;
					}
					else
					{
						this._id_puesto = default(int);
					}
					this.SendPropertyChanged("Puesto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Resultado_Curso_Tecnico_Proceso", Storage="_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso", IsForeignKey=true)]
		public Persona_Proceso Persona_Proceso
		{
			get
			{
				return this._Persona_Proceso.Entity;
			}
			set
			{
				Persona_Proceso previousValue = this._Persona_Proceso.Entity;
				if (((previousValue != value) 
							|| (this._Persona_Proceso.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Persona_Proceso.Entity = null;
						previousValue.Resultado_Curso_Tecnico_Proceso.Remove(this);
					}
					this._Persona_Proceso.Entity = value;
					if ((value != null))
					{
						value.Resultado_Curso_Tecnico_Proceso.Add(this);
						// The person's key is copied only for a non-null entity; the else branch
						// clears it.
						this._id_persona_proceso = value.id_persona_proceso;
					}
					else
					{
						this._id_persona_proceso = default(int);
					}
					this.SendPropertyChanged("Persona_Proceso");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before every store, with the shared args; a subclass may override it.
		/// </summary>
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
				// Each changed notice names the property, so a listener can tell which association
				// or column moved.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
