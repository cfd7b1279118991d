/*
 * Maps one row of the ElrerioUser.Historia_Reclutador table for LINQ to SQL, with change
 * notification on every property. Each setter does nothing when the value is unchanged; otherwise
 * it raises PropertyChanging, writes the field, then raises PropertyChanged. Two foreign keys,
 * id_reclutador and id_vacante, each pair with an EntityRef to Reclutador or Vacante. Setting the
 * reference rewrites the key and moves this object between the two parents' Historia_Reclutador
 * collections. Writing a key directly is refused once its reference is loaded or assigned. Unlike
 * Historia_Rango_Color, most columns here are NOT NULL and map to non-nullable types.
 */
namespace DORBETRA.Elrerio.Model
{
    #region

    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    #endregion

    /// <summary>
    /// Binds the class to the ElrerioUser.Historia_Reclutador table for LINQ to SQL.
    /// </summary>
    [Table(Name = "ElrerioUser.Historia_Reclutador")]
    public class Historia_Reclutador : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by all instances; PropertyChanging carries an empty name, so listeners cannot
        /// tell which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private int _id_historia_reclutador;

        private int _id_reclutador;

        private int _id_persona;

        private int _id_vacante;

        private DateTime _fecha_inicio;

        private DateTime _fecha_meta;

        private DateTime _inicio_historico;

        private DateTime _fin_historico;

        private int? _recursos_asignados;

        private int? _recursos_contratados;

        private EntityRef<Reclutador> _Reclutador;

        private EntityRef<Vacante> _Vacante;

        /// <summary>
        /// Both references start empty, so id_reclutador and id_vacante can be set freely until a
        /// reference is loaded or assigned.
        /// </summary>
        public Historia_Reclutador()
        {
            _Reclutador = default(EntityRef<Reclutador>);
            _Vacante = default(EntityRef<Vacante>);
        }

