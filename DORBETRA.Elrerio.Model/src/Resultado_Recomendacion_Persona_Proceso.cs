/*
 * Maps each row of the ElrerioUser.Resultado_Recomendacion_Persona_Proceso table to an object for
 * LINQ to SQL. The row ties one Persona_Proceso to one Recomendacion_Desarrollo, Var_Competencias,
 * Nivel_Organizacional and Nivel_Desarrollo, and also stores a date. Each of these five links is
 * held twice: as an int key column and as an EntityRef object reference. The association setters
 * keep the key, the reference and the parent's child collection in step. The key setters refuse
 * changes once the reference is loaded or assigned. Every setter that changes a value raises
 * PropertyChanging before the write and PropertyChanged after it, which is how a DataContext
 * change tracker learns of the edit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using System.Linq.Expressions;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// The table name includes the ElrerioUser schema, so queries and inserts through a DataContext
	/// target that schema explicitly.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Resultado_Recomendacion_Persona_Proceso")]
	public class Resultado_Recomendacion_Persona_Proceso : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared instance with an empty property name is reused for every
		/// PropertyChanging notification. Listeners therefore learn only that the object is about
		/// to change, not which member is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_resultado_recomendacion;
		
		private int _id_persona_proceso;
		
		private int _id_recomendacion;
		
		private int _id_var_competencia;
		
		private int _id_nivel_organizacional;
		
		private int _id_nivel_desarrollo;
		
		private System.DateTime _fecha_registro;
		
		private EntityRef<Var_Competencias> _Var_Competencias;
		
		private EntityRef<Recomendacion_Desarrollo> _Recomendacion_Desarrollo;
		
		private EntityRef<Nivel_Organizacional> _Nivel_Organizacional;
		
		private EntityRef<Nivel_Desarrollo> _Nivel_Desarrollo;
		
		private EntityRef<Persona_Proceso> _Persona_Proceso;

		/// <summary>
		/// Each EntityRef starts as its struct default, with nothing loaded or assigned. This is
		/// why the key setters are writable until an association is set or loaded.
		/// </summary>
		public Resultado_Recomendacion_Persona_Proceso()
		{
			this._Var_Competencias = default(EntityRef<Var_Competencias>);
			this._Recomendacion_Desarrollo = default(EntityRef<Recomendacion_Desarrollo>);
			this._Nivel_Organizacional = default(EntityRef<Nivel_Organizacional>);
			this._Nivel_Desarrollo = default(EntityRef<Nivel_Desarrollo>);
			this._Persona_Proceso = default(EntityRef<Persona_Proceso>);
		}
		
		/// <summary>
		/// The database creates this key as an identity. AutoSync.OnInsert makes LINQ to SQL read
		/// the new value back into the field after an insert, so it stays 0 until SubmitChanges
		/// inserts the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_resultado_recomendacion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_resultado_recomendacion
		{
			get
			{
				return this._id_resultado_recomendacion;
			}
			set
			{
				if ((this._id_resultado_recomendacion != value))
				{
					this.SendPropertyChanging();
					this._id_resultado_recomendacion = value;
					this.SendPropertyChanged("id_resultado_recomendacion");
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
					// Once the Persona_Proceso reference is loaded or assigned, the key may only
					// change through that reference. Otherwise the int and the object could point
					// at different rows, so this throws instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_recomendacion", DbType="Int NOT NULL")]
		public int id_recomendacion
		{
			get
			{
				return this._id_recomendacion;
			}
			set
			{
				if ((this._id_recomendacion != value))
				{
					if (this._Recomendacion_Desarrollo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_recomendacion = value;
					this.SendPropertyChanged("id_recomendacion");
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
					if (this._Nivel_Organizacional.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_nivel_organizacional = value;
					this.SendPropertyChanged("id_nivel_organizacional");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_nivel_desarrollo", DbType="Int NOT NULL")]
		public int id_nivel_desarrollo
		{
			get
			{
				return this._id_nivel_desarrollo;
			}
			set
			{
				if ((this._id_nivel_desarrollo != value))
				{
					if (this._Nivel_Desarrollo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_nivel_desarrollo = value;
					this.SendPropertyChanged("id_nivel_desarrollo");
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL, and nothing here gives it a value. An unset object carries
		/// DateTime.MinValue, which lies below the lowest date SQL Server's datetime type accepts,
		/// so callers must set it before insert.
		/// </summary>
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
					this.SendPropertyChanging();
					this._fecha_registro = value;
					this.SendPropertyChanged("fecha_registro");
				}
			}
		}
		
		/// <summary>
		/// This is the object side of id_var_competencia. Example: assigning a Var_Competencias
		/// whose id_var_competencia is 7 sets _id_var_competencia to 7 and adds this row to that
		/// parent's collection. Assigning null afterwards sets the key to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Resultado_Recomendacion_Persona_Proceso", Storage="_Var_Competencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia", IsForeignKey=true)]
		public Var_Competencias Var_Competencias
		{
			get
			{
				return this._Var_Competencias.Entity;
			}
			set
			{
				Var_Competencias previousValue = this._Var_Competencias.Entity;
				// The second test lets an assignment run even when the value equals the current
				// one, including null, if the reference was never loaded or assigned. After such
				// an assignment the EntityRef counts as assigned, and the id_var_competencia
				// setter starts throwing.
				if (((previousValue != value) 
							|| (this._Var_Competencias.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the parent's Remove runs. If that
						// removal calls back into this setter, previousValue is then null and the
						// guard above ends the call instead of detaching twice.
						this._Var_Competencias.Entity = null;
						previousValue.Resultado_Recomendacion_Persona_Proceso.Remove(this);
					}
					// The new reference is stored before the parent's Add. If Add calls back into
					// this setter, it then sees an equal, already assigned value and does nothing.
					this._Var_Competencias.Entity = value;
					if ((value != null))
					{
						value.Resultado_Recomendacion_Persona_Proceso.Add(this);
						// The key is written to the field directly rather than through the
						// id_var_competencia property. That property would throw here, because the
						// reference now counts as assigned.
						this._id_var_competencia = value.id_var_competencia;
					}
					else
					{
						// With no parent, the key falls back to 0. For a NOT NULL column this is a
						// value, not a null.
						this._id_var_competencia = default(int);
					}
					this.SendPropertyChanged("Var_Competencias");
				}
			}
		}
		
		/// <summary>
		/// This follows the same detach, attach and key-copy steps as Var_Competencias, here for
		/// id_recomendacion.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Recomendacion_Desarrollo_Resultado_Recomendacion_Persona_Proceso", Storage="_Recomendacion_Desarrollo", ThisKey="id_recomendacion", OtherKey="id_recomendacion", IsForeignKey=true)]
		public Recomendacion_Desarrollo Recomendacion_Desarrollo
		{
			get
			{
				return this._Recomendacion_Desarrollo.Entity;
			}
			set
			{
				Recomendacion_Desarrollo previousValue = this._Recomendacion_Desarrollo.Entity;
				if (((previousValue != value) 
							|| (this._Recomendacion_Desarrollo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Recomendacion_Desarrollo.Entity = null;
						previousValue.Resultado_Recomendacion_Persona_Proceso.Remove(this);
					}
					this._Recomendacion_Desarrollo.Entity = value;
					if ((value != null))
					{
						value.Resultado_Recomendacion_Persona_Proceso.Add(this);
						this._id_recomendacion = value.id_recomendacion;
					}
					else
					{
						this._id_recomendacion = default(int);
					}
					this.SendPropertyChanged("Recomendacion_Desarrollo");
				}
			}
		}
		
		/// <summary>
		/// This follows the same steps, keeping id_nivel_organizacional equal to the assigned
		/// entity's key, or to 0 when null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Resultado_Recomendacion_Persona_Proceso", Storage="_Nivel_Organizacional", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional", IsForeignKey=true)]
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
						previousValue.Resultado_Recomendacion_Persona_Proceso.Remove(this);
					}
					this._Nivel_Organizacional.Entity = value;
					if ((value != null))
					{
						value.Resultado_Recomendacion_Persona_Proceso.Add(this);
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
		
		/// <summary>
		/// This follows the same steps, keeping id_nivel_desarrollo equal to the assigned entity's
		/// key, or to 0 when null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Desarrollo_Resultado_Recomendacion_Persona_Proceso", Storage="_Nivel_Desarrollo", ThisKey="id_nivel_desarrollo", OtherKey="id_nivel_desarrollo", IsForeignKey=true)]
		public Nivel_Desarrollo Nivel_Desarrollo
		{
			get
			{
				return this._Nivel_Desarrollo.Entity;
			}
			set
			{
				Nivel_Desarrollo previousValue = this._Nivel_Desarrollo.Entity;
				if (((previousValue != value) 
							|| (this._Nivel_Desarrollo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Nivel_Desarrollo.Entity = null;
						previousValue.Resultado_Recomendacion_Persona_Proceso.Remove(this);
					}
					this._Nivel_Desarrollo.Entity = value;
					if ((value != null))
					{
						value.Resultado_Recomendacion_Persona_Proceso.Add(this);
						this._id_nivel_desarrollo = value.id_nivel_desarrollo;
					}
					else
					{
						this._id_nivel_desarrollo = default(int);
					}
					this.SendPropertyChanged("Nivel_Desarrollo");
				}
			}
		}
		
		/// <summary>
		/// This follows the same steps for the person-process parent. Once it is assigned or
		/// loaded, id_persona_proceso can no longer be set directly.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Resultado_Recomendacion_Persona_Proceso", Storage="_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso", IsForeignKey=true)]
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
						previousValue.Resultado_Recomendacion_Persona_Proceso.Remove(this);
					}
					this._Persona_Proceso.Entity = value;
					if ((value != null))
					{
						value.Resultado_Recomendacion_Persona_Proceso.Add(this);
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
		
		/// <summary>
		/// Raised before any field changes, so a subscriber can still read the old values at that
		/// point.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is called ahead of each write and only when the value actually differs. Assigning
		/// an equal value raises neither event.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is created per call so that it can carry the changed property's name.
		/// Association setters pass the association name, not the key column name.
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
