/*
 * Maps three tables of the PyxoomUser schema to LINQ to SQL entity classes. Each class keeps
 * column values in private fields and exposes them through properties. A setter raises
 * PropertyChanging before a real change and PropertyChanged after it, so a DataContext can track
 * edits. Where a class holds a foreign key, the raw id setter is locked once the related object is
 * loaded or assigned. The association setters relink both objects and copy the parent's key into
 * the id field, so the id and the object reference stay in step.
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
	/// One row per scored competency. It points to one Var_Competencias row and one Persona_Proceso
	/// row through two foreign keys, and each parent lists this row in its
	/// Resultado_Competencia_Persona_Proceso collection.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PyxoomUser.Resultado_Competencia_Persona_Proceso")]
	public class Resultado_Competencia_Persona_Proceso : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// A single static instance is reused for every PropertyChanging raise on every object.
		/// That event therefore never names the property being changed, unlike PropertyChanged,
		/// which gets a fresh args object with the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _id_resultado_comp_persona;

		private int _id_persona_proceso;

		private int _id_var_competencia;

		private System.Nullable<bool> _clave;

		private decimal _valor;

		private System.Nullable<decimal> _rango_perfil;

		private System.Nullable<int> _id_vacante;

		private System.Nullable<int> _id_perfil;

		private decimal _rendimiento;

		/// <summary>
		/// Holds the parent object once it is loaded or assigned. While it is in its default state,
		/// HasLoadedOrAssignedValue is false and the raw id_var_competencia can still be changed
		/// freely.
		/// </summary>
		private EntityRef<Var_Competencias> _Var_Competencias;

		private EntityRef<Persona_Proceso> _Persona_Proceso;

		public Resultado_Competencia_Persona_Proceso()
		{
			// Both references start in their default, unloaded state, so the key setters accept
			// new ids until a parent object is attached.
			this._Var_Competencias = default(EntityRef<Var_Competencias>);
			this._Persona_Proceso = default(EntityRef<Persona_Proceso>);
		}

		/// <summary>
		/// The database fills this identity key on insert, and AutoSync.OnInsert reads it back into
		/// the field afterwards. Code should not rely on a value it sets here before the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_resultado_comp_persona", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_resultado_comp_persona
		{
			get
			{
				return this._id_resultado_comp_persona;
			}
			set
			{
				// Assigning the value already held raises no events, so the row is not marked as
				// changed.
				if ((this._id_resultado_comp_persona != value))
				{
					this.SendPropertyChanging();
					this._id_resultado_comp_persona = value;
					this.SendPropertyChanged("id_resultado_comp_persona");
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
					// Once a Persona_Proceso object is attached, a changed raw id would disagree
					// with it, so the setter throws instead. For example, after attaching a parent
					// with id 7, setting 8 throws, while setting 7 does nothing because the
					// equality check runs first. To move the row, change the Persona_Proceso
					// property.
					if (this._Persona_Proceso.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_persona_proceso = value;
					this.SendPropertyChanged("id_persona_proceso");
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
					// Same lock as id_persona_proceso: once a Var_Competencias object is loaded or
					// assigned, a different id throws. Change the Var_Competencias property
					// instead.
					if (this._Var_Competencias.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_var_competencia = value;
					this.SendPropertyChanged("id_var_competencia");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clave", DbType="Bit")]
		public System.Nullable<bool> clave
		{
			get
			{
				return this._clave;
			}
			set
			{
				// Lifted nullable comparison treats null and false as different, so changing null
				// to false still raises both events.
				if ((this._clave != value))
				{
					this.SendPropertyChanging();
					this._clave = value;
					this.SendPropertyChanged("clave");
				}
			}
		}

		/// <summary>
		/// The setter makes no range or scale checks. Precision and the NOT NULL rule come only
		/// from the Decimal(18,2) column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valor", DbType="Decimal(18,2) NOT NULL")]
		public decimal valor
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_perfil", DbType="Decimal(5,1)")]
		public System.Nullable<decimal> rango_perfil
		{
			get
			{
				return this._rango_perfil;
			}
			set
			{
				if ((this._rango_perfil != value))
				{
					this.SendPropertyChanging();
					this._rango_perfil = value;
					this.SendPropertyChanged("rango_perfil");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_vacante", DbType="Int")]
		public System.Nullable<int> id_vacante
		{
			get
			{
				return this._id_vacante;
			}
			set
			{
				if ((this._id_vacante != value))
				{
					this.SendPropertyChanging();
					this._id_vacante = value;
					this.SendPropertyChanged("id_vacante");
				}
			}
		}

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

		/// <summary>
		/// Decimal(5,2) holds at most 999.99 in magnitude. Nothing here checks that, so a larger
		/// value is accepted in memory and only the database can reject it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rendimiento", DbType="Decimal(5,2) NOT NULL")]
		public decimal rendimiento
		{
			get
			{
				return this._rendimiento;
			}
			set
			{
				if ((this._rendimiento != value))
				{
					this.SendPropertyChanging();
					this._rendimiento = value;
					this.SendPropertyChanged("rendimiento");
				}
			}
		}

		/// <summary>
		/// Foreign-key side of the link to Var_Competencias, matched on id_var_competencia in both
		/// tables.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Resultado_Competencia_Persona_Proceso", Storage="_Var_Competencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia", IsForeignKey=true)]
		public Var_Competencias Var_Competencias
		{
			get
			{
				return this._Var_Competencias.Entity;
			}
			set
			{
				Var_Competencias previousValue = this._Var_Competencias.Entity;
				// Runs when a different object is given. It also runs when nothing has been loaded
				// yet, so even assigning null marks the reference as assigned and locks the raw
				// id.
				if (((previousValue != value) 
							|| (this._Var_Competencias.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The local reference is cleared before removing this row from the old
						// parent's list. If that removal sets this property back, the check above
						// then sees null on both sides with a loaded value and returns, instead of
						// recursing.
						this._Var_Competencias.Entity = null;
						previousValue.Resultado_Competencia_Persona_Proceso.Remove(this);
					}
					this._Var_Competencias.Entity = value;
					if ((value != null))
					{
						// Adds this row to the new parent's list, so the parent's collection shows
						// it without a reload.
						value.Resultado_Competencia_Persona_Proceso.Add(this);
						// The key is written to the field directly because the id setter would now
						// throw, as the reference has just been assigned. No separate event is
						// raised for id_var_competencia.
						this._id_var_competencia = value.id_var_competencia;
					}
					else
					{
						// Detaching the parent resets the key to 0, not to a null value, because
						// the column is a non-nullable int.
						this._id_var_competencia = default(int);
					}
					this.SendPropertyChanged("Var_Competencias");
				}
			}
		}

		/// <summary>
		/// Same pattern for the Persona_Proceso parent: detach from the old parent's list, attach
		/// to the new one, then copy id_persona_proceso from it or reset it to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Resultado_Competencia_Persona_Proceso", Storage="_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso", IsForeignKey=true)]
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
						// Cleared first for the same reason as in Var_Competencias, so a callback
						// from Remove finds nothing left to change.
						this._Persona_Proceso.Entity = null;
						previousValue.Resultado_Competencia_Persona_Proceso.Remove(this);
					}
					this._Persona_Proceso.Entity = value;
					if ((value != null))
					{
						value.Resultado_Competencia_Persona_Proceso.Add(this);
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
		/// Raises the event only when there are subscribers, because invoking a null delegate would
		/// throw. Setters call this before writing the field, so listeners can still read the old
		/// value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is built per call so that listeners get the exact property name.
		/// Association setters pass the navigation property's name, not the key's name, even though
		/// they also change the key field.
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
	/// One interview's summary totals. The row shares its key with Entrevista, so each interview
	/// has at most one summary.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PyxoomUser.Resultado_Final_Entrevista")]
	public class Resultado_Final_Entrevista : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _id_entrevista;

		private System.Nullable<decimal> _total_Perfil;

		private System.Nullable<decimal> _total_Persona;

		private System.Nullable<decimal> _total_Tope;

		private System.Nullable<decimal> _total_Excedente;

		private System.Nullable<decimal> _total_Rendimiento;

		private System.Nullable<decimal> _Rendimiento;

		private System.Nullable<decimal> _Excedente;

		private System.Nullable<System.DateTime> _fecha_actualizacion;

		private System.Nullable<System.DateTime> _fecha_aplicacion;

		private EntityRef<Entrevista> _Entrevista;

		public Resultado_Final_Entrevista()
		{
			this._Entrevista = default(EntityRef<Entrevista>);
		}

		/// <summary>
		/// The primary key is also the foreign key to Entrevista. It is not generated by the
		/// database, so it must be set, either directly or by assigning Entrevista, before the row
		/// is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_entrevista", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_entrevista
		{
			get
			{
				return this._id_entrevista;
			}
			set
			{
				if ((this._id_entrevista != value))
				{
					// Locked once an Entrevista object is attached. Changing the key then requires
					// reassigning the Entrevista property.
					if (this._Entrevista.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_entrevista = value;
					this.SendPropertyChanged("id_entrevista");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total_Perfil", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> total_Perfil
		{
			get
			{
				return this._total_Perfil;
			}
			set
			{
				if ((this._total_Perfil != value))
				{
					this.SendPropertyChanging();
					this._total_Perfil = value;
					this.SendPropertyChanged("total_Perfil");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total_Persona", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> total_Persona
		{
			get
			{
				return this._total_Persona;
			}
			set
			{
				if ((this._total_Persona != value))
				{
					this.SendPropertyChanging();
					this._total_Persona = value;
					this.SendPropertyChanged("total_Persona");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total_Tope", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> total_Tope
		{
			get
			{
				return this._total_Tope;
			}
			set
			{
				if ((this._total_Tope != value))
				{
					this.SendPropertyChanging();
					this._total_Tope = value;
					this.SendPropertyChanged("total_Tope");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total_Excedente", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> total_Excedente
		{
			get
			{
				return this._total_Excedente;
			}
			set
			{
				if ((this._total_Excedente != value))
				{
					this.SendPropertyChanging();
					this._total_Excedente = value;
					this.SendPropertyChanged("total_Excedente");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total_Rendimiento", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> total_Rendimiento
		{
			get
			{
				return this._total_Rendimiento;
			}
			set
			{
				if ((this._total_Rendimiento != value))
				{
					this.SendPropertyChanging();
					this._total_Rendimiento = value;
					this.SendPropertyChanged("total_Rendimiento");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rendimiento", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Rendimiento
		{
			get
			{
				return this._Rendimiento;
			}
			set
			{
				if ((this._Rendimiento != value))
				{
					this.SendPropertyChanging();
					this._Rendimiento = value;
					this.SendPropertyChanged("Rendimiento");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Excedente", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Excedente
		{
			get
			{
				return this._Excedente;
			}
			set
			{
				if ((this._Excedente != value))
				{
					this.SendPropertyChanging();
					this._Excedente = value;
					this.SendPropertyChanged("Excedente");
				}
			}
		}

		/// <summary>
		/// Both dates are optional. The setters do not check their order against each other or
		/// against any clock.
		/// </summary>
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_aplicacion", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_aplicacion
		{
			get
			{
				return this._fecha_aplicacion;
			}
			set
			{
				if ((this._fecha_aplicacion != value))
				{
					this.SendPropertyChanging();
					this._fecha_aplicacion = value;
					this.SendPropertyChanged("fecha_aplicacion");
				}
			}
		}

		/// <summary>
		/// One-to-one link: the parent side is a single Resultado_Final_Entrevista property, not a
		/// collection. So relinking sets or clears that property instead of adding to or removing
		/// from a list.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Entrevista_Resultado_Final_Entrevista", Storage="_Entrevista", ThisKey="id_entrevista", OtherKey="id_entrevista", IsForeignKey=true)]
		public Entrevista Entrevista
		{
			get
			{
				return this._Entrevista.Entity;
			}
			set
			{
				Entrevista previousValue = this._Entrevista.Entity;
				if (((previousValue != value) 
							|| (this._Entrevista.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The local reference is cleared before the old interview's back-reference
						// is set to null. If the old interview then sets this property back to
						// null, the guard above stops the recursion.
						this._Entrevista.Entity = null;
						previousValue.Resultado_Final_Entrevista = null;
					}
					this._Entrevista.Entity = value;
					if ((value != null))
					{
						// Points the new interview at this summary, then copies its id into the
						// key field. This bypasses the locked id setter.
						value.Resultado_Final_Entrevista = this;
						this._id_entrevista = value.id_entrevista;
					}
					else
					{
						// With no interview, the key falls back to 0. A later save would then
						// target interview 0 unless a new one is assigned.
						this._id_entrevista = default(int);
					}
					this.SendPropertyChanged("Entrevista");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same null-guarded raise as in the other classes. The args instance is shared and carries
		/// no property name.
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Per-competency interview figures. It is the principal side of a one-to-one link: the related
	/// Entrevista_VarCompetencias row matches it on id_entrevista_competencia.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PyxoomUser.Resultados_Entrevista_Competencia")]
	public class Resultados_Entrevista_Competencia : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _id_entrevista_competencia;

		private System.Nullable<decimal> _valor_perfil;

		private System.Nullable<decimal> _valor_persona;

		private System.Nullable<decimal> _tope;

		private System.Nullable<decimal> _exceso;

		private System.Nullable<decimal> _rendimiento;

		private EntityRef<Entrevista_VarCompetencias> _Entrevista_VarCompetencias;

		public Resultados_Entrevista_Competencia()
		{
			this._Entrevista_VarCompetencias = default(EntityRef<Entrevista_VarCompetencias>);
		}

		/// <summary>
		/// Unlike the other keys, this id has no lock, because this class does not hold the
		/// foreign-key side of its association.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_entrevista_competencia", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_entrevista_competencia
		{
			get
			{
				return this._id_entrevista_competencia;
			}
			set
			{
				if ((this._id_entrevista_competencia != value))
				{
					this.SendPropertyChanging();
					this._id_entrevista_competencia = value;
					this.SendPropertyChanged("id_entrevista_competencia");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valor_perfil", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> valor_perfil
		{
			get
			{
				return this._valor_perfil;
			}
			set
			{
				if ((this._valor_perfil != value))
				{
					this.SendPropertyChanging();
					this._valor_perfil = value;
					this.SendPropertyChanged("valor_perfil");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valor_persona", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> valor_persona
		{
			get
			{
				return this._valor_persona;
			}
			set
			{
				if ((this._valor_persona != value))
				{
					this.SendPropertyChanging();
					this._valor_persona = value;
					this.SendPropertyChanged("valor_persona");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tope", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> tope
		{
			get
			{
				return this._tope;
			}
			set
			{
				if ((this._tope != value))
				{
					this.SendPropertyChanging();
					this._tope = value;
					this.SendPropertyChanged("tope");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_exceso", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> exceso
		{
			get
			{
				return this._exceso;
			}
			set
			{
				if ((this._exceso != value))
				{
					this.SendPropertyChanging();
					this._exceso = value;
					this.SendPropertyChanged("exceso");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rendimiento", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> rendimiento
		{
			get
			{
				return this._rendimiento;
			}
			set
			{
				if ((this._rendimiento != value))
				{
					this.SendPropertyChanging();
					this._rendimiento = value;
					this.SendPropertyChanged("rendimiento");
				}
			}
		}

		/// <summary>
		/// IsForeignKey=false with IsUnique=true: at most one related row exists, and changing the
		/// link here never changes id_entrevista_competencia.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Resultados_Entrevista_Competencia_Entrevista_VarCompetencias", Storage="_Entrevista_VarCompetencias", ThisKey="id_entrevista_competencia", OtherKey="id_entrevista_competencia", IsUnique=true, IsForeignKey=false)]
		public Entrevista_VarCompetencias Entrevista_VarCompetencias
		{
			get
			{
				return this._Entrevista_VarCompetencias.Entity;
			}
			set
			{
				Entrevista_VarCompetencias previousValue = this._Entrevista_VarCompetencias.Entity;
				// Runs for a different object, or for the first assignment while nothing is
				// loaded, including a first assignment of null.
				if (((previousValue != value) 
							|| (this._Entrevista_VarCompetencias.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Entrevista_VarCompetencias.Entity = null;
						// The old related row's back-reference is cleared after the local
						// reference is emptied, so a callback through that property finds no
						// change to make.
						previousValue.Resultados_Entrevista_Competencia = null;
					}
					this._Entrevista_VarCompetencias.Entity = value;
					if ((value != null))
					{
						// Sets the back-reference only. Unlike the foreign-key setters above, no
						// key is copied here, so id_entrevista_competencia keeps its existing
						// value.
						value.Resultados_Entrevista_Competencia = this;
					}
					this.SendPropertyChanged("Entrevista_VarCompetencias");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a field changes, with no property name, and skipped when nobody is
		/// listening.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after a field changes, carrying the property's name. It is skipped when no
		/// handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