        /// <summary>
        /// The database generates this identity key on insert and AutoSync.OnInsert copies it back,
        /// so new objects leave it unset.
        /// </summary>
        [Column(Storage = "_id_historia_reclutador", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int id_historia_reclutador
        {
            get
            {
                return _id_historia_reclutador;
            }
            set
            {
                if (_id_historia_reclutador != value)
                {
                    SendPropertyChanging();
                    _id_historia_reclutador = value;
                    SendPropertyChanged("id_historia_reclutador");
                }
            }
        }

        [Column(Storage = "_id_reclutador", DbType = "Int NOT NULL")]
        public int id_reclutador
        {
            get
            {
                return _id_reclutador;
            }
            set
            {
                if (_id_reclutador != value)
                {
                    // Once Reclutador holds a value, the key can only move through that reference;
                    // a direct write throws ForeignKeyReferenceAlreadyHasValueException.
                    if (_Reclutador.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }

                    SendPropertyChanging();
                    _id_reclutador = value;
                    SendPropertyChanged("id_reclutador");
                }
            }
        }

        /// <summary>
        /// id_persona has no matching association here, so no reference guard applies and any int
        /// is accepted.
        /// </summary>
        [Column(Storage = "_id_persona", DbType = "Int NOT NULL")]
        public int id_persona
        {
            get
            {
                return _id_persona;
            }
            set
            {
                if (_id_persona != value)
                {
                    SendPropertyChanging();
                    _id_persona = value;
                    SendPropertyChanged("id_persona");
                }
            }
        }

        [Column(Storage = "_id_vacante", DbType = "Int NOT NULL")]
        public int id_vacante
        {
            get
            {
                return _id_vacante;
            }
            set
            {
                if (_id_vacante != value)
                {
                    // Same lock as id_reclutador, tied to the Vacante reference.
                    if (_Vacante.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }

                    SendPropertyChanging();
                    _id_vacante = value;
                    SendPropertyChanged("id_vacante");
                }
            }
        }

        [Column(Storage = "_fecha_inicio", DbType = "DateTime NOT NULL")]
        public DateTime fecha_inicio
        {
            get
            {
                return _fecha_inicio;
            }
            set
            {
                if (_fecha_inicio != value)
                {
                    SendPropertyChanging();
                    _fecha_inicio = value;
                    SendPropertyChanged("fecha_inicio");
                }
            }
        }

        [Column(Storage = "_fecha_meta", DbType = "DateTime NOT NULL")]
        public DateTime fecha_meta
        {
            get
            {
                return _fecha_meta;
            }
            set
            {
                if (_fecha_meta != value)
                {
                    SendPropertyChanging();
                    _fecha_meta = value;
                    SendPropertyChanged("fecha_meta");
                }
            }
        }

        [Column(Storage = "_inicio_historico", DbType = "DateTime NOT NULL")]
        public DateTime inicio_historico
        {
            get
            {
                return _inicio_historico;
            }
            set
            {
                if (_inicio_historico != value)
                {
                    SendPropertyChanging();
                    _inicio_historico = value;
                    SendPropertyChanged("inicio_historico");
                }
            }
        }

        [Column(Storage = "_fin_historico", DbType = "DateTime NOT NULL")]
        public DateTime fin_historico
        {
            get
            {
                return _fin_historico;
            }
            set
            {
                if (_fin_historico != value)
                {
                    SendPropertyChanging();
                    _fin_historico = value;
                    SendPropertyChanged("fin_historico");
                }
            }
        }

        /// <summary>
        /// Nullable int, so null and 0 are distinct values, and moving between them raises both
        /// events.
        /// </summary>
        [Column(Storage = "_recursos_asignados", DbType = "Int")]
        public int? recursos_asignados
        {
            get
            {
                return _recursos_asignados;
            }
            set
            {
                if (_recursos_asignados != value)
                {
                    SendPropertyChanging();
                    _recursos_asignados = value;
                    SendPropertyChanged("recursos_asignados");
                }
            }
        }

        [Column(Storage = "_recursos_contratados", DbType = "Int")]
        public int? recursos_contratados
        {
            get
            {
                return _recursos_contratados;
            }
            set
            {
                if (_recursos_contratados != value)
                {
                    SendPropertyChanging();
                    _recursos_contratados = value;
                    SendPropertyChanged("recursos_contratados");
                }
            }
        }

        /// <summary>
        /// Links id_reclutador to the column of the same name on Reclutador.
        /// </summary>
        [Association(Name = "Reclutador_Historia_Reclutador", Storage = "_Reclutador", ThisKey = "id_reclutador", OtherKey = "id_reclutador", IsForeignKey = true)]
        public Reclutador Reclutador
        {
            get
            {
                return _Reclutador.Entity;
            }
            set
            {
                Reclutador previousValue = _Reclutador.Entity;
                // Runs on a real change, or on any assignment while the reference is still unset,
                // so it can mark the reference as assigned even when the value is null.
                if (((previousValue != value) || (_Reclutador.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before Remove so this object no longer points at the old
                        // Reclutador while it leaves that collection.
                        _Reclutador.Entity = null;
                        previousValue.Historia_Reclutador.Remove(this);
                    }

                    _Reclutador.Entity = value;
                    if ((value != null))
                    {
                        value.Historia_Reclutador.Add(this);
                        // Copied into the field, not through the property, because the property's
                        // guard would throw now that the reference is set. Example: a Reclutador
                        // with id_reclutador 12 leaves _id_reclutador as 12.
                        _id_reclutador = value.id_reclutador;
                    }
                    else
                    {
                        // The key is a non-nullable int, so clearing the reference sets it to 0
                        // rather than null.
                        _id_reclutador = default(int);
                    }

                    SendPropertyChanged("Reclutador");
                }
            }
        }

        /// <summary>
        /// Links id_vacante to the column of the same name on Vacante; the setter follows the same
        /// steps as Reclutador.
        /// </summary>
        [Association(Name = "Vacante_Historia_Reclutador", Storage = "_Vacante", ThisKey = "id_vacante", OtherKey = "id_vacante", IsForeignKey = true)]
        public Vacante Vacante
        {
            get
            {
                return _Vacante.Entity;
            }
            set
            {
                Vacante previousValue = _Vacante.Entity;
                if (((previousValue != value) || (_Vacante.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        _Vacante.Entity = null;
                        previousValue.Historia_Reclutador.Remove(this);
                    }

                    _Vacante.Entity = value;
                    if ((value != null))
                    {
                        value.Historia_Reclutador.Add(this);
                        // Keeps the key equal to the new Vacante's id_vacante without going
                        // through the guarded setter.
                        _id_vacante = value.id_vacante;
                    }
                    else
                    {
                        // As with Reclutador, a null reference leaves the key at 0.
                        _id_vacante = default(int);
                    }

                    SendPropertyChanged("Vacante");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before every field write, so listeners can capture the old values; it is skipped
        /// when no handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Called after the write with the changed property's name; for a reference, that is the
        /// reference name only.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
