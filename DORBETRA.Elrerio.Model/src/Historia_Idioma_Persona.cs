/*
 * Maps each row of the ElrerioUser.Historia_Idioma_Persona table to an object that LINQ to SQL can
 * load, track and save. Each object is linked to an Idioma_Catalogo, a Persona and, optionally, an
 * Idioma_Evaluaciones. Column setters raise PropertyChanging before writing and PropertyChanged
 * after, and the foreign-key setters refuse to run once their association is loaded or assigned.
 * Association setters write the key fields directly and add or remove this object from the related
 * object's Historia_Idioma_Persona collection, so both sides agree. Apart from the identity key,
 * id_idioma and id_persona, every column is nullable, and detaching the evaluation stores null
 * rather than 0.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
    
    [Table(Name="ElrerioUser.Historia_Idioma_Persona")]
	public partial class Historia_Idioma_Persona : INotifyPropertyChanging, INotifyPropertyChanged
	{
        #region [variables privadas]
            #region [columnas de BD]
			/// <summary>
			/// Identity primary key, 0 on a new object until an insert; AutoSync.OnInsert then
			/// copies the generated value back.
			/// </summary>
			private int _id_historia_idioma_persona;
			private int _id_idioma;
			private int _id_persona;
			/// <summary>
			/// Nullable foreign key: a row may exist with no Idioma_Evaluaciones link, stored as
			/// NULL.
			/// </summary>
			private System.Nullable<int> _id_evaluacion;
            /// <summary>
            /// Plain nullable columns with no association; null is written as NULL to the Int or
            /// Bit column.
            /// </summary>
            private System.Nullable<int> _puntaje;
            private System.Nullable<bool> _EsPorcentaje;
            private System.Nullable<bool> _EsNativo;
			/// <summary>
			/// Nullable, so a new object holds null here rather than DateTime.MinValue, and inserts
			/// NULL if never set.
			/// </summary>
			private System.Nullable<System.DateTime> _inicio_historico;
			private System.Nullable<System.DateTime> _fin_historico;
			#region Extensibility Method Definitions
			/// <summary>
			/// Hooks that another part of this partial class may implement; a call to one without
			/// an implementing body is removed.
			/// </summary>
			partial void OnCreated();
			partial void Onid_historia_idioma_personaChanging(int value);
			partial void Onid_historia_idioma_personaChanged();
			partial void Onid_idiomaChanging(int value);
			partial void Onid_idiomaChanged();
			partial void Onid_personaChanging(int value);
			partial void Onid_personaChanged();
			partial void Onid_evaluacionChanging(System.Nullable<int> value);
			partial void Onid_evaluacionChanged();
			partial void Oninicio_historicoChanging(System.Nullable<System.DateTime> value);
			partial void Oninicio_historicoChanged();
			partial void Onfin_historicoChanging(System.Nullable<System.DateTime> value);
			partial void Onfin_historicoChanged();
			/// <summary>
			/// These three take the incoming value and serve the puntaje, EsPorcentaje and EsNativo
			/// setters in place of a Changing/Changed pair.
			/// </summary>
			partial void Onpuntaje_Valor_Agregado(System.Nullable<int> value);
			partial void OnEsPorcentaje_Valor_Agregado(System.Nullable<bool> value);
			partial void OnEsNativo_Valor_Agregado(System.Nullable<bool> value);
			#endregion
                #endregion

            #region [vínculos]
            /// <summary>
            /// Each EntityRef holds the related object once loaded or assigned; the key setters
            /// check its HasLoadedOrAssignedValue.
            /// </summary>
            private EntityRef<Idioma_Evaluaciones> _Idioma_Evaluaciones;
			private EntityRef<Idioma_Catalogo> _Idioma_Catalogo;
			private EntityRef<Persona> _Persona;
                #endregion

            /// <summary>
            /// Shared empty-name arguments, reused for every PropertyChanging event.
            /// </summary>
            private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion
		
		public Historia_Idioma_Persona()
		{
			// Default references start with nothing loaded or assigned, so key setters run freely
			// until an association is set. OnCreated comes last so its hook sees the references
			// initialised.
			this._Idioma_Evaluaciones = default(EntityRef<Idioma_Evaluaciones>);
			this._Idioma_Catalogo = default(EntityRef<Idioma_Catalogo>);
			this._Persona = default(EntityRef<Persona>);
			OnCreated();
		}

        #region [columnas de BD]

            [Column(Storage="_id_historia_idioma_persona", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
			public int id_historia_idioma_persona
			{
				get
				{
					return this._id_historia_idioma_persona;
				}
				set
				{
					// Equal values return early, so re-assigning the same value raises no hooks or
					// events.
					if ((this._id_historia_idioma_persona != value))
					{
						this.Onid_historia_idioma_personaChanging(value);
						this.SendPropertyChanging();
						this._id_historia_idioma_persona = value;
						this.SendPropertyChanged("id_historia_idioma_persona");
						this.Onid_historia_idioma_personaChanged();
					}
				}
			}
			
			[Column(Storage="_id_idioma", DbType="Int NOT NULL")]
			public int id_idioma
			{
				get
				{
					return this._id_idioma;
				}
				set
				{
					if ((this._id_idioma != value))
					{
						// Example: with Idioma_Catalogo loaded and holding id_idioma 3, assigning
						// 3 here is filtered out by the equality check above, while assigning 4
						// throws ForeignKeyReferenceAlreadyHasValueException; change the
						// association instead.
						if (this._Idioma_Catalogo.HasLoadedOrAssignedValue)
						{
							throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
						}
						this.Onid_idiomaChanging(value);
						this.SendPropertyChanging();
						this._id_idioma = value;
						this.SendPropertyChanged("id_idioma");
						this.Onid_idiomaChanged();
					}
				}
			}
			
			[Column(Storage="_id_persona", DbType="Int NOT NULL")]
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
						// Same guard, tied to the Persona reference.
						if (this._Persona.HasLoadedOrAssignedValue)
						{
							throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
						}
						this.Onid_personaChanging(value);
						this.SendPropertyChanging();
						this._id_persona = value;
						this.SendPropertyChanged("id_persona");
						this.Onid_personaChanged();
					}
				}
			}
			
			[Column(Storage="_id_evaluacion", DbType="Int")]
			public System.Nullable<int> id_evaluacion
			{
				get
				{
					return this._id_evaluacion;
				}
				set
				{
					// Lifted comparison on nullable ints: null against null is equal and returns
					// early, while null against 5 is not equal and proceeds.
					if ((this._id_evaluacion != value))
					{
						// The guard applies to null as well: clearing the key while the evaluation
						// reference holds a value throws, so set Idioma_Evaluaciones to null
						// instead.
						if (this._Idioma_Evaluaciones.HasLoadedOrAssignedValue)
						{
							throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
						}
						this.Onid_evaluacionChanging(value);
						this.SendPropertyChanging();
						this._id_evaluacion = value;
						this.SendPropertyChanged("id_evaluacion");
						this.Onid_evaluacionChanged();
					}
				}
			}
			
            [Column(Storage="_puntaje", DbType="Int")]
            public System.Nullable<int> puntaje
            {
                get
                {
                    return this._puntaje;
                }
                set
                {
                    // No foreign-key guard here, since puntaje has no association.
                    if ((this._puntaje != value))
                    {
                        this.Onpuntaje_Valor_Agregado(value);
                        this.SendPropertyChanging();
                        this._puntaje = value;
                        this.SendPropertyChanged("puntaje");
                        this.Onpuntaje_Valor_Agregado(value);
                    }
                }
            }

            [Column(Storage="_EsPorcentaje", DbType="Bit")]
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
                        this.OnEsPorcentaje_Valor_Agregado(value);
                        this.SendPropertyChanging();
                        this._EsPorcentaje = value;
                        this.SendPropertyChanged("EsPorcentaje");
                        this.OnEsPorcentaje_Valor_Agregado(value);
                    }
                }
            }

            [Column(Storage = "_EsNativo", DbType = "Bit")]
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
                        this.OnEsNativo_Valor_Agregado(value);
                        this.SendPropertyChanging();
                        this._EsNativo = value;
                        this.SendPropertyChanged("EsNativo");
                        this.OnEsNativo_Valor_Agregado(value);
                    }
                }
            }

			[Column(Storage="_inicio_historico", DbType="DateTime")]
			public System.Nullable<System.DateTime> inicio_historico
			{
				get
				{
					return this._inicio_historico;
				}
				set
				{
					// Nullable comparison, so assigning null over null returns early.
					if ((this._inicio_historico != value))
					{
						this.Oninicio_historicoChanging(value);
						this.SendPropertyChanging();
						this._inicio_historico = value;
						this.SendPropertyChanged("inicio_historico");
						this.Oninicio_historicoChanged();
					}
				}
			}
			
			[Column(Storage="_fin_historico", DbType="DateTime")]
			public System.Nullable<System.DateTime> fin_historico
			{
				get
				{
					return this._fin_historico;
				}
				set
				{
					if ((this._fin_historico != value))
					{
						this.Onfin_historicoChanging(value);
						this.SendPropertyChanging();
						this._fin_historico = value;
						this.SendPropertyChanged("fin_historico");
						this.Onfin_historicoChanged();
					}
				}
			}

        #endregion

        #region [vínculos]
        
        /// <summary>
        /// ThisKey id_evaluacion is nullable, which makes this association optional; a row with a
        /// null key points at no evaluation.
        /// </summary>
        [Association(Name="Idioma_Evaluaciones_Historia_Idioma_Persona", Storage="_Idioma_Evaluaciones", ThisKey="id_evaluacion", OtherKey="id_evaluacion", IsForeignKey=true)]
			public Idioma_Evaluaciones Idioma_Evaluaciones
			{
				get
				{
					return this._Idioma_Evaluaciones.Entity;
				}
				set
				{
					Idioma_Evaluaciones previousValue = this._Idioma_Evaluaciones.Entity;
					// Also runs when the reference was never loaded or assigned, so a first
					// assignment of null marks it as assigned and clears the key.
					if (((previousValue != value) 
								|| (this._Idioma_Evaluaciones.HasLoadedOrAssignedValue == false)))
					{
						this.SendPropertyChanging();
						if ((previousValue != null))
						{
							// Clearing the reference before removing this object from the old
							// collection means a removal that re-enters this setter finds no
							// previous value.
							this._Idioma_Evaluaciones.Entity = null;
							previousValue.Historia_Idioma_Persona.Remove(this);
						}
						this._Idioma_Evaluaciones.Entity = value;
						if ((value != null))
						{
							value.Historia_Idioma_Persona.Add(this);
							// Written to the backing field, bypassing the id_evaluacion guard that
							// would now throw.
							this._id_evaluacion = value.id_evaluacion;
						}
						else
						{
							// default(Nullable<int>) is null, so detaching stores NULL; the int
							// keys below fall to 0 instead.
							this._id_evaluacion = default(Nullable<int>);
						}
						this.SendPropertyChanged("Idioma_Evaluaciones");
					}
				}
			}
			
			[Association(Name="Idioma_Catalogo_Historia_Idioma_Persona", Storage="_Idioma_Catalogo", ThisKey="id_idioma", OtherKey="id_idioma", IsForeignKey=true)]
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
							previousValue.Historia_Idioma_Persona.Remove(this);
						}
						this._Idioma_Catalogo.Entity = value;
						if ((value != null))
						{
							value.Historia_Idioma_Persona.Add(this);
							// Copies the Idioma_Catalogo object's id_idioma straight into the key
							// field, bypassing the guarded setter.
							this._id_idioma = value.id_idioma;
						}
						else
						{
							this._id_idioma = default(int);
						}
						// Only the association is announced; id_idioma changes without an event of
						// its own.
						this.SendPropertyChanged("Idioma_Catalogo");
					}
				}
			}
			
			[Association(Name="Persona_Historia_Idioma_Persona", Storage="_Persona", ThisKey="id_persona", OtherKey="id_persona", IsForeignKey=true)]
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
							previousValue.Historia_Idioma_Persona.Remove(this);
						}
						this._Persona.Entity = value;
						if ((value != null))
						{
							value.Historia_Idioma_Persona.Add(this);
							this._id_persona = value.id_persona;
						}
						else
						{
							// Detaching writes 0 to the NOT NULL key rather than null.
							this._id_persona = default(int);
						}
						this.SendPropertyChanged("Persona");
					}
				}
			}
        #endregion

        #region [notificación de cambios]
			public event PropertyChangingEventHandler PropertyChanging;

			public event PropertyChangedEventHandler PropertyChanged;

			protected virtual void SendPropertyChanging()
			{
				if ((this.PropertyChanging != null))
				{
					// Always the shared empty-name arguments, so listeners are not told which
					// property is about to change.
					this.PropertyChanging(this, emptyChangingEventArgs);
				}
			}

			protected virtual void SendPropertyChanged(String propertyName)
			{
				if ((this.PropertyChanged != null))
				{
					// New arguments on each call, naming the property or association just written.
					this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
				}
			}
        #endregion
    }
}
