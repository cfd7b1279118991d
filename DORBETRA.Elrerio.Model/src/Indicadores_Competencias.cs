/*
 * Maps a row of ElrerioUser.Indicadores_Competencias. Its primary key id_persona_proceso is also
 * its foreign key to Persona_Proceso, so a Persona_Proceso has at most one such row. Apart from
 * the key, every column is nullable: decimals, short strings, a color id and an update timestamp.
 * Setters raise PropertyChanging and PropertyChanged only when the stored value actually changes,
 * which LINQ to SQL change tracking relies on. The Persona_Proceso reference setter keeps both
 * ends of the one-to-one link and the key in agreement.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Indicadores_Competencias")]
	public class Indicadores_Competencias : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single static instance with an empty name is reused for every PropertyChanging event,
		/// so raising it allocates nothing and never names the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_persona_proceso;
		
		private System.Nullable<decimal> _rendimiento;
		
		private string _rgb;
		
		private System.Nullable<decimal> _excedente;
		
		private string _color;
		
		private string _clasificacion;
		
		private System.Nullable<int> _id_color;
		
		private System.Nullable<System.DateTime> _fecha_actualizacion;
		
		private string _solidez;
		
		private System.Nullable<decimal> _rendimientoBasico;
		
		/// <summary>
		/// Empty until a Persona_Proceso is loaded or assigned; while HasLoadedOrAssignedValue is
		/// false, the id_persona_proceso setter may change the key freely.
		/// </summary>
		private EntityRef<Persona_Proceso> _Persona_Proceso;
		
		public Indicadores_Competencias()
		{
			this._Persona_Proceso = default(EntityRef<Persona_Proceso>);
		}
		
		/// <summary>
		/// Serving as both primary key and foreign key makes the link one-to-one: no two rows can
		/// share an id_persona_proceso.
		/// </summary>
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
					// Once the reference is loaded or assigned, changing the key here throws;
					// assign Persona_Proceso instead, which updates the key itself.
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
		
		/// <summary>
		/// Decimal(5,2) keeps two digits after the point, so the largest magnitude is 999.99;
		/// rendimiento, excedente and rendimientoBasico all share this column type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rendimiento", DbType="Decimal(5,2)")]
		public System.Nullable<decimal> rendimiento
		{
			get
			{
				return this._rendimiento;
			}
			set
			{
				// For Nullable<decimal> the lifted != treats null and null as equal and null
				// versus a number as different, so changing null to 0 raises both events while
				// null to null raises none.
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
				// String != compares contents, so assigning an equal but distinct string instance
				// raises no events.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_color", DbType="Int")]
		public System.Nullable<int> id_color
		{
			get
			{
				return this._id_color;
			}
			set
			{
				if ((this._id_color != value))
				{
					this.SendPropertyChanging();
					this._id_color = value;
					this.SendPropertyChanged("id_color");
				}
			}
		}
		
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
		
		/// <summary>
		/// VarChar(5) limits solidez to five characters; this setter does not check length, so
		/// longer text reaches the database unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_solidez", DbType="VarChar(5)")]
		public string solidez
		{
			get
			{
				return this._solidez;
			}
			set
			{
				if ((this._solidez != value))
				{
					this.SendPropertyChanging();
					this._solidez = value;
					this.SendPropertyChanged("solidez");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rendimientoBasico", DbType="Decimal(5,2)")]
		public System.Nullable<decimal> rendimientoBasico
		{
			get
			{
				return this._rendimientoBasico;
			}
			set
			{
				if ((this._rendimientoBasico != value))
				{
					this.SendPropertyChanging();
					this._rendimientoBasico = value;
					this.SendPropertyChanged("rendimientoBasico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Indicadores_Competencias", Storage="_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso", IsForeignKey=true)]
		public Persona_Proceso Persona_Proceso
		{
			get
			{
				return this._Persona_Proceso.Entity;
			}
			set
			{
				Persona_Proceso previousValue = this._Persona_Proceso.Entity;
				// As in the other reference setters, the second test lets a first assignment of
				// null through, which marks the reference assigned and zeroes the key.
				if (((previousValue != value) 
							|| (this._Persona_Proceso.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Persona_Proceso.Entity = null;
						// The old Persona_Proceso holds a single back-reference rather than a
						// collection, so detaching clears it instead of removing this row from a
						// list.
						previousValue.Indicadores_Competencias = null;
					}
					this._Persona_Proceso.Entity = value;
					if ((value != null))
					{
						// Setting the back-reference on the new parent keeps both ends pointing at
						// each other; the key is then copied, so a Persona_Proceso with id 12
						// gives this row id_persona_proceso 12.
						value.Indicadores_Competencias = this;
						this._id_persona_proceso = value.id_persona_proceso;
					}
					else
					{
						// With no parent, the key falls back to 0.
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
}
