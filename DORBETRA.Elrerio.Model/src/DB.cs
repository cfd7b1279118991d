/*
 * Maps two database tables to LINQ to SQL entity classes, one object per row, using the Table,
 * Column and Association attributes. Each row has a database-generated integer key and five
 * required integer foreign keys. Each foreign key has a matching EntityRef navigation property,
 * and their setters keep the key and the referenced object in step. The setters also add or remove
 * this row in the referenced object's collection. Every setter raises PropertyChanging before it
 * writes and PropertyChanged after, which lets a DataContext that tracks these objects record what
 * changed. Once a reference has been loaded or assigned, its raw key can no longer be changed;
 * changes must then go through the navigation property.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Binds the class to the ElrerioUser.Resultado_Curso_Persona_Proceso table, so its
    /// Column-mapped properties become that table's columns.
    /// </summary>
    [Table(Name = "ElrerioUser.Resultado_Curso_Persona_Proceso")]
    public class Resultado_Curso_Persona_Proceso : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// PropertyChanging carries no property name here, so one shared instance with an empty
        /// name serves every setter and no new object is made per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Gives all five references the default EntityRef state, with nothing loaded or assigned.
        /// Until a navigation property is set or loaded, the matching integer key can be written
        /// directly without the foreign key exception.
        /// </summary>
        public Resultado_Curso_Persona_Proceso()
        {
            this._Curso = default(EntityRef<Curso>);
            this._Var_Competencias = default(EntityRef<Var_Competencias>);
            this._Nivel_Organizacional = default(EntityRef<Nivel_Organizacional>);
            this._Nivel_Desarrollo = default(EntityRef<Nivel_Desarrollo>);
            this._Persona_Proceso = default(EntityRef<Persona_Proceso>);
        }
        private int _id_resultado_curso;
        /// <summary>
        /// The database fills this identity column on insert, and AutoSync.OnInsert copies the
        /// generated value back into _id_resultado_curso after the insert. Any value set before
        /// then is not what gets stored.
        /// </summary>
        [Column(Storage = "_id_resultado_curso", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int id_resultado_curso
        {
            get
            {
                return this._id_resultado_curso;
            }
            set
            {
                // Setting the current value again changes nothing and raises no events, so a
                // DataContext sees no modification.
                if (this._id_resultado_curso != value)
                {
                    this.SendPropertyChanging();
                    this._id_resultado_curso = value;
                    this.SendPropertyChanged("id_resultado_curso");
                }
            }
        }

        private int _id_persona_proceso;
        [Column(Storage = "_id_persona_proceso", DbType = "Int NOT NULL")]
        public int id_persona_proceso
        {
            get
            {
                return this._id_persona_proceso;
            }
            set
            {
                if (this._id_persona_proceso != value)
                {
                    // After Persona_Proceso has been loaded or assigned, the raw key is locked.
                    // For example, if the key is 12 and the reference is loaded, setting 12 passes
                    // the equality check and does nothing, but setting 13 throws. To change it,
                    // assign a different object through Persona_Proceso, which rewrites this key
                    // itself.
                    if (this._Persona_Proceso.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    // The changing event must be raised before the field is written, so a change
                    // tracker can still see the old value.
                    this.SendPropertyChanging();
                    this._id_persona_proceso = value;
                    this.SendPropertyChanged("id_persona_proceso");
                }
            }
        }

        /// <summary>
        /// Required key for the Curso association. It is written directly only while _Curso has no
        /// loaded or assigned value, and it is also written by the Curso setter.
        /// </summary>
        private int _id_curso;
        [Column(Storage = "_id_curso", DbType = "Int NOT NULL")]
        public int id_curso
        {
            get
            {
                return this._id_curso;
            }
            set
            {
                if (this._id_curso != value)
                {
                    // Same lock as the other foreign keys. Once Curso is set, even to null, only
                    // the Curso property can change this key.
                    if (this._Curso.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_curso = value;
                    this.SendPropertyChanged("id_curso");
                }
            }
        }

        /// <summary>
        /// Required key for the Var_Competencias association. It follows the same rule: it can be
        /// set directly only before _Var_Competencias has a value.
        /// </summary>
        private int _id_var_competencia;
        [Column(Storage = "_id_var_competencia", DbType = "Int NOT NULL")]
        public int id_var_competencia
        {
            get
            {
                return this._id_var_competencia;
            }
            set
            {
                if (this._id_var_competencia != value)
                {
                    if (this._Var_Competencias.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_var_competencia = value;
                    this.SendPropertyChanged("id_var_competencia");
                }
            }
        }

        /// <summary>
        /// Required key for the Nivel_Organizacional association. It is also rewritten by that
        /// navigation setter.
        /// </summary>
        private int _id_nivel_organizacional;
        [Column(Storage = "_id_nivel_organizacional", DbType = "Int NOT NULL")]
        public int id_nivel_organizacional
        {
            get
            {
                return this._id_nivel_organizacional;
            }
            set
            {
                if (this._id_nivel_organizacional != value)
                {
                    if (this._Nivel_Organizacional.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_nivel_organizacional = value;
                    this.SendPropertyChanged("id_nivel_organizacional");
                }
            }
        }

        /// <summary>
        /// Required key for the Nivel_Desarrollo association, locked once _Nivel_Desarrollo is
        /// loaded or assigned.
        /// </summary>
        private int _id_nivel_desarrollo;
        [Column(Storage = "_id_nivel_desarrollo", DbType = "Int NOT NULL")]
        public int id_nivel_desarrollo
        {
            get
            {
                return this._id_nivel_desarrollo;
            }
            set
            {
                if (this._id_nivel_desarrollo != value)
                {
                    if (this._Nivel_Desarrollo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_nivel_desarrollo = value;
                    this.SendPropertyChanged("id_nivel_desarrollo");
                }
            }
        }

        /// <summary>
        /// The only nullable column in the class, so rows may have no value for it.
        /// </summary>
        private System.Nullable<int> _orden;
        [Column(Storage = "_orden", DbType = "Int")]
        public System.Nullable<int> orden
        {
            get
            {
                return this._orden;
            }
            set
            {
                // Nullable comparison with != treats two nulls as equal, but null and 0 as
                // different. Setting 0 over null therefore counts as a change and raises both
                // events.
                if (this._orden != value)
                {
                    this.SendPropertyChanging();
                    this._orden = value;
                    this.SendPropertyChanged("orden");
                }
            }
        }

        /// <summary>
        /// Maps to a non-null DateTime column. If it is never set, it holds DateTime.MinValue,
        /// which is earlier than the SQL Server datetime type accepts, so it needs a real value
        /// before insert.
        /// </summary>
        private System.DateTime _fecha_registro;
        [Column(Storage = "_fecha_registro", DbType = "DateTime NOT NULL")]
        public System.DateTime fecha_registro
        {
            get
            {
                return this._fecha_registro;
            }
            set
            {
                if (this._fecha_registro != value)
                {
                    this.SendPropertyChanging();
                    this._fecha_registro = value;
                    this.SendPropertyChanged("fecha_registro");
                }
            }
        }

        private EntityRef<Curso> _Curso;
        /// <summary>
        /// ThisKey and OtherKey both name id_curso, so this row's id_curso must equal the related
        /// Curso's id_curso. IsForeignKey marks this side as the one holding the key.
        /// </summary>
        [Association(Name = "Curso_Resultado_Curso_Persona_Proceso", Storage = "_Curso", ThisKey = "id_curso", OtherKey = "id_curso", IsForeignKey = true)]
        public Curso Curso
        {
            get
            {
                return this._Curso.Entity;
            }
            set
            {
                Curso previousValue = this._Curso.Entity;
                // The body runs when the object changes, or when the reference has never been
                // loaded or assigned. So assigning null to a fresh entity still runs it, marks the
                // reference as assigned, and sets the key to 0.
                if (((previousValue != value)
                            || (this._Curso.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this row is removed from the old Curso's
                        // collection, so during the removal this row no longer points at the old
                        // parent.
                        this._Curso.Entity = null;
                        previousValue.Resultado_Curso_Persona_Proceso.Remove(this);
                    }
                    this._Curso.Entity = value;
                    if ((value != null))
                    {
                        // Adds this row to the new Curso's collection, so both sides of the
                        // relation show the link in memory before any submit.
                        value.Resultado_Curso_Persona_Proceso.Add(this);
                        // Copies the key from the new object. For example, assigning a Curso whose
                        // id_curso is 7 sets _id_curso to 7 directly, bypassing the locked
                        // id_curso setter. The change is reported only under the name Curso, not
                        // id_curso.
                        this._id_curso = value.id_curso;
                    }
                    else
                    {
                        // With no related object, the key falls back to 0. The column is NOT NULL,
                        // so 0 is what would be stored unless a Curso is assigned later.
                        this._id_curso = default(int);
                    }
                    this.SendPropertyChanged("Curso");
                }
            }
        }

        private EntityRef<Var_Competencias> _Var_Competencias;
        /// <summary>
        /// Links on id_var_competencia in both tables. The setter below follows the same detach,
        /// attach and copy-key order as Curso.
        /// </summary>
        [Association(Name = "Var_Competencias_Resultado_Curso_Persona_Proceso", Storage = "_Var_Competencias", ThisKey = "id_var_competencia", OtherKey = "id_var_competencia", IsForeignKey = true)]
        public Var_Competencias Var_Competencias
        {
            get
            {
                return this._Var_Competencias.Entity;
            }
            set
            {
                Var_Competencias previousValue = this._Var_Competencias.Entity;
                // Runs on a new object, or on a first assignment even when the object is the same
                // (for example null to null).
                if (((previousValue != value)
                            || (this._Var_Competencias.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Var_Competencias.Entity = null;
                        previousValue.Resultado_Curso_Persona_Proceso.Remove(this);
                    }
                    this._Var_Competencias.Entity = value;
                    if ((value != null))
                    {
                        value.Resultado_Curso_Persona_Proceso.Add(this);
                        // Takes the key from the assigned object, which also unlocks nothing: the
                        // reference is now assigned, so the id_var_competencia setter throws on
                        // any different value.
                        this._id_var_competencia = value.id_var_competencia;
                    }
                    else
                    {
                        this._id_var_competencia = default(int);
                    }
                    this.SendPropertyChanged("Var_Competencias");
                }
            }
        }

        private EntityRef<Nivel_Organizacional> _Nivel_Organizacional;
        /// <summary>
        /// Links on id_nivel_organizacional. The setter keeps _id_nivel_organizacional and this
        /// row's membership in that object's collection in step.
        /// </summary>
        [Association(Name = "Nivel_Organizacional_Resultado_Curso_Persona_Proceso", Storage = "_Nivel_Organizacional", ThisKey = "id_nivel_organizacional", OtherKey = "id_nivel_organizacional", IsForeignKey = true)]
        public Nivel_Organizacional Nivel_Organizacional
        {
            get
            {
                return this._Nivel_Organizacional.Entity;
            }
            set
            {
                Nivel_Organizacional previousValue = this._Nivel_Organizacional.Entity;
                if (((previousValue != value)
                            || (this._Nivel_Organizacional.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Nivel_Organizacional.Entity = null;
                        previousValue.Resultado_Curso_Persona_Proceso.Remove(this);
                    }
                    this._Nivel_Organizacional.Entity = value;
                    if ((value != null))
                    {
                        value.Resultado_Curso_Persona_Proceso.Add(this);
                        // Copies the related key, or sets 0 in the else branch when null is
                        // assigned.
                        this._id_nivel_organizacional = value.id_nivel_organizacional;
                    }
                    else
                    {
                        this._id_nivel_organizacional = default(int);
                    }
                    this.SendPropertyChanged("Nivel_Organizacional");
                }
            }
        }

        private EntityRef<Nivel_Desarrollo> _Nivel_Desarrollo;
        /// <summary>
        /// Links on id_nivel_desarrollo and uses the same setter sequence as the other
        /// associations.
        /// </summary>
        [Association(Name = "Nivel_Desarrollo_Resultado_Curso_Persona_Proceso", Storage = "_Nivel_Desarrollo", ThisKey = "id_nivel_desarrollo", OtherKey = "id_nivel_desarrollo", IsForeignKey = true)]
        public Nivel_Desarrollo Nivel_Desarrollo
        {
            get
            {
                return this._Nivel_Desarrollo.Entity;
            }
            set
            {
                Nivel_Desarrollo previousValue = this._Nivel_Desarrollo.Entity;
                if (((previousValue != value)
                            || (this._Nivel_Desarrollo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Nivel_Desarrollo.Entity = null;
                        previousValue.Resultado_Curso_Persona_Proceso.Remove(this);
                    }
                    this._Nivel_Desarrollo.Entity = value;
                    if ((value != null))
                    {
                        value.Resultado_Curso_Persona_Proceso.Add(this);
                        // After this, id_nivel_desarrollo always equals the assigned object's key
                        // until the reference is changed again.
                        this._id_nivel_desarrollo = value.id_nivel_desarrollo;
                    }
                    else
                    {
                        this._id_nivel_desarrollo = default(int);
                    }
                    this.SendPropertyChanged("Nivel_Desarrollo");
                }
            }
        }

        private EntityRef<Persona_Proceso> _Persona_Proceso;
        /// <summary>
        /// Links on id_persona_proceso. This reference is what locks the id_persona_proceso setter.
        /// </summary>
        [Association(Name = "Persona_Proceso_Resultado_Curso_Persona_Proceso", Storage = "_Persona_Proceso", ThisKey = "id_persona_proceso", OtherKey = "id_persona_proceso", IsForeignKey = true)]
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
                        // Detaches this row from the previous owner's collection before the new
                        // owner is attached.
                        previousValue.Resultado_Curso_Persona_Proceso.Remove(this);
                    }
                    this._Persona_Proceso.Entity = value;
                    if ((value != null))
                    {
                        value.Resultado_Curso_Persona_Proceso.Add(this);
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
        /// Raised with empty arguments before any mapped field or reference changes. A DataContext
        /// that tracks the object listens here to keep the original values.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after a change, with the property name. Navigation setters raise it only under
        /// their own name, not under the key they also changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached, so untracked objects can be changed freely.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new PropertyChangedEventArgs is built for each call because, unlike the changing
        /// event, it carries the property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }[Table(Name = "ElrerioUser.Resultado_Lectura_Persona_Proceso")]
    public class Resultado_Lectura_Persona_Proceso : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared nameless arguments for PropertyChanging, as in the class above.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Starts all five references empty, with nothing loaded or assigned, so the integer keys
        /// below stay directly settable until a navigation property is touched.
        /// </summary>
        public Resultado_Lectura_Persona_Proceso()
        {
            this._Lectura = default(EntityRef<Lectura>);
            this._Var_Competencias = default(EntityRef<Var_Competencias>);
            this._Nivel_Organizacional = default(EntityRef<Nivel_Organizacional>);
            this._Nivel_Desarrollo = default(EntityRef<Nivel_Desarrollo>);
            this._Persona_Proceso = default(EntityRef<Persona_Proceso>);
        }
        private int _id_resultado_lectura;
        /// <summary>
        /// An identity key that the database generates. AutoSync.OnInsert writes the generated
        /// number back into _id_resultado_lectura once the insert has run.
        /// </summary>
        [Column(Storage = "_id_resultado_lectura", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int id_resultado_lectura
        {
            get
            {
                return this._id_resultado_lectura;
            }
            set
            {
                if (this._id_resultado_lectura != value)
                {
                    this.SendPropertyChanging();
                    this._id_resultado_lectura = value;
                    this.SendPropertyChanged("id_resultado_lectura");
                }
            }
        }

        private int _id_persona_proceso;
        [Column(Storage = "_id_persona_proceso", DbType = "Int NOT NULL")]
        public int id_persona_proceso
        {
            get
            {
                return this._id_persona_proceso;
            }
            set
            {
                if (this._id_persona_proceso != value)
                {
                    // Throws only when the value really differs and Persona_Proceso has already
                    // been loaded or assigned. Writing the same number is always a no-op.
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
        /// Required key for the Lectura association. It plays the role that id_curso plays in the
        /// class above.
        /// </summary>
        private int _id_lectura;
        [Column(Storage = "_id_lectura", DbType = "Int NOT NULL")]
        public int id_lectura
        {
            get
            {
                return this._id_lectura;
            }
            set
            {
                if (this._id_lectura != value)
                {
                    // Once Lectura is set or loaded, change this key through the Lectura property
                    // instead, which copies the key from the object.
                    if (this._Lectura.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_lectura = value;
                    this.SendPropertyChanged("id_lectura");
                }
            }
        }

        /// <summary>
        /// Required key for Var_Competencias, locked the same way once that reference has a value.
        /// </summary>
        private int _id_var_competencia;
        [Column(Storage = "_id_var_competencia", DbType = "Int NOT NULL")]
        public int id_var_competencia
        {
            get
            {
                return this._id_var_competencia;
            }
            set
            {
                if (this._id_var_competencia != value)
                {
                    if (this._Var_Competencias.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_var_competencia = value;
                    this.SendPropertyChanged("id_var_competencia");
                }
            }
        }

        /// <summary>
        /// Required key for Nivel_Organizacional. It is written directly or copied by its
        /// navigation setter.
        /// </summary>
        private int _id_nivel_organizacional;
        [Column(Storage = "_id_nivel_organizacional", DbType = "Int NOT NULL")]
        public int id_nivel_organizacional
        {
            get
            {
                return this._id_nivel_organizacional;
            }
            set
            {
                if (this._id_nivel_organizacional != value)
                {
                    if (this._Nivel_Organizacional.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_nivel_organizacional = value;
                    this.SendPropertyChanged("id_nivel_organizacional");
                }
            }
        }

        /// <summary>
        /// Required key for Nivel_Desarrollo, with the same lock rule.
        /// </summary>
        private int _id_nivel_desarrollo;
        [Column(Storage = "_id_nivel_desarrollo", DbType = "Int NOT NULL")]
        public int id_nivel_desarrollo
        {
            get
            {
                return this._id_nivel_desarrollo;
            }
            set
            {
                if (this._id_nivel_desarrollo != value)
                {
                    if (this._Nivel_Desarrollo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_nivel_desarrollo = value;
                    this.SendPropertyChanged("id_nivel_desarrollo");
                }
            }
        }

        /// <summary>
        /// This class has no nullable orden column. The registration time is non-null and needs a
        /// valid value before insert.
        /// </summary>
        private System.DateTime _fecha_registro;
        [Column(Storage = "_fecha_registro", DbType = "DateTime NOT NULL")]
        public System.DateTime fecha_registro
        {
            get
            {
                return this._fecha_registro;
            }
            set
            {
                if (this._fecha_registro != value)
                {
                    this.SendPropertyChanging();
                    this._fecha_registro = value;
                    this.SendPropertyChanged("fecha_registro");
                }
            }
        }

        private EntityRef<Lectura> _Lectura;
        /// <summary>
        /// Joins on id_lectura in both tables, with this row holding the foreign key.
        /// </summary>
        [Association(Name = "Lectura_Resultado_Lectura_Persona_Proceso", Storage = "_Lectura", ThisKey = "id_lectura", OtherKey = "id_lectura", IsForeignKey = true)]
        public Lectura Lectura
        {
            get
            {
                return this._Lectura.Entity;
            }
            set
            {
                Lectura previousValue = this._Lectura.Entity;
                // Also runs on the first assignment when the object is unchanged, so assigning
                // null to a fresh row marks Lectura as assigned and zeroes the key.
                if (((previousValue != value)
                            || (this._Lectura.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clears the reference first, then removes this row from the old Lectura's
                        // collection.
                        this._Lectura.Entity = null;
                        previousValue.Resultado_Lectura_Persona_Proceso.Remove(this);
                    }
                    this._Lectura.Entity = value;
                    if ((value != null))
                    {
                        // Registers this row in the new Lectura's collection and then copies its
                        // key. Assigning a Lectura with id_lectura 3 leaves _id_lectura at 3.
                        value.Resultado_Lectura_Persona_Proceso.Add(this);
                        this._id_lectura = value.id_lectura;
                    }
                    else
                    {
                        // Null leaves the key at 0, which is what would be saved in the non-null
                        // column if no Lectura is assigned later.
                        this._id_lectura = default(int);
                    }
                    this.SendPropertyChanged("Lectura");
                }
            }
        }

        private EntityRef<Var_Competencias> _Var_Competencias;
        /// <summary>
        /// Same competency link as in the course results, but it updates a separate collection on
        /// Var_Competencias for reading results.
        /// </summary>
        [Association(Name = "Var_Competencias_Resultado_Lectura_Persona_Proceso", Storage = "_Var_Competencias", ThisKey = "id_var_competencia", OtherKey = "id_var_competencia", IsForeignKey = true)]
        public Var_Competencias Var_Competencias
        {
            get
            {
                return this._Var_Competencias.Entity;
            }
            set
            {
                Var_Competencias previousValue = this._Var_Competencias.Entity;
                if (((previousValue != value)
                            || (this._Var_Competencias.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Var_Competencias.Entity = null;
                        previousValue.Resultado_Lectura_Persona_Proceso.Remove(this);
                    }
                    this._Var_Competencias.Entity = value;
                    if ((value != null))
                    {
                        value.Resultado_Lectura_Persona_Proceso.Add(this);
                        // Keeps _id_var_competencia equal to the assigned object's key. Only
                        // Var_Competencias is reported as changed.
                        this._id_var_competencia = value.id_var_competencia;
                    }
                    else
                    {
                        this._id_var_competencia = default(int);
                    }
                    this.SendPropertyChanged("Var_Competencias");
                }
            }
        }

        private EntityRef<Nivel_Organizacional> _Nivel_Organizacional;
        /// <summary>
        /// Joins on id_nivel_organizacional and keeps this row in that object's reading-results
        /// collection.
        /// </summary>
        [Association(Name = "Nivel_Organizacional_Resultado_Lectura_Persona_Proceso", Storage = "_Nivel_Organizacional", ThisKey = "id_nivel_organizacional", OtherKey = "id_nivel_organizacional", IsForeignKey = true)]
        public Nivel_Organizacional Nivel_Organizacional
        {
            get
            {
                return this._Nivel_Organizacional.Entity;
            }
            set
            {
                Nivel_Organizacional previousValue = this._Nivel_Organizacional.Entity;
                if (((previousValue != value)
                            || (this._Nivel_Organizacional.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Nivel_Organizacional.Entity = null;
                        previousValue.Resultado_Lectura_Persona_Proceso.Remove(this);
                    }
                    this._Nivel_Organizacional.Entity = value;
                    if ((value != null))
                    {
                        value.Resultado_Lectura_Persona_Proceso.Add(this);
                        this._id_nivel_organizacional = value.id_nivel_organizacional;
                    }
                    else
                    {
                        this._id_nivel_organizacional = default(int);
                    }
                    this.SendPropertyChanged("Nivel_Organizacional");
                }
            }
        }

        private EntityRef<Nivel_Desarrollo> _Nivel_Desarrollo;
        /// <summary>
        /// Joins on id_nivel_desarrollo. The setter detaches, attaches and copies the key in the
        /// same order as the others.
        /// </summary>
        [Association(Name = "Nivel_Desarrollo_Resultado_Lectura_Persona_Proceso", Storage = "_Nivel_Desarrollo", ThisKey = "id_nivel_desarrollo", OtherKey = "id_nivel_desarrollo", IsForeignKey = true)]
        public Nivel_Desarrollo Nivel_Desarrollo
        {
            get
            {
                return this._Nivel_Desarrollo.Entity;
            }
            set
            {
                Nivel_Desarrollo previousValue = this._Nivel_Desarrollo.Entity;
                if (((previousValue != value)
                            || (this._Nivel_Desarrollo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Nivel_Desarrollo.Entity = null;
                        previousValue.Resultado_Lectura_Persona_Proceso.Remove(this);
                    }
                    this._Nivel_Desarrollo.Entity = value;
                    if ((value != null))
                    {
                        value.Resultado_Lectura_Persona_Proceso.Add(this);
                        this._id_nivel_desarrollo = value.id_nivel_desarrollo;
                    }
                    else
                    {
                        this._id_nivel_desarrollo = default(int);
                    }
                    this.SendPropertyChanged("Nivel_Desarrollo");
                }
            }
        }

        private EntityRef<Persona_Proceso> _Persona_Proceso;
        /// <summary>
        /// Joins on id_persona_proceso. Setting it adds this row to the person-process object's
        /// reading-results collection.
        /// </summary>
        [Association(Name = "Persona_Proceso_Resultado_Lectura_Persona_Proceso", Storage = "_Persona_Proceso", ThisKey = "id_persona_proceso", OtherKey = "id_persona_proceso", IsForeignKey = true)]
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
                        previousValue.Resultado_Lectura_Persona_Proceso.Remove(this);
                    }
                    this._Persona_Proceso.Entity = value;
                    if ((value != null))
                    {
                        value.Resultado_Lectura_Persona_Proceso.Add(this);
                        // Copies the owner's key, so after this the raw id_persona_proceso setter
                        // is locked against other values.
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
        /// Raised before each change so a tracking DataContext can capture the original state of
        /// this row.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after each change, named after the property the caller set.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reuses the shared empty arguments and skips the call when nothing is subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds named arguments per call, and only when a handler is attached.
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
