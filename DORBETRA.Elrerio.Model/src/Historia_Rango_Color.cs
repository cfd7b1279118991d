/*
 * Maps one row of the ElrerioUser.Historia_Rango_Color table to an object for LINQ to SQL, and
 * reports each change through the property-change interfaces. Every scalar setter compares the new
 * value with the old and does nothing if they match. Otherwise it raises PropertyChanging, stores
 * the value, then raises PropertyChanged. Two foreign-key references, to Rango_Color and to
 * Empresa_Nivel_Org, are kept in EntityRef fields. Their setters keep the key columns in step with
 * the referenced object and with that object's Historia_Rango_Color collection. Once a reference
 * is loaded or assigned, its key columns can only change through that reference.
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
    /// The Table attribute binds the class to the ElrerioUser.Historia_Rango_Color table; each
    /// Column-tagged property below is one column and each Association-tagged property is a
    /// relationship.
    /// </summary>
    [Table(Name = "ElrerioUser.Historia_Rango_Color")]
    public class Historia_Rango_Color : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One static instance is shared by every object and every change, so PropertyChanging
        /// never names which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private int _id_historia_rango_color;

        private int? _id_rango_color;

        private int? _id_empresa;

        private int? _id_nivel_organizacional;

        private int? _num_rangos;

        private bool? _bit_tope;

        private bool? _bit_activo;

        private bool? _bit_psicometria;

        private bool? _bit_default;

        private int? _id_persona_crea;

        private DateTime? _fecha_creacion;

        private DateTime _inicio_historico;

        private DateTime _fin_historico;

        /// <summary>
        /// Holds the referenced Rango_Color; this one slot decides whether id_rango_color may still
        /// be set directly.
        /// </summary>
        private EntityRef<Rango_Color> _Rango_Color;

        /// <summary>
        /// A single reference covers the composite key id_empresa plus id_nivel_organizacional, so
        /// both key setters check this same slot.
        /// </summary>
        private EntityRef<Empresa_Nivel_Org> _Empresa_Nivel_Org;

        #region Constructors

        public Historia_Rango_Color()
        {
            // A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false,
            // so the key setters accept values until a reference is loaded or assigned.
            _Rango_Color = default(EntityRef<Rango_Color>);
            _Empresa_Nivel_Org = default(EntityRef<Empresa_Nivel_Org>);
        }

        #endregion

        /// <summary>
        /// The key is an IDENTITY column the database fills in; AutoSync.OnInsert reads the new
        /// value back into this property after an insert, so callers leave it unset on new rows.
        /// </summary>
        [Column(Storage = "_id_historia_rango_color", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int id_historia_rango_color
        {
            get
            {
                return _id_historia_rango_color;
            }
            set
            {
                // Equal values return early, so assigning the current value raises neither event.
                if (_id_historia_rango_color != value)
                {
                    // Raised before the field is written, so a listener such as a LINQ to SQL
                    // DataContext still sees the old value at that moment.
                    SendPropertyChanging();
                    _id_historia_rango_color = value;
                    SendPropertyChanged("id_historia_rango_color");
                }
            }
        }

        [Column(Storage = "_id_rango_color", DbType = "Int")]
        public int? id_rango_color
        {
            get
            {
                return _id_rango_color;
            }
            set
            {
                // Comparison on int? treats null as a value: null to null changes nothing, while
                // null to 5 or 5 to null counts as a change.
                if (_id_rango_color != value)
                {
                    // Once the Rango_Color reference is loaded or assigned, writing the raw key
                    // would leave it out of step with that object, so the setter throws
                    // ForeignKeyReferenceAlreadyHasValueException; change the Rango_Color property
                    // instead.
                    if (_Rango_Color.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }

                    SendPropertyChanging();
                    _id_rango_color = value;
                    SendPropertyChanged("id_rango_color");
                }
            }
        }

        [Column(Storage = "_id_empresa", DbType = "Int")]
        public int? id_empresa
        {
            get
            {
                return _id_empresa;
            }
            set
            {
                if (_id_empresa != value)
                {
                    // Guarded by the Empresa_Nivel_Org reference because id_empresa is half of
                    // that composite key.
                    if (_Empresa_Nivel_Org.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }

                    SendPropertyChanging();
                    _id_empresa = value;
                    SendPropertyChanged("id_empresa");
                }
            }
        }

        [Column(Storage = "_id_nivel_organizacional", DbType = "Int")]
        public int? id_nivel_organizacional
        {
            get
            {
                return _id_nivel_organizacional;
            }
            set
            {
                if (_id_nivel_organizacional != value)
                {
                    // Same guard as id_empresa: either half of the composite key is locked once
                    // Empresa_Nivel_Org is loaded or assigned.
                    if (_Empresa_Nivel_Org.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }

                    SendPropertyChanging();
                    _id_nivel_organizacional = value;
                    SendPropertyChanged("id_nivel_organizacional");
                }
            }
        }

        [Column(Storage = "_num_rangos", DbType = "Int")]
        public int? num_rangos
        {
            get
            {
                return _num_rangos;
            }
            set
            {
                if (_num_rangos != value)
                {
                    SendPropertyChanging();
                    _num_rangos = value;
                    SendPropertyChanged("num_rangos");
                }
            }
        }

        [Column(Storage = "_bit_tope", DbType = "Bit")]
        public bool? bit_tope
        {
            get
            {
                return _bit_tope;
            }
            set
            {
                if (_bit_tope != value)
                {
                    SendPropertyChanging();
                    _bit_tope = value;
                    SendPropertyChanged("bit_tope");
                }
            }
        }

        [Column(Storage = "_bit_activo", DbType = "Bit")]
        public bool? bit_activo
        {
            get
            {
                return _bit_activo;
            }
            set
            {
                if (_bit_activo != value)
                {
                    SendPropertyChanging();
                    _bit_activo = value;
                    SendPropertyChanged("bit_activo");
                }
            }
        }

        [Column(Storage = "_bit_psicometria", DbType = "Bit")]
        public bool? bit_psicometria
        {
            get
            {
                return _bit_psicometria;
            }
            set
            {
                if (_bit_psicometria != value)
                {
                    SendPropertyChanging();
                    _bit_psicometria = value;
                    SendPropertyChanged("bit_psicometria");
                }
            }
        }

        [Column(Storage = "_bit_default", DbType = "Bit")]
        public bool? bit_default
        {
            get
            {
                return _bit_default;
            }
            set
            {
                if (_bit_default != value)
                {
                    SendPropertyChanging();
                    _bit_default = value;
                    SendPropertyChanged("bit_default");
                }
            }
        }

        [Column(Storage = "_id_persona_crea", DbType = "Int")]
        public int? id_persona_crea
        {
            get
            {
                return _id_persona_crea;
            }
            set
            {
                if (_id_persona_crea != value)
                {
                    SendPropertyChanging();
                    _id_persona_crea = value;
                    SendPropertyChanged("id_persona_crea");
                }
            }
        }

        [Column(Storage = "_fecha_creacion", DbType = "DateTime")]
        public DateTime? fecha_creacion
        {
            get
            {
                return _fecha_creacion;
            }
            set
            {
                if (_fecha_creacion != value)
                {
                    SendPropertyChanging();
                    _fecha_creacion = value;
                    SendPropertyChanged("fecha_creacion");
                }
            }
        }

        /// <summary>
        /// DateTime here is not nullable, so an object that never sets it holds default(DateTime)
        /// rather than null.
        /// </summary>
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
        /// ThisKey and OtherKey pair id_rango_color on both sides, so the reference and the
        /// id_rango_color column describe the same link.
        /// </summary>
        [Association(Name = "Rango_Color_Historia_Rango_Color", Storage = "_Rango_Color", ThisKey = "id_rango_color", OtherKey = "id_rango_color", IsForeignKey = true)]
        public Rango_Color Rango_Color
        {
            get
            {
                return _Rango_Color.Entity;
            }
            set
            {
                Rango_Color previousValue = _Rango_Color.Entity;
                // The second test lets the setter run even when the value equals the current one,
                // as long as nothing has been loaded or assigned yet; for example, assigning null
                // on a fresh object still marks the reference as assigned.
                if (((previousValue != value) || (_Rango_Color.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The slot is cleared before Remove is called, so during that call this
                        // object no longer points at previousValue.
                        _Rango_Color.Entity = null;
                        previousValue.Historia_Rango_Color.Remove(this);
                    }

                    // Stored before Add is called, so the new parent already sees this object
                    // pointing at it when its collection is updated.
                    _Rango_Color.Entity = value;
                    if ((value != null))
                    {
                        value.Historia_Rango_Color.Add(this);
                        // The key field is written directly rather than through id_rango_color,
                        // which skips that setter's guard; the guard would throw here because the
                        // reference now has a value. Example: a Rango_Color whose id_rango_color
                        // is 4 leaves _id_rango_color as 4.
                        _id_rango_color = value.id_rango_color;
                    }
                    else
                    {
                        // Clearing the reference sets the key to null, so the row no longer points
                        // at any Rango_Color.
                        _id_rango_color = default(int?);
                    }

                    // Only the reference name is announced; the key field changed along with it
                    // raises no event of its own.
                    SendPropertyChanged("Rango_Color");
                }
            }
        }

        /// <summary>
        /// The composite key maps id_empresa and id_nivel_organizacional in order onto the same two
        /// columns of Empresa_Nivel_Org.
        /// </summary>
        [Association(Name = "Empresa_Nivel_Org_Historia_Rango_Color", Storage = "_Empresa_Nivel_Org", ThisKey = "id_empresa,id_nivel_organizacional", OtherKey = "id_empresa,id_nivel_organizacional", IsForeignKey = true)]
        public Empresa_Nivel_Org Empresa_Nivel_Org
        {
            get
            {
                return _Empresa_Nivel_Org.Entity;
            }
            set
            {
                Empresa_Nivel_Org previousValue = _Empresa_Nivel_Org.Entity;
                // Same rule as Rango_Color: the body runs on a real change or while the reference
                // is still unset.
                if (((previousValue != value) || (_Empresa_Nivel_Org.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        _Empresa_Nivel_Org.Entity = null;
                        previousValue.Historia_Rango_Color.Remove(this);
                    }

                    _Empresa_Nivel_Org.Entity = value;
                    if ((value != null))
                    {
                        value.Historia_Rango_Color.Add(this);
                        // Both key halves are copied straight into their fields, so both stay in
                        // step with the new reference and neither guarded setter runs.
                        _id_empresa = value.id_empresa;
                        _id_nivel_organizacional = value.id_nivel_organizacional;
                    }
                    else
                    {
                        // With no reference, both key halves become null together.
                        _id_empresa = default(int?);
                        _id_nivel_organizacional = default(int?);
                    }

                    SendPropertyChanged("Empresa_Nivel_Org");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by every setter just before a write; nothing happens when no handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds fresh event args carrying the property name, unlike the changing event, which
        /// shares one empty instance.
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
