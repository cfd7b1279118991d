/*
 * Maps one row of the ElrerioUser.Idioma_Persona table through LINQ to SQL attributes, linking a
 * Persona to an Idioma_Catalogo entry and optionally to an Idioma_Evaluaciones record. The row is
 * identified by id_idioma and id_persona together. Each key column is also held by an EntityRef
 * association. The association setters copy the parent's key into the backing field, and the
 * scalar key setters refuse changes once that association is loaded or assigned. Every setter
 * raises PropertyChanging before it writes and PropertyChanged after, and only when the value
 * actually differs.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Idioma_Persona")]
	public class Idioma_Persona : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is shared by every PropertyChanging call, and its property name is empty,
		/// so a listener learns that something is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _id_idioma;
		private int _id_persona;
		/// <summary>
		/// Nullable, so a row can exist with no evaluation linked; detaching Idioma_Evaluaciones
		/// puts it back to null.
		/// </summary>
		private System.Nullable<int> _id_evaluacion;
		private System.Nullable<int> _puntaje;
		private System.Nullable<bool> _EsPorcentaje;
		private System.Nullable<bool> _EsNativo;
		/// <summary>
		/// Each EntityRef holds the parent object once it is loaded or assigned. Its
		/// HasLoadedOrAssignedValue flag decides whether the matching key property may still be set
		/// directly.
		/// </summary>
		private EntityRef<Idioma_Evaluaciones> _Idioma_Evaluaciones;
		private EntityRef<Idioma_Catalogo> _Idioma_Catalogo;
		private EntityRef<Persona> _Persona;

    public event PropertyChangingEventHandler PropertyChanging;
    public event PropertyChangedEventHandler PropertyChanged;
    
		public Idioma_Persona()
		{
			this._Idioma_Evaluaciones = default(EntityRef<Idioma_Evaluaciones>);
			this._Idioma_Catalogo = default(EntityRef<Idioma_Catalogo>);
			this._Persona = default(EntityRef<Persona>);
		}
		
		/// <summary>
		/// This key and id_persona together identify the row, and each one is also the foreign key
		/// of an association below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_idioma", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_idioma
		{
			get
			{
        return this._id_idioma;
			}
			set
			{
				// The equality test comes first, so assigning the current value neither throws nor
				// raises events, even when the association is already set.
				if ((this._id_idioma != value))
				{
					// Once Idioma_Catalogo is loaded or assigned, the association owns this key.
					// Change the language through the Idioma_Catalogo property, or the exception
					// is thrown.
					if (this._Idioma_Catalogo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
          this.SendPropertyChanging();
					this._id_idioma = value;
          this.SendPropertyChanged("id_idioma");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_persona
		{
			get
			{
                return this._id_persona;
			}
			set
			{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_evaluacion", DbType="Int")]
		public System.Nullable<int> id_evaluacion
		{
			get
			{
				return this._id_evaluacion;
			}
			set
			{
				if ((this._id_evaluacion != value))
				{
					if (this._Idioma_Evaluaciones.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
          this.SendPropertyChanging();
					this._id_evaluacion = value;
          this.SendPropertyChanged("id_evaluacion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_puntaje", DbType="Int")]
		public System.Nullable<int> puntaje
		{
			get
			{
				return this._puntaje;
			}
			set
			{
				if ((this._puntaje != value))
				{
          this.SendPropertyChanging();
					this._puntaje = value;
                    this.SendPropertyChanged("puntaje");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EsPorcentaje", DbType="Bit")]
		public System.Nullable<bool> EsPorcentaje
		{
			get
			{
				return this._EsPorcentaje;
			}
			set
			{
				if ((this._EsPorcentaje != value))
				{
          this.SendPropertyChanging();
					this._EsPorcentaje = value;
                    this.SendPropertyChanged("EsPorcentaje");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EsNativo", DbType="Bit")]
		public System.Nullable<bool> EsNativo
		{
			get
			{
				return this._EsNativo;
			}
			set
			{
				if ((this._EsNativo != value))
				{
          this.SendPropertyChanging();
					this._EsNativo = value;
                    this.SendPropertyChanged("EsNativo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Idioma_Evaluaciones_Idioma_Persona", Storage="_Idioma_Evaluaciones", ThisKey="id_evaluacion", OtherKey="id_evaluacion", IsForeignKey=true)]
		public Idioma_Evaluaciones Idioma_Evaluaciones
		{
			get
			{
				return this._Idioma_Evaluaciones.Entity;
			}
			set
			{
                Idioma_Evaluaciones previousValue = this._Idioma_Evaluaciones.Entity;
				// The body also runs when the target equals the current entity but the reference
				// was never loaded or assigned. So assigning null to an untouched reference still
				// marks it as assigned.
				if (((previousValue != value) 
							|| (this._Idioma_Evaluaciones.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is updated.
						// A re-entrant call to this setter with null then finds previousValue
						// equal to value on an assigned reference and does nothing.
						this._Idioma_Evaluaciones.Entity = null;
						previousValue.Idioma_Persona.Remove(this);
					}
					this._Idioma_Evaluaciones.Entity = value;
					if ((value != null))
					{
						value.Idioma_Persona.Add(this);
						// The key is written to the field, not through id_evaluacion, whose setter
						// would throw now that the reference is assigned. Only Idioma_Evaluaciones
						// is announced, not id_evaluacion.
						this._id_evaluacion = value.id_evaluacion;
					}
					else
					{
						this._id_evaluacion = default(Nullable<int>);
					}
					this.SendPropertyChanged("Idioma_Evaluaciones");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Idioma_Catalogo_Idioma_Persona", Storage="_Idioma_Catalogo", ThisKey="id_idioma", OtherKey="id_idioma", IsForeignKey=true)]
		public Idioma_Catalogo Idioma_Catalogo
		{
			get
			{
				return this._Idioma_Catalogo.Entity;
			}
			set
			{
                Idioma_Catalogo previousValue = this._Idioma_Catalogo.Entity;
				if (((previousValue != value) 
							|| (this._Idioma_Catalogo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Idioma_Catalogo.Entity = null;
						previousValue.Idioma_Persona.Remove(this);
					}
					this._Idioma_Catalogo.Entity = value;
					if ((value != null))
					{
						value.Idioma_Persona.Add(this);
						this._id_idioma = value.id_idioma;
					}
					else
					{
						// Non-nullable keys fall back to 0 on detach, unlike id_evaluacion, which
						// becomes null.
						this._id_idioma = default(int);
					}
					this.SendPropertyChanged("Idioma_Catalogo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Idioma_Persona", Storage="_Persona", ThisKey="id_persona", OtherKey="id_persona", IsForeignKey=true)]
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
						previousValue.Idioma_Persona.Remove(this);
					}
					this._Persona.Entity = value;
					if ((value != null))
					{
						value.Idioma_Persona.Add(this);
						// Example: assigning a Persona whose id_persona is 7 removes this row from
						// the previous Persona's collection and adds it to the new one.
						// _id_persona becomes 7, and a later id_persona = 8 throws, while
						// id_persona = 7 is ignored.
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

		/// <summary>
		/// Does nothing when no handler is attached. It is called before the field changes so that
		/// listeners can still read the old value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object carrying the property name is built per call, unlike the shared empty
		/// one used for PropertyChanging.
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
