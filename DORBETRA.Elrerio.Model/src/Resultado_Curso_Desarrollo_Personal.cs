/*
 * Maps one row of the ElrerioUser.Resultado_Curso_Desarrollo_Personal table for LINQ to SQL and
 * reports changes through INotifyPropertyChanging and INotifyPropertyChanged. Every scalar setter
 * follows the same order: it does nothing when the value is unchanged; otherwise it calls the
 * ...Changing hook, raises PropertyChanging, stores the value, raises PropertyChanged and calls
 * the ...Changed hook. Each of the four integer foreign keys is paired with an EntityRef. Once
 * that reference has been loaded or assigned, the key can move only by assigning the reference.
 * That setter also keeps the related entity's Resultado_Curso_Desarrollo_Personal collection in
 * step.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Resultado_Curso_Desarrollo_Personal")]
	public partial class Resultado_Curso_Desarrollo_Personal : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance serves every property and every object, so PropertyChanging never names the
		/// property about to change. Listeners only learn that something on this row is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_resultado_curso;
		
		private int _id_persona_proceso;
		
		private int _id_curso_desarrollo;
		
		private int _id_nivel_organizacional;
		
		private int _id_empresa;
		
		private string _nombre_curso;
		
		private string _descripcion;
		
		private System.DateTime _fecha_registro;
		
		/// <summary>
		/// Holds the related course row. Its HasLoadedOrAssignedValue flag stays false until a row
		/// is loaded or an entity is assigned, and the foreign-key setters below decide whether to
		/// throw from that flag.
		/// </summary>
		private EntityRef<Curso_Desarrollo_Personal> _Curso_Desarrollo_Personal;
		
		private EntityRef<Empresa> _Empresa;
		
		private EntityRef<Nivel_Organizacional> _Nivel_Organizacional;
		
		private EntityRef<Persona_Proceso> _Persona_Proceso;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks: a body written in another part of this class runs at the marked points, and
    /// without one the calls have no effect.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_resultado_cursoChanging(int value);
    partial void Onid_resultado_cursoChanged();
    partial void Onid_persona_procesoChanging(int value);
    partial void Onid_persona_procesoChanged();
    partial void Onid_curso_desarrolloChanging(int value);
    partial void Onid_curso_desarrolloChanged();
    partial void Onid_nivel_organizacionalChanging(int value);
    partial void Onid_nivel_organizacionalChanged();
    partial void Onid_empresaChanging(int value);
    partial void Onid_empresaChanged();
    partial void Onnombre_cursoChanging(string value);
    partial void Onnombre_cursoChanged();
    partial void OndescripcionChanging(string value);
    partial void OndescripcionChanged();
    partial void Onfecha_registroChanging(System.DateTime value);
    partial void Onfecha_registroChanged();
    #endregion
		
		public Resultado_Curso_Desarrollo_Personal()
		{
			// A default EntityRef is unassigned, so the four key properties can still be set
			// directly until an entity is attached.
			this._Curso_Desarrollo_Personal = default(EntityRef<Curso_Desarrollo_Personal>);
			this._Empresa = default(EntityRef<Empresa>);
			this._Nivel_Organizacional = default(EntityRef<Nivel_Organizacional>);
			this._Persona_Proceso = default(EntityRef<Persona_Proceso>);
			// Runs after the references are reset, so a hook body sees them unassigned.
			OnCreated();
		}
		
		/// <summary>
		/// The database identity fills this key. AutoSync.OnInsert has LINQ to SQL read the
		/// generated value back after an insert, so on a new object it stays 0 until then.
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
				// The equality check keeps a write of the current value from raising events or
				// running hooks.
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
					// After Persona_Proceso is loaded or assigned, changing only the key would
					// leave it disagreeing with the reference, so this throws and the reference
					// must be assigned instead. The equality check comes first, so writing back
					// the current key does not throw.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_curso_desarrollo", DbType="Int NOT NULL")]
		public int id_curso_desarrollo
		{
			get
			{
				return this._id_curso_desarrollo;
			}
			set
			{
				if ((this._id_curso_desarrollo != value))
				{
					// Same guard as id_persona_proceso, tied to the Curso_Desarrollo_Personal
					// reference.
					if (this._Curso_Desarrollo_Personal.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_curso_desarrolloChanging(value);
					this.SendPropertyChanging();
					this._id_curso_desarrollo = value;
					this.SendPropertyChanged("id_curso_desarrollo");
					this.Onid_curso_desarrolloChanged();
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
					// Same guard, tied to Nivel_Organizacional.
					if (this._Nivel_Organizacional.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_nivel_organizacionalChanging(value);
					this.SendPropertyChanging();
					this._id_nivel_organizacional = value;
					this.SendPropertyChanged("id_nivel_organizacional");
					this.Onid_nivel_organizacionalChanged();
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
					// Same guard, tied to Empresa.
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
		/// The column is declared VarChar(100) NOT NULL, but the setter accepts any string, null
		/// included; the limits exist only in the mapping.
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
		/// The same holds here with a 500-character column.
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
				// DateTime equality compares ticks, so a value that differs only in a fraction of
				// a second still counts as a change.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Curso_Desarrollo_Personal_Resultado_Curso_Desarrollo_Personal", Storage="_Curso_Desarrollo_Personal", ThisKey="id_curso_desarrollo", OtherKey="id_curso_desarrollo", IsForeignKey=true)]
		public Curso_Desarrollo_Personal Curso_Desarrollo_Personal
		{
			get
			{
				return this._Curso_Desarrollo_Personal.Entity;
			}
			set
			{
				Curso_Desarrollo_Personal previousValue = this._Curso_Desarrollo_Personal.Entity;
				// The body runs when the entity differs, or when the reference was never loaded or
				// assigned. So even a first assignment of null goes through and resets the key.
				if (((previousValue != value) 
							|| (this._Curso_Desarrollo_Personal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If that call leads back into
						// this setter with null, previousValue is then null, the condition is
						// false, and nothing is removed twice.
						this._Curso_Desarrollo_Personal.Entity = null;
						previousValue.Resultado_Curso_Desarrollo_Personal.Remove(this);
					}
					this._Curso_Desarrollo_Personal.Entity = value;
					if ((value != null))
					{
						value.Resultado_Curso_Desarrollo_Personal.Add(this);
						// The key is written to the field, not through id_curso_desarrollo, whose
						// setter would throw now that the reference holds a value. Example: a
						// course with id_curso_desarrollo 12 leaves _id_curso_desarrollo at 12.
						this._id_curso_desarrollo = value.id_curso_desarrollo;
					}
					else
					{
						// Detaching sets the key to 0, because the column is a non-nullable int.
						this._id_curso_desarrollo = default(int);
					}
					// Only the association name is announced; no PropertyChanged fires for
					// id_curso_desarrollo even though its value moved.
					this.SendPropertyChanged("Curso_Desarrollo_Personal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Resultado_Curso_Desarrollo_Personal", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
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
						previousValue.Resultado_Curso_Desarrollo_Personal.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Resultado_Curso_Desarrollo_Personal.Add(this);
						// For example, a company with id_empresa 7 sets _id_empresa to 7;
						// assigning null afterwards sets it back to 0.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Resultado_Curso_Desarrollo_Personal", Storage="_Nivel_Organizacional", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional", IsForeignKey=true)]
		public Nivel_Organizacional Nivel_Organizacional
		{
			get
			{
				return this._Nivel_Organizacional.Entity;
			}
			set
			{
				Nivel_Organizacional previousValue = this._Nivel_Organizacional.Entity;
				if (((previousValue != value) 
							|| (this._Nivel_Organizacional.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Nivel_Organizacional.Entity = null;
						previousValue.Resultado_Curso_Desarrollo_Personal.Remove(this);
					}
					this._Nivel_Organizacional.Entity = value;
					if ((value != null))
					{
						value.Resultado_Curso_Desarrollo_Personal.Add(this);
						// The key comes from the new entity here as well, bypassing the throwing
						// public setter.
						this._id_nivel_organizacional = value.id_nivel_organizacional;
					}
					else
					{
						this._id_nivel_organizacional = default(int);
					}
					this.SendPropertyChanged("Nivel_Organizacional");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Resultado_Curso_Desarrollo_Personal", Storage="_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso", IsForeignKey=true)]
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
						previousValue.Resultado_Curso_Desarrollo_Personal.Remove(this);
					}
					this._Persona_Proceso.Entity = value;
					if ((value != null))
					{
						value.Resultado_Curso_Desarrollo_Personal.Add(this);
						// This is the last association on the row; its key likewise is copied only
						// when a non-null entity is given.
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
		
		protected virtual void SendPropertyChanging()
		{
			// With no listener attached, nothing is raised. The method is protected virtual, so a
			// subclass may change how the notice is given.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is built on each call to carry the property name, unlike the
				// shared changing args.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
