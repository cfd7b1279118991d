/*
 * Maps one row of ElrerioUser.Indicadores through LINQ to SQL, holding result figures for one
 * Examen_persona within one Persona_Proceso. The pair id_examen_persona and id_persona_proceso is
 * the primary key, and each half is also the foreign key of an EntityRef association. Setting an
 * association adds this row to the new parent's Indicadores collection and removes it from the old
 * one. It also copies the parent's key into the matching field. Scalar setters raise
 * PropertyChanging and PropertyChanged only when the value differs. The key setters throw once
 * their association is loaded or assigned.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Indicadores")]
	public class Indicadores : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// A long, matching the BigInt column, whereas id_persona_proceso is an Int.
		/// </summary>
		private long _id_examen_persona;
		private int _id_persona_proceso;
		/// <summary>
		/// Decimal(5,2) allows five digits, two after the point, so the database accepts at most
		/// 999.99 in magnitude. This property performs no range check of its own.
		/// </summary>
		private System.Nullable<decimal> _rendimiento;
		/// <summary>
		/// rgb, color and clasificacion are free strings of up to 50 characters in the database.
		/// The setters compare with string value equality, so assigning equal text raises no
		/// events.
		/// </summary>
		private string _rgb;
		private System.Nullable<decimal> _excedente;
		private string _color;
		private string _clasificacion;
		private System.Nullable<int> _discrepancia;
		private EntityRef<Examen_persona> _Examen_persona;
		private EntityRef<Persona_Proceso> _Persona_Proceso;

    public event PropertyChangingEventHandler PropertyChanging;
    public event PropertyChangedEventHandler PropertyChanged;
    
		public Indicadores()
		{
			this._Examen_persona = default(EntityRef<Examen_persona>);
			this._Persona_Proceso = default(EntityRef<Persona_Proceso>);
		}
		
		/// <summary>
		/// This key and id_persona_proceso together identify the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_examen_persona", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long id_examen_persona
		{
			get
			{
                return this._id_examen_persona;
			}
			set
			{
				// Assigning the value already held returns before the association check, so it is
				// harmless even after Examen_persona is set.
				if ((this._id_examen_persona != value))
				{
					// After Examen_persona is loaded or assigned, the key can only change by
					// assigning a different Examen_persona.
					if (this._Examen_persona.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
          this.SendPropertyChanging();
					this._id_examen_persona = value;
          this.SendPropertyChanged("id_examen_persona");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_proceso", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rendimiento", DbType="Decimal(5,2)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rgb", DbType="VarChar(50)")]
		public string rgb
		{
			get
			{
                return this._rgb;
			}
			set
			{
				if ((this._rgb != value))
				{
          this.SendPropertyChanging();
					this._rgb = value;
                    this.SendPropertyChanged("rgb");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_excedente", DbType="Decimal(5,2)")]
		public System.Nullable<decimal> excedente
		{
			get
			{
				return this._excedente;
			}
			set
			{
				if ((this._excedente != value))
				{
          this.SendPropertyChanging();
					this._excedente = value;
                    this.SendPropertyChanged("excedente");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_color", DbType="VarChar(50)")]
		public string color
		{
			get
			{
                return this._color;
			}
			set
			{
				if ((this._color != value))
				{
          this.SendPropertyChanging();
					this._color = value;
                    this.SendPropertyChanged("color");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clasificacion", DbType="VarChar(50)")]
		public string clasificacion
		{
			get
			{
                return this._clasificacion;
			}
			set
			{
				if ((this._clasificacion != value))
				{
          this.SendPropertyChanging();
					this._clasificacion = value;
                    this.SendPropertyChanged("clasificacion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discrepancia", DbType="Int")]
		public System.Nullable<int> discrepancia
		{
			get
			{
				return this._discrepancia;
			}
			set
			{
				if ((this._discrepancia != value))
				{
          this.SendPropertyChanging();
					this._discrepancia = value;
                    this.SendPropertyChanged("discrepancia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Examen_persona_Indicadores", Storage="_Examen_persona", ThisKey="id_examen_persona", OtherKey="id_examen_persona", IsForeignKey=true)]
		public Examen_persona Examen_persona
		{
			get
			{
				return this._Examen_persona.Entity;
			}
			set
			{
                Examen_persona previousValue = this._Examen_persona.Entity;
				// This also runs for an equal target when the reference was never loaded or
				// assigned, which turns an unassigned reference into an assigned one.
				if (((previousValue != value) 
							|| (this._Examen_persona.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is set to null before the old parent's Indicadores.Remove
						// is called. A nested call to this setter with null then sees no
						// difference on an assigned reference and stops.
						this._Examen_persona.Entity = null;
						previousValue.Indicadores.Remove(this);
					}
					this._Examen_persona.Entity = value;
					if ((value != null))
					{
						value.Indicadores.Add(this);
						// The key goes straight into the field because the id_examen_persona
						// setter would throw at this point. No separate notification is raised for
						// the key.
						this._id_examen_persona = value.id_examen_persona;
					}
					else
					{
						// Detaching leaves the key at 0, so a detached row no longer names an
						// exam.
						this._id_examen_persona = default(long);
					}
					this.SendPropertyChanged("Examen_persona");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Indicadores", Storage="_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso", IsForeignKey=true)]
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
						previousValue.Indicadores.Remove(this);
					}
					this._Persona_Proceso.Entity = value;
					if ((value != null))
					{
						value.Indicadores.Add(this);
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
		/// Skipped when nobody subscribes, and it always passes the shared args whose property name
		/// is empty.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds fresh PropertyChangedEventArgs with the given name on each call.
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
#pragma warning restore 1591
