/*
 * Defines LINQ to SQL entity classes for three tables: percentile ranges, recruiters and
 * recruiter-to-position rows. Every mapped property setter does nothing when the value is
 * unchanged. Otherwise it raises PropertyChanging, stores the field and then raises
 * PropertyChanged with the property name, which lets a DataContext track edits. Foreign-key scalar
 * setters throw once their matching reference has been loaded or assigned, so relationships should
 * be changed through the reference properties. Those setters keep both sides in step: they leave
 * the old parent's collection, join the new parent's collection and copy its key. Reclutador's
 * child collections call back into the children to set their Reclutador reference.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Model
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    /// <summary>
    /// Maps one row of the Rangos_percentil table: a percentile band tied to a required Prueba and,
    /// optionally, to a Texto and a Var_Psicometricas through nullable keys.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Rangos_percentil")]
    public class Rangos_percentil : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        private int _id_rangos_percentil;
        
        private int _id_prueba;
        
        private int _percentil_inf;
        
        /// <summary>
        /// Nullable, so a band may have no upper bound stored. The setter's lifted != treats null
        /// and null as equal, and null and a number as different.
        /// </summary>
        private System.Nullable<int> _percentil_sup;
        
        private System.Nullable<int> _rango;
        
        private System.Nullable<long> _id_texto;
        
        private System.Nullable<long> _id_texto_codigo;
        
        private System.Nullable<int> _id_var_psicometrica;
        
        private System.Nullable<int> _id_baremo;
        
        /// <summary>
        /// Each EntityRef holds the related object for one foreign key. Its
        /// HasLoadedOrAssignedValue flag drives both the key-setter guards and the reference-setter
        /// guards below.
        /// </summary>
        private EntityRef<Texto> _Texto;
        
        private EntityRef<Var_Psicometricas> _Var_Psicometricas;
        
        private EntityRef<Prueba> _Prueba;

        /// <summary>
        /// default(EntityRef&lt;T&gt;) starts each reference with nothing loaded or assigned. That
        /// lets the first call to a reference setter run even when it passes null.
        /// </summary>
        public Rangos_percentil()
        {
            this._Texto = default(EntityRef<Texto>);
            this._Var_Psicometricas = default(EntityRef<Var_Psicometricas>);
            this._Prueba = default(EntityRef<Prueba>);
        }

        /// <summary>
        /// Identity primary key that the database generates. AutoSync.OnInsert reads the new value
        /// back into this property after an insert, so any value set beforehand does not reach the
        /// table.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_rangos_percentil", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int id_rangos_percentil
        {
            get
            {
                return this._id_rangos_percentil;
            }
            set
            {
                // The equality check keeps redundant assignments from raising change events or
                // marking the row dirty.
                if ((this._id_rangos_percentil != value))
                {
                    this.SendPropertyChanging();
                    this._id_rangos_percentil = value;
                    this.SendPropertyChanged("id_rangos_percentil");
                }
            }
        }
        
        /// <summary>
        /// Required key of the owning Prueba. Its setter is tied to the _Prueba reference by the
        /// check below.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_prueba", DbType="Int NOT NULL")]
        public int id_prueba
        {
            get
            {
                return this._id_prueba;
            }
            set
            {
                if ((this._id_prueba != value))
                {
                    // Once a Prueba object is loaded or assigned, the raw key cannot change. For
                    // example, if Prueba was set to a row whose id_prueba is 7, then setting
                    // id_prueba = 9 throws ForeignKeyReferenceAlreadyHasValueException instead of
                    // leaving the key and the object disagreeing.
                    if (this._Prueba.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_prueba = value;
                    this.SendPropertyChanged("id_prueba");
                }
            }
        }
        
        /// <summary>
        /// Non-nullable lower bound of the band. An unset value stays 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_percentil_inf", DbType="Int NOT NULL")]
        public int percentil_inf
        {
            get
            {
                return this._percentil_inf;
            }
            set
            {
                if ((this._percentil_inf != value))
                {
                    this.SendPropertyChanging();
                    this._percentil_inf = value;
                    this.SendPropertyChanged("percentil_inf");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_percentil_sup", DbType="Int")]
        public System.Nullable<int> percentil_sup
        {
            get
            {
                return this._percentil_sup;
            }
            set
            {
                if ((this._percentil_sup != value))
                {
                    this.SendPropertyChanging();
                    this._percentil_sup = value;
                    this.SendPropertyChanged("percentil_sup");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango", DbType="Int")]
        public System.Nullable<int> rango
        {
            get
            {
                return this._rango;
            }
            set
            {
                if ((this._rango != value))
                {
                    this.SendPropertyChanging();
                    this._rango = value;
                    this.SendPropertyChanged("rango");
                }
            }
        }
        
        /// <summary>
        /// Nullable key that links the band to a Texto. It is guarded the same way as id_prueba,
        /// against its _Texto reference.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto", DbType="BigInt")]
        public System.Nullable<long> id_texto
        {
            get
            {
                return this._id_texto;
            }
            set
            {
                if ((this._id_texto != value))
                {
                    // Throws if a Texto has already been loaded or assigned. To relink the band,
                    // change the Texto property rather than this key.
                    if (this._Texto.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_texto = value;
                    this.SendPropertyChanged("id_texto");
                }
            }
        }
        
        /// <summary>
        /// No association is mapped on this column, so the setter has no reference guard and
        /// accepts any value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_codigo", DbType="BigInt")]
        public System.Nullable<long> id_texto_codigo
        {
            get
            {
                return this._id_texto_codigo;
            }
            set
            {
                if ((this._id_texto_codigo != value))
                {
                    this.SendPropertyChanging();
                    this._id_texto_codigo = value;
                    this.SendPropertyChanged("id_texto_codigo");
                }
            }
        }
        
        /// <summary>
        /// Nullable key that links the band to a Var_Psicometricas, guarded by _Var_Psicometricas.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica", DbType="Int")]
        public System.Nullable<int> id_var_psicometrica
        {
            get
            {
                return this._id_var_psicometrica;
            }
            set
            {
                if ((this._id_var_psicometrica != value))
                {
                    if (this._Var_Psicometricas.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_var_psicometrica = value;
                    this.SendPropertyChanged("id_var_psicometrica");
                }
            }
        }
        
        /// <summary>
        /// Like id_texto_codigo, this column has no association here, so nothing checks it against
        /// a related object.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_baremo", DbType="Int")]
        public System.Nullable<int> id_baremo
        {
            get
            {
                return this._id_baremo;
            }
            set
            {
                if ((this._id_baremo != value))
                {
                    this.SendPropertyChanging();
                    this._id_baremo = value;
                    this.SendPropertyChanged("id_baremo");
                }
            }
        }
        
        /// <summary>
        /// Foreign-key side of the Texto relationship. Setting it moves this row between Texto
        /// collections and rewrites id_texto to match.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Texto_Rangos_percentil", Storage="_Texto", ThisKey="id_texto", OtherKey="id_texto", IsForeignKey=true)]
        public Texto Texto
        {
            get
            {
                return this._Texto.Entity;
            }
            set
            {
                Texto previousValue = this._Texto.Entity;
                // Runs when the object changes, or when the reference has never been assigned. The
                // second case lets a first assignment of null still mark the reference as
                // assigned.
                if (((previousValue != value) 
                            || (this._Texto.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old parent's collection drops this
                        // row. If that removal calls back into this setter with null, the guard
                        // above then sees nothing to change, and the setter does not run again.
                        this._Texto.Entity = null;
                        previousValue.Rangos_percentil.Remove(this);
                    }
                    this._Texto.Entity = value;
                    if ((value != null))
                    {
                        // The reference is already pointing at value before Add runs. A callback
                        // that sets Texto back to value therefore finds previousValue == value and
                        // stops.
                        value.Rangos_percentil.Add(this);
                        // The private field is written directly because the id_texto property
                        // would throw now that the reference is assigned.
                        this._id_texto = value.id_texto;
                    }
                    else
                    {
                        // Clearing the reference also clears the nullable key to null, which
                        // unlinks the band from any Texto.
                        this._id_texto = default(Nullable<long>);
                    }
                    this.SendPropertyChanged("Texto");
                }
            }
        }
        
        /// <summary>
        /// Same synchronisation pattern as Texto, applied to Var_Psicometricas and
        /// id_var_psicometrica.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Rangos_percentil", Storage="_Var_Psicometricas", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica", IsForeignKey=true)]
        public Var_Psicometricas Var_Psicometricas
        {
            get
            {
                return this._Var_Psicometricas.Entity;
            }
            set
            {
                Var_Psicometricas previousValue = this._Var_Psicometricas.Entity;
                if (((previousValue != value) 
                            || (this._Var_Psicometricas.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Var_Psicometricas.Entity = null;
                        previousValue.Rangos_percentil.Remove(this);
                    }
                    this._Var_Psicometricas.Entity = value;
                    if ((value != null))
                    {
                        value.Rangos_percentil.Add(this);
                        this._id_var_psicometrica = value.id_var_psicometrica;
                    }
                    else
                    {
                        this._id_var_psicometrica = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Var_Psicometricas");
                }
            }
        }
        
        /// <summary>
        /// Same pattern for the required Prueba link. The key here is a non-nullable int, which
        /// affects what clearing does.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Prueba_Rangos_percentil", Storage="_Prueba", ThisKey="id_prueba", OtherKey="id_prueba", IsForeignKey=true)]
        public Prueba Prueba
        {
            get
            {
                return this._Prueba.Entity;
            }
            set
            {
                Prueba previousValue = this._Prueba.Entity;
                if (((previousValue != value) 
                            || (this._Prueba.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Prueba.Entity = null;
                        previousValue.Rangos_percentil.Remove(this);
                    }
                    this._Prueba.Entity = value;
                    if ((value != null))
                    {
                        value.Rangos_percentil.Add(this);
                        this._id_prueba = value.id_prueba;
                    }
                    else
                    {
                        // id_prueba cannot be null, so clearing Prueba leaves the key at 0. That
                        // value is saved unless a Prueba is assigned again.
                        this._id_prueba = default(int);
                    }
                    this.SendPropertyChanged("Prueba");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Raised before every field change so a tracker can capture the old state.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // The args instance is one shared static object, so handlers receive the same
                // fixed property name for every change, whatever property is changing.
                // PropertyChanged is the event that names the property.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A static field initialised once per class and shared by all instances. It is only read,
        /// never replaced.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Called after the field is stored, with the public property name. A new args object is
        /// built each time because the name varies.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Maps one Reclutador row: a recruiter assignment that links a Persona to a Vacante, with
    /// start and target dates and resource counts. Three child collections hang off its identity
    /// key.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Reclutador")]
    public class Reclutador : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        private int _id_reclutador;
        
        private int _id_persona;
        
        private int _id_vacante;
        
        private System.DateTime _fecha_inicio;
        
        private System.DateTime _fecha_meta;
        
        private System.Nullable<int> _recursos_asignados;
        
        private System.Nullable<int> _recursos_contratados;
        
        /// <summary>
        /// Collections of child rows that point back to this recruiter through id_reclutador. Each
        /// one is wired to attach and detach callbacks in the constructor.
        /// </summary>
        private EntitySet<Historia_Reclutador> _Historia_Reclutador;
        
        private EntitySet<Historia_Reclutador_Plazas> _Historia_Reclutador_Plazas;
        
        private EntitySet<Reclutador_Plazas> _Reclutador_Plazas;
        
        private EntityRef<Vacante> _Vacante;
        
        private EntityRef<Persona> _Persona;

        public Reclutador()
        {
            // The add and remove callbacks given to each EntitySet keep the child's Reclutador
            // reference in step with collection membership. This works whether rows are added here
            // or through the child's own setter.
            this._Historia_Reclutador = new EntitySet<Historia_Reclutador>(new Action<Historia_Reclutador>(this.attach_Historia_Reclutador), new Action<Historia_Reclutador>(this.detach_Historia_Reclutador));
            this._Historia_Reclutador_Plazas = new EntitySet<Historia_Reclutador_Plazas>(new Action<Historia_Reclutador_Plazas>(this.attach_Historia_Reclutador_Plazas), new Action<Historia_Reclutador_Plazas>(this.detach_Historia_Reclutador_Plazas));
            this._Reclutador_Plazas = new EntitySet<Reclutador_Plazas>(new Action<Reclutador_Plazas>(this.attach_Reclutador_Plazas), new Action<Reclutador_Plazas>(this.detach_Reclutador_Plazas));
            this._Vacante = default(EntityRef<Vacante>);
            this._Persona = default(EntityRef<Persona>);
        }

        /// <summary>
        /// Database-generated identity key, refreshed after insert. Children copy it through their
        /// Reclutador setters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_reclutador", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int id_reclutador
        {
            get
            {
                return this._id_reclutador;
            }
            set
            {
                if ((this._id_reclutador != value))
                {
                    this.SendPropertyChanging();
                    this._id_reclutador = value;
                    this.SendPropertyChanged("id_reclutador");
                }
            }
        }
        
        /// <summary>
        /// Required key of the Persona. It throws once the Persona reference is loaded or assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona", DbType="Int NOT NULL")]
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
        
        /// <summary>
        /// Required key of the Vacante, with the same guard against _Vacante.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_vacante", DbType="Int NOT NULL")]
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
                    if (this._Vacante.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_vacante = value;
                    this.SendPropertyChanged("id_vacante");
                }
            }
        }
        
        /// <summary>
        /// A non-nullable DateTime, so a row that never had this set stores default(DateTime)
        /// rather than null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_inicio", DbType="DateTime NOT NULL")]
        public System.DateTime fecha_inicio
        {
            get
            {
                return this._fecha_inicio;
            }
            set
            {
                if ((this._fecha_inicio != value))
                {
                    this.SendPropertyChanging();
                    this._fecha_inicio = value;
                    this.SendPropertyChanged("fecha_inicio");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_meta", DbType="DateTime NOT NULL")]
        public System.DateTime fecha_meta
        {
            get
            {
                return this._fecha_meta;
            }
            set
            {
                if ((this._fecha_meta != value))
                {
                    this.SendPropertyChanging();
                    this._fecha_meta = value;
                    this.SendPropertyChanged("fecha_meta");
                }
            }
        }
        
        /// <summary>
        /// Nullable counts with no checks against each other. The setters accept any value,
        /// including negatives or a hired count larger than the assigned count.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recursos_asignados", DbType="Int")]
        public System.Nullable<int> recursos_asignados
        {
            get
            {
                return this._recursos_asignados;
            }
            set
            {
                if ((this._recursos_asignados != value))
                {
                    this.SendPropertyChanging();
                    this._recursos_asignados = value;
                    this.SendPropertyChanged("recursos_asignados");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recursos_contratados", DbType="Int")]
        public System.Nullable<int> recursos_contratados
        {
            get
            {
                return this._recursos_contratados;
            }
            set
            {
                if ((this._recursos_contratados != value))
                {
                    this.SendPropertyChanging();
                    this._recursos_contratados = value;
                    this.SendPropertyChanged("recursos_contratados");
                }
            }
        }
        
        /// <summary>
        /// The setter calls Assign, which replaces the collection's contents. The object stays the
        /// same, so the constructor's callbacks remain attached.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Reclutador_Historia_Reclutador", Storage="_Historia_Reclutador", ThisKey="id_reclutador", OtherKey="id_reclutador")]
        public EntitySet<Historia_Reclutador> Historia_Reclutador
        {
            get
            {
                return this._Historia_Reclutador;
            }
            set
            {
                // Assign runs the detach and attach callbacks for the rows it removes and adds,
                // and those callbacks update each child's Reclutador reference.
                this._Historia_Reclutador.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Reclutador_Historia_Reclutador_Plazas", Storage="_Historia_Reclutador_Plazas", ThisKey="id_reclutador", OtherKey="id_reclutador")]
        public EntitySet<Historia_Reclutador_Plazas> Historia_Reclutador_Plazas
        {
            get
            {
                return this._Historia_Reclutador_Plazas;
            }
            set
            {
                this._Historia_Reclutador_Plazas.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Reclutador_Reclutador_Plazas", Storage="_Reclutador_Plazas", ThisKey="id_reclutador", OtherKey="id_reclutador")]
        public EntitySet<Reclutador_Plazas> Reclutador_Plazas
        {
            get
            {
                return this._Reclutador_Plazas;
            }
            set
            {
                this._Reclutador_Plazas.Assign(value);
            }
        }
        
        /// <summary>
        /// Foreign-key side of the Vacante relationship. It moves this recruiter between
        /// Vacante.Reclutador collections and copies id_vacante.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vacante_Reclutador", Storage="_Vacante", ThisKey="id_vacante", OtherKey="id_vacante", IsForeignKey=true)]
        public Vacante Vacante
        {
            get
            {
                return this._Vacante.Entity;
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
                        // The reference is nulled first so that any callback from Remove
                        // re-entering this setter with null is a no-op.
                        previousValue.Reclutador.Remove(this);
                    }
                    this._Vacante.Entity = value;
                    if ((value != null))
                    {
                        value.Reclutador.Add(this);
                        this._id_vacante = value.id_vacante;
                    }
                    else
                    {
                        // Clearing Vacante sets the non-nullable id_vacante to 0 rather than null.
                        this._id_vacante = default(int);
                    }
                    this.SendPropertyChanged("Vacante");
                }
            }
        }
        
        /// <summary>
        /// Same pattern for Persona: it syncs the Persona.Reclutador collection and copies
        /// id_persona, or sets it to 0 when cleared.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Reclutador", Storage="_Persona", ThisKey="id_persona", OtherKey="id_persona", IsForeignKey=true)]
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
                        previousValue.Reclutador.Remove(this);
                    }
                    this._Persona.Entity = value;
                    if ((value != null))
                    {
                        value.Reclutador.Add(this);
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
        /// Both events follow the INotifyPropertyChanging and INotifyPropertyChanged contracts.
        /// Their subscribers are notified on every real change, including changes made from
        /// collection callbacks.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Called by the EntitySet when a Historia_Reclutador is added. The recruiter raises
        /// PropertyChanging itself because its collection changes, then points the child back at
        /// this object.
        /// </summary>
        private void attach_Historia_Reclutador(Historia_Reclutador entity)
        {
            this.SendPropertyChanging();
            entity.Reclutador = this;
        }
        
        /// <summary>
        /// Called when a child is removed. Setting the child's Reclutador to null lets the child's
        /// own setter clear its side of the link.
        /// </summary>
        private void detach_Historia_Reclutador(Historia_Reclutador entity)
        {
            this.SendPropertyChanging();
            entity.Reclutador = null;
        }
        
        private void attach_Historia_Reclutador_Plazas(Historia_Reclutador_Plazas entity)
        {
            this.SendPropertyChanging();
            entity.Reclutador = this;
        }
        
        private void detach_Historia_Reclutador_Plazas(Historia_Reclutador_Plazas entity)
        {
            this.SendPropertyChanging();
            entity.Reclutador = null;
        }
        
        /// <summary>
        /// Runs when a Reclutador_Plazas joins the collection. The child's Reclutador setter finds
        /// its reference already equal to this when the add began there, so it stops without
        /// recursing.
        /// </summary>
        private void attach_Reclutador_Plazas(Reclutador_Plazas entity)
        {
            this.SendPropertyChanging();
            entity.Reclutador = this;
        }
        
        /// <summary>
        /// Runs on removal. If the removal started in the child's setter, that setter has already
        /// nulled the reference, so this call to set it to null does nothing.
        /// </summary>
        private void detach_Reclutador_Plazas(Reclutador_Plazas entity)
        {
            this.SendPropertyChanging();
            entity.Reclutador = null;
        }
    }

    /// <summary>
    /// Maps a row that links a recruiter to a position, with an optional candidate. Its composite
    /// key is id_reclutador plus id_plaza.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Reclutador_Plazas")]
    public class Reclutador_Plazas : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        private int _id_reclutador;
        
        private int _id_plaza;
        
        private System.Nullable<int> _id_candidato;
        
        private EntityRef<Reclutador> _Reclutador;

        public Reclutador_Plazas()
        {
            this._Reclutador = default(EntityRef<Reclutador>);
        }
        
        /// <summary>
        /// Part of the composite primary key and also the foreign key to Reclutador. Changing it
        /// after the reference is set throws.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_reclutador", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int id_reclutador
        {
            get
            {
                return this._id_reclutador;
            }
            set
            {
                if ((this._id_reclutador != value))
                {
                    // The guard that throws once the Reclutador reference is loaded or assigned.
                    // Assigning a Reclutador is therefore the way to change this key.
                    if (this._Reclutador.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_reclutador = value;
                    this.SendPropertyChanged("id_reclutador");
                }
            }
        }
        
        /// <summary>
        /// The second part of the primary key. It has no association here, so only the equality
        /// check applies.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_plaza", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int id_plaza
        {
            get
            {
                return this._id_plaza;
            }
            set
            {
                if ((this._id_plaza != value))
                {
                    this.SendPropertyChanging();
                    this._id_plaza = value;
                    this.SendPropertyChanged("id_plaza");
                }
            }
        }
        
        /// <summary>
        /// Nullable candidate key with no mapped association. Any value, including null, is
        /// accepted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_candidato", DbType="Int")]
        public System.Nullable<int> id_candidato
        {
            get
            {
                return this._id_candidato;
            }
            set
            {
                if ((this._id_candidato != value))
                {
                    this.SendPropertyChanging();
                    this._id_candidato = value;
                    this.SendPropertyChanged("id_candidato");
                }
            }
        }
        
        /// <summary>
        /// Keeps this row and Reclutador.Reclutador_Plazas in step. Together with the parent's
        /// attach and detach callbacks, it forms a two-way loop that the guard below stops.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Reclutador_Reclutador_Plazas", Storage="_Reclutador", ThisKey="id_reclutador", OtherKey="id_reclutador", IsForeignKey=true)]
        public Reclutador Reclutador
        {
            get
            {
                return this._Reclutador.Entity;
            }
            set
            {
                Reclutador previousValue = this._Reclutador.Entity;
                // The guard ends the loop. A call coming back through the parent's callbacks finds
                // the reference already set to the same object and returns without doing anything.
                if (((previousValue != value) 
                            || (this._Reclutador.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is nulled before Remove, because Remove triggers
                        // detach_Reclutador_Plazas, which sets this property to null again. With
                        // the reference already null, that nested call exits at the guard.
                        this._Reclutador.Entity = null;
                        previousValue.Reclutador_Plazas.Remove(this);
                    }
                    this._Reclutador.Entity = value;
                    if ((value != null))
                    {
                        value.Reclutador_Plazas.Add(this);
                        // The key is copied from the parent. If the parent has not been inserted
                        // yet, this copies its current id_reclutador, and the parent's AutoSync
                        // later refreshes that value only on the parent itself.
                        this._id_reclutador = value.id_reclutador;
                    }
                    else
                    {
                        // Clearing the reference sets the key part to 0. That value would then
                        // form part of the composite primary key.
                        this._id_reclutador = default(int);
                    }
                    this.SendPropertyChanged("Reclutador");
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

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
