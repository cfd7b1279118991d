/*
 * Maps each row of the ElrerioUser.Historia_Entrevistador table to an object that LINQ to SQL can
 * load, track and save. Six column properties hold the row's values, and three association
 * properties hold the related Entrevistador, Vacante and Persona. Every setter raises
 * PropertyChanging before writing its field and PropertyChanged after, so a change tracker can
 * capture the old state before it is lost. The three foreign-key columns share backing fields with
 * their associations: an association setter writes the key field directly, while a key setter
 * refuses to run once its association is loaded or assigned. Association setters also add or
 * remove this object from the related object's Historia_Entrevistador collection, so both sides
 * stay consistent.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
    [Table(Name = "ElrerioUser.Historia_Entrevistador")]
    public partial class Historia_Entrevistador : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region [variables privadas]
            #region [de las columnas de BD]
            /// <summary>
            /// Identity primary key. It stays 0 on a new object until an insert, after which
            /// AutoSync.OnInsert copies the database-generated value back here.
            /// </summary>
            private int _id_historia_entrevistador;
            /// <summary>
            /// Foreign-key values for the three associations. Each is written either by its own
            /// setter or, bypassing that setter, by the matching association setter below.
            /// </summary>
            private int _id_entrevistador;
            private int _id_persona;
            private int _id_vacante;
            /// <summary>
            /// Both dates are NOT NULL, so a new object holds DateTime.MinValue in each until set,
            /// which is outside the range a SQL Server datetime column accepts.
            /// </summary>
            private DateTime _inicio_historico;
            private DateTime _fin_historico;
            #region Extensibility Method Definitions
            /// <summary>
            /// Hooks that another part of this partial class may implement; a call to a partial
            /// method with no implementing body is removed, so unimplemented hooks cost nothing.
            /// Changing hooks receive the new value before the field is written, and Changed hooks
            /// run after both events.
            /// </summary>
            partial void OnCreated();
            partial void Onid_historia_entrevistadorChanging(int value);
            partial void Onid_historia_entrevistadorChanged();
            partial void Onid_entrevistadorChanging(int value);
            partial void Onid_entrevistadorChanged();
            partial void Onid_personaChanging(int value);
            partial void Onid_personaChanged();
            partial void Onid_vacanteChanging(int value);
            partial void Onid_vacanteChanged();
            partial void Oninicio_historicoChanging(DateTime value);
            partial void Oninicio_historicoChanged();
            partial void Onfin_historicoChanging(DateTime value);
            partial void Onfin_historicoChanged();
            #endregion
            #endregion

            #region [de los vínculos]
            /// <summary>
            /// Each EntityRef holds the related object once it is loaded or assigned; its
            /// HasLoadedOrAssignedValue flag is what the key setters check.
            /// </summary>
            private EntityRef<Entrevistador> _Entrevistador;
            private EntityRef<Vacante> _Vacante;
            private EntityRef<Persona> _Persona;
            #endregion

            /// <summary>
            /// One shared instance with an empty property name, reused for every PropertyChanging
            /// event so that no change allocates new arguments; the empty name means no specific
            /// property is named.
            /// </summary>
            private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion

        public Historia_Entrevistador()
        {
            // A default EntityRef has nothing loaded or assigned, so the key setters can run
            // freely until an association is set or loaded.
            _Entrevistador = default(EntityRef<Entrevistador>);
            _Vacante = default(EntityRef<Vacante>);
            _Persona = default(EntityRef<Persona>);
            // Called last, so an implementation of the hook sees the references already
            // initialised.
            OnCreated();
        }

        #region [columnas]
        [Column(Storage = "_id_historia_entrevistador", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int id_historia_entrevistador
        {
            get
            {
                return this._id_historia_entrevistador;
            }
            set
            {
                // Assigning the current value does nothing: no hooks, no events, and so no
                // recorded change.
                if ((this._id_historia_entrevistador != value))
                {
                    this.Onid_historia_entrevistadorChanging(value);
                    // Raised before the field changes so a listener can still read the old value;
                    // swapping this with the assignment would hand it the new one.
                    this.SendPropertyChanging();
                    this._id_historia_entrevistador = value;
                    this.SendPropertyChanged("id_historia_entrevistador");
                    this.Onid_historia_entrevistadorChanged();
                }
            }
        }

        [Column(Storage = "_id_entrevistador", DbType = "Int NOT NULL")]
        public int id_entrevistador
        {
            get
            {
                return this._id_entrevistador;
            }
            set
            {
                if ((this._id_entrevistador != value))
                {
                    // Once the Entrevistador reference is loaded or assigned, the raw key may not
                    // diverge from it. Example: after Entrevistador is set to an object whose
                    // id_entrevistador is 7, assigning 7 here is filtered out by the equality
                    // check and does nothing, while assigning 8 throws
                    // ForeignKeyReferenceAlreadyHasValueException; change the association instead.
                    if (this._Entrevistador.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.Onid_entrevistadorChanging(value);
                    this.SendPropertyChanging();
                    this._id_entrevistador = value;
                    this.SendPropertyChanged("id_entrevistador");
                    this.Onid_entrevistadorChanged();
                }
            }
        }

        [Column(Storage = "_id_persona", DbType = "Int NOT NULL")]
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
                    // Same guard as id_entrevistador, tied to the Persona reference.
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

        [Column(Storage = "_id_vacante", DbType = "Int NOT NULL")]
        public int id_vacante
        {
            get
            {
                return this._id_vacante;
            }
            set
            {
                if ((this._id_vacante != value))
                {
                    // Same guard, tied to the Vacante reference.
                    if (this._Vacante.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.Onid_vacanteChanging(value);
                    this.SendPropertyChanging();
                    this._id_vacante = value;
                    this.SendPropertyChanged("id_vacante");
                    this.Onid_vacanteChanged();
                }
            }
        }

        [Column(Storage = "_inicio_historico", DbType = "DateTime NOT NULL")]
        public DateTime inicio_historico
        {
            get
            {
                return this._inicio_historico;
            }
            set
            {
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

        [Column(Storage = "_fin_historico", DbType = "DateTime NOT NULL")]
        public DateTime fin_historico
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
        /// ThisKey and OtherKey pair this object's id_entrevistador with the Entrevistador's
        /// id_entrevistador; IsForeignKey marks this side as the one holding the key.
        /// </summary>
        [Association(Name = "Entrevistador_Historia_Entrevistador", Storage = "_Entrevistador", ThisKey = "id_entrevistador", OtherKey = "id_entrevistador", IsForeignKey = true)]
        public Entrevistador Entrevistador
        {
            get
            {
                return ((Entrevistador)(this._Entrevistador.Entity));
            }
            set
            {
                Entrevistador previousValue = this._Entrevistador.Entity;
                // Runs when the object differs or when the reference has never been loaded or
                // assigned. Even a first assignment of null, or of the same object, goes through
                // and marks the reference as assigned.
                if (((previousValue != value)
                                || (this._Entrevistador.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this object is removed from the old
                        // Entrevistador's collection, so if that removal re-enters this setter it
                        // finds no previous value to detach again.
                        this._Entrevistador.Entity = null;
                        previousValue.Historia_Entrevistador.Remove(this);
                    }
                    this._Entrevistador.Entity = value;
                    if ((value != null))
                    {
                        value.Historia_Entrevistador.Add(this);
                        // Writes the backing field rather than the id_entrevistador property,
                        // whose guard would throw now that the reference holds a value.
                        this._id_entrevistador = value.id_entrevistador;
                    }
                    else
                    {
                        // Detaching writes 0 to the key field rather than keeping the old key.
                        this._id_entrevistador = default(int);
                    }
                    // Only the association name is announced; id_entrevistador changes in the same
                    // step without an event of its own.
                    this.SendPropertyChanged("Entrevistador");
                }
            }
        }

        [Association(Name = "Vacante_Historia_Entrevistador", Storage = "_Vacante", ThisKey = "id_vacante", OtherKey = "id_vacante", IsForeignKey = true)]
        public Vacante Vacante
        {
            get
            {
                return ((Vacante)(this._Vacante.Entity));
            }
            set
            {
                Vacante previousValue = this._Vacante.Entity;
                if (((previousValue != value)
                                || (this._Vacante.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Vacante.Entity = null;
                        previousValue.Historia_Entrevistador.Remove(this);
                    }
                    this._Vacante.Entity = value;
                    if ((value != null))
                    {
                        value.Historia_Entrevistador.Add(this);
                        this._id_vacante = value.id_vacante;
                    }
                    else
                    {
                        this._id_vacante = default(int);
                    }
                    this.SendPropertyChanged("Vacante");
                }
            }
        }

        [Association(Name = "Persona_Historia_Entrevistador", Storage = "_Persona", ThisKey = "id_persona", OtherKey = "id_persona", IsForeignKey = true)]
        public Persona Persona
        {
            get
            {
                return ((Persona)(this._Persona.Entity));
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
                        previousValue.Historia_Entrevistador.Remove(this);
                    }
                    this._Persona.Entity = value;
                    if ((value != null))
                    {
                        value.Historia_Entrevistador.Add(this);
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
        #endregion

        #region [notificación de cambios]
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a derived class can change how notification is sent; with no subscribers
        /// nothing is raised.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Always passes the shared empty-name arguments, so listeners learn that an update
                // is coming but not which property.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Creates new arguments on each call, carrying the name of the property or
                // association just written.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
