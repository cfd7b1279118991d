/*
 * Maps one row of the ElrerioUser.Historia_Reclutador_Plazas table for LINQ to SQL, with the same
 * change-notification pattern as the other entity classes. Each setter skips unchanged values,
 * then raises PropertyChanging, writes the field and raises PropertyChanged. Only id_reclutador is
 * tied to an association, through an EntityRef to Reclutador. That reference's setter rewrites the
 * key and moves this object between Reclutador objects' Historia_Reclutador_Plazas collections.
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
    /// Binds the class to the ElrerioUser.Historia_Reclutador_Plazas table.
    /// </summary>
    [Table(Name = "ElrerioUser.Historia_Reclutador_Plazas")]
    public class Historia_Reclutador_Plazas : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private int _id_historia_reclutador;

        private int _id_reclutador;

        private int _id_plaza;

        private int? _id_candidato;

        private DateTime _inicio_historico;

        private DateTime _fin_historico;

        /// <summary>
        /// Once loaded or assigned, this reference locks id_reclutador against direct writes.
        /// </summary>
        private EntityRef<Reclutador> _Reclutador;

        #region Constructors

        public Historia_Reclutador_Plazas()
        {
            _Reclutador = default(EntityRef<Reclutador>);
        }

        #endregion

        /// <summary>
        /// The database assigns this identity key on insert; AutoSync.OnInsert copies it back into
        /// the object.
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
                    // Throws ForeignKeyReferenceAlreadyHasValueException if Reclutador is already
                    // loaded or assigned; change the key by assigning a different Reclutador
                    // instead.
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
        /// id_plaza and id_candidato have no association in this class, so their setters have no
        /// reference guard.
        /// </summary>
        [Column(Storage = "_id_plaza", DbType = "Int NOT NULL")]
        public int id_plaza
        {
            get
            {
                return _id_plaza;
            }
            set
            {
                if (_id_plaza != value)
                {
                    SendPropertyChanging();
                    _id_plaza = value;
                    SendPropertyChanged("id_plaza");
                }
            }
        }

        [Column(Storage = "_id_candidato", DbType = "Int")]
        public int? id_candidato
        {
            get
            {
                return _id_candidato;
            }
            set
            {
                if (_id_candidato != value)
                {
                    SendPropertyChanging();
                    _id_candidato = value;
                    SendPropertyChanged("id_candidato");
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
        /// Links id_reclutador to the same-named column on Reclutador; the parent keeps these rows
        /// in its Historia_Reclutador_Plazas collection.
        /// </summary>
        [Association(Name = "Reclutador_Historia_Reclutador_Plazas", Storage = "_Reclutador", ThisKey = "id_reclutador", OtherKey = "id_reclutador", IsForeignKey = true)]
        public Reclutador Reclutador
        {
            get
            {
                return _Reclutador.Entity;
            }
            set
            {
                Reclutador previousValue = _Reclutador.Entity;
                // Also runs when the value is unchanged but the reference is still unset, so the
                // first assignment, even of null, marks it as assigned.
                if (((previousValue != value) || (_Reclutador.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The slot is cleared before Remove so this object no longer points at the
                        // old parent during that call.
                        _Reclutador.Entity = null;
                        previousValue.Historia_Reclutador_Plazas.Remove(this);
                    }

                    _Reclutador.Entity = value;
                    if ((value != null))
                    {
                        value.Historia_Reclutador_Plazas.Add(this);
                        // Written to the field directly because the id_reclutador setter would
                        // throw now that the reference holds a value.
                        _id_reclutador = value.id_reclutador;
                    }
                    else
                    {
                        // Non-nullable key, so a null reference leaves it at 0.
                        _id_reclutador = default(int);
                    }

                    SendPropertyChanged("Reclutador");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shares one empty-named args instance across all changes; the event is skipped when no
        /// handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
