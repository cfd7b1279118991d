/*
 * Maps one row of ElrerioUser.Indicadores_Entrevista through LINQ to SQL, holding decimal totals,
 * a rendimiento and excedente, an update date and colour and classification text for one
 * Persona_Proceso. Its single key, id_persona_proceso, is at once the primary key and the foreign
 * key of the Persona_Proceso association. So each Persona_Proceso has at most one such row, and
 * the parent keeps it in a single Indicadores_Entrevista property rather than in a collection.
 * Assigning Persona_Proceso sets that property on the new parent and clears it on the old one. It
 * also copies the parent's key into this row. Scalar setters raise change events only when the
 * value differs.
 */
#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Indicadores_Entrevista")]
	public class Indicadores_Entrevista : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// Being both the whole primary key and the link to Persona_Proceso, this value makes the
		/// relation one-to-one.
		/// </summary>
		private int _id_persona_proceso;
		/// <summary>
		/// These totals use Decimal(18,2), far wider than the Decimal(5,2) columns of Indicadores.
		/// Values still keep two places after the point in the database.
		/// </summary>
		private System.Nullable<decimal> _total_perfil;
		private System.Nullable<decimal> _total_persona;
		private System.Nullable<decimal> _total_tope;
		private System.Nullable<decimal> _total_excedente;
		private System.Nullable<decimal> _total_rendimiento;
		private System.Nullable<decimal> _rendimiento;
		private System.Nullable<decimal> _excedente;
		/// <summary>
		/// Nullable and set only through its property; nothing in this class stamps it when other
		/// fields change.
		/// </summary>
		private System.Nullable<System.DateTime> _fecha_actualizacion;
		private string _nombre_rango_color;
		private string _clasificacion;
		private string _rgb;
		private string _color;
		private EntityRef<Persona_Proceso> _Persona_Proceso;

    public event PropertyChangingEventHandler PropertyChanging;
    public event PropertyChangedEventHandler PropertyChanged;
    
		public Indicadores_Entrevista()
		{
			this._Persona_Proceso = default(EntityRef<Persona_Proceso>);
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
				// Assigning the same key again is a no-op and raises no events.
				if ((this._id_persona_proceso != value))
				{
					// Once Persona_Proceso is loaded or assigned, the key can only be changed by
					// assigning another Persona_Proceso, because this row's identity follows its
					// parent.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total_perfil", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> total_perfil
		{
			get
			{
				return this._total_perfil;
			}
			set
			{
				if ((this._total_perfil != value))
				{
          this.SendPropertyChanging();
					this._total_perfil = value;
                    this.SendPropertyChanged("total_perfil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total_persona", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> total_persona
		{
			get
			{
				return this._total_persona;
			}
			set
			{
				if ((this._total_persona != value))
				{
          this.SendPropertyChanging();
					this._total_persona = value;
                    this.SendPropertyChanged("total_persona");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total_tope", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> total_tope
		{
			get
			{
				return this._total_tope;
			}
			set
			{
				if ((this._total_tope != value))
				{
          this.SendPropertyChanging();
					this._total_tope = value;
                    this.SendPropertyChanged("total_tope");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total_excedente", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> total_excedente
		{
			get
			{
				return this._total_excedente;
			}
			set
			{
				if ((this._total_excedente != value))
				{
          this.SendPropertyChanging();
					this._total_excedente = value;
                    this.SendPropertyChanged("total_excedente");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total_rendimiento", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> total_rendimiento
		{
			get
			{
				return this._total_rendimiento;
			}
			set
			{
				if ((this._total_rendimiento != value))
				{
          this.SendPropertyChanging();
					this._total_rendimiento = value;
                    this.SendPropertyChanged("total_rendimiento");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_excedente", DbType="Decimal(18,2)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_rango_color", DbType="VarChar(50)")]
		public string nombre_rango_color
		{
			get
			{
                return this._nombre_rango_color;
			}
			set
			{
				if ((this._nombre_rango_color != value))
				{
          this.SendPropertyChanging();
					this._nombre_rango_color = value;
                    this.SendPropertyChanged("nombre_rango_color");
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
		
		/// <summary>
		/// Limited to six characters in the database, unlike the 50 allowed for rgb in Indicadores;
		/// the setter does not check length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rgb", DbType="VarChar(6)")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Indicadores_Entrevista", Storage="_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso", IsForeignKey=true)]
		public Persona_Proceso Persona_Proceso
		{
			get
			{
				return this._Persona_Proceso.Entity;
			}
			set
			{
                Persona_Proceso previousValue = this._Persona_Proceso.Entity;
				// An equal target still passes when the reference has never been loaded or
				// assigned, so assigning null to a fresh object records it as assigned.
				if (((previousValue != value) 
							|| (this._Persona_Proceso.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's property is reset, so a
						// nested call here with null compares equal on an assigned reference and
						// returns.
						this._Persona_Proceso.Entity = null;
						previousValue.Indicadores_Entrevista = null;
					}
					this._Persona_Proceso.Entity = value;
					if ((value != null))
					{
						// The parent holds a single reference, so this assignment replaces
						// whatever row it pointed to before rather than adding to a list.
						value.Indicadores_Entrevista = this;
						// Written directly to the field, since the id_persona_proceso setter would
						// throw now that the reference is assigned. Only Persona_Proceso is
						// announced.
						this._id_persona_proceso = value.id_persona_proceso;
					}
					else
					{
						// Detaching sets the key to 0, which also clears this row's primary key
						// until a new parent is assigned.
						this._id_persona_proceso = default(int);
					}
					this.SendPropertyChanged("Persona_Proceso");
				}
			}
		}

		/// <summary>
		/// Raised before each write so that listeners can read the old state. It uses the shared
		/// args with an empty property name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after each write with the changed property's name. Nothing happens when no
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
#pragma warning restore 1591
