/*
 * Maps a row of ElrerioUser.PersonaProcesoPuestoEx, which links a person, a puesto and an optional
 * Persona_Proceso and carries a finished flag and an error text of up to 500 characters. Each link
 * is kept twice, as a raw key column and as an EntityRef. The association setters keep both in
 * step and also update the matching collection on the related object. Every setter raises
 * PropertyChanging before writing and PropertyChanged after, so a listening context sees the old
 * state first.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq.Mapping;
	using System.Data.Linq;
	using System.ComponentModel;
	using System;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.PersonaProcesoPuestoEx")]
	public class PersonaProcesoPuestoEx : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// that event never says which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_persona_proceso_puesto;
		
		private int _id_persona;
		
		private int _id_puesto;
		
		private System.Nullable<int> _id_persona_proceso;
		
		private bool _terminado;
		
		private string _error;
		
		private EntityRef<Puesto> _Puesto;
		
		private EntityRef<Persona> _Persona;
		
		private EntityRef<Persona_Proceso> _Persona_Proceso;
		
    #region Constructors
		
		/// <summary>
		/// Default EntityRef values start empty and unloaded, which is what lets the key setters
		/// run until a related object is loaded or assigned.
		/// </summary>
		public PersonaProcesoPuestoEx()
		{
			this._Puesto = default(EntityRef<Puesto>);
			this._Persona = default(EntityRef<Persona>);
			this._Persona_Proceso = default(EntityRef<Persona_Proceso>);
		}
    #endregion		
		
		/// <summary>
		/// This identity key is filled by the database and copied back after insert; long matches
		/// the BigInt column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_proceso_puesto", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long id_persona_proceso_puesto
		{
			get
			{
				return this._id_persona_proceso_puesto;
			}
			set
			{
				if ((this._id_persona_proceso_puesto != value))
				{
					this.SendPropertyChanging();
					this._id_persona_proceso_puesto = value;
					this.SendPropertyChanged("id_persona_proceso_puesto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona", DbType="Int NOT NULL")]
		public int id_persona
		{
			get
			{
				return this._id_persona;
			}
			set
			{
				// Once the Persona reference is loaded or assigned, the key can only change
				// through the Persona property, and setting a different number here throws
				// ForeignKeyReferenceAlreadyHasValueException. Setting the same number is a no-op
				// and never throws.
				if ((this._id_persona != value))
				{
					if (this._Persona.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_persona = value;
					this.SendPropertyChanged("id_persona");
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
					if (this._Puesto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_puesto = value;
					this.SendPropertyChanged("id_puesto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_proceso", DbType="Int")]
		public System.Nullable<int> id_persona_proceso
		{
			get
			{
				return this._id_persona_proceso;
			}
			set
			{
				// The key is nullable because the column allows NULL, so a row need not belong to
				// any Persona_Proceso.
				if ((this._id_persona_proceso != value))
				{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_terminado", DbType="Bit NOT NULL")]
		public bool terminado
		{
			get
			{
				return this._terminado;
			}
			set
			{
				if ((this._terminado != value))
				{
					this.SendPropertyChanging();
					this._terminado = value;
					this.SendPropertyChanged("terminado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_error", DbType="VarChar(500)")]
		public string error
		{
			get
			{
				return this._error;
			}
			set
			{
				if ((this._error != value))
				{
					this.SendPropertyChanging();
					this._error = value;
					this.SendPropertyChanged("error");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_PersonaProcesoPuestoEx", Storage="_Puesto", ThisKey="id_puesto", OtherKey="id_puesto", IsForeignKey=true)]
		public Puesto Puesto
		{
			get
			{
				return this._Puesto.Entity;
			}
			set
			{
				Puesto previousValue = this._Puesto.Entity;
				// The second test makes the setter run even when both the old and new values are
				// null but the reference was never loaded, so assigning null still marks it as
				// assigned.
				if (((previousValue != value) 
							|| (this._Puesto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove means that if Remove calls back
						// into this setter with null, previousValue is already null and the
						// reference is assigned, so the nested call does nothing.
						this._Puesto.Entity = null;
						previousValue.PersonaProcesoPuestoEx.Remove(this);
					}
					this._Puesto.Entity = value;
					if ((value != null))
					{
						value.PersonaProcesoPuestoEx.Add(this);
						// The key field is written directly rather than through id_puesto, because
						// that setter would now throw with the reference assigned.
						this._id_puesto = value.id_puesto;
					}
					else
					{
						// Detaching leaves the key at 0, since an int key cannot hold null.
						this._id_puesto = default(int);
					}
					this.SendPropertyChanged("Puesto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_PersonaProcesoPuestoEx", Storage="_Persona", ThisKey="id_persona", OtherKey="id_persona", IsForeignKey=true)]
		public Persona Persona
		{
			get
			{
				return this._Persona.Entity;
			}
			set
			{
				Persona previousValue = this._Persona.Entity;
				if (((previousValue != value) 
							|| (this._Persona.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Persona.Entity = null;
						previousValue.PersonaProcesoPuestoEx.Remove(this);
					}
					this._Persona.Entity = value;
					if ((value != null))
					{
						value.PersonaProcesoPuestoEx.Add(this);
						this._id_persona = value.id_persona;
					}
					else
					{
						this._id_persona = default(int);
					}
					this.SendPropertyChanged("Persona");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_PersonaProcesoPuestoEx", Storage="_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso", IsForeignKey=true)]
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
						previousValue.PersonaProcesoPuestoEx.Remove(this);
					}
					this._Persona_Proceso.Entity = value;
					if ((value != null))
					{
						value.PersonaProcesoPuestoEx.Add(this);
						this._id_persona_proceso = value.id_persona_proceso;
					}
					else
					{
						// Unlike the int keys, this one goes back to null when the Persona_Proceso
						// is removed, matching its nullable column.
						this._id_persona_proceso = default(Nullable<int>);
					}
					this.SendPropertyChanged("Persona_Proceso");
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
		
		/// <summary>
		/// A new PropertyChangedEventArgs carrying the property name is built on each call, while
		/// the changing event reuses the shared empty one.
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
