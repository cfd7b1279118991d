/*
 * Maps one person history row for LINQ to SQL. It holds plain columns (names, contact data, flags,
 * dates and two binary blobs) and six many-to-one links: to Carreras, Escolaridad, Estado_Civil
 * and to Ciudad in three separate roles. Each link is stored twice, as a nullable key field and as
 * an EntityRef, and the setters keep the two in step. An association setter moves this row between
 * parent collections and copies the parent's key into the field. A key setter refuses a new value
 * once its EntityRef holds an entity. All notifications go through SendPropertyChanging and
 * SendPropertyChanged.
 */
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
    /// Maps one row of ElrerioUser.Historia_Persona. Every setter changes nothing and raises no
    /// event when the new value equals the current one. Otherwise it raises PropertyChanging before
    /// the write and PropertyChanged after it, so a DataContext tracking this object learns of each
    /// change before it happens.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Historia_Persona")]
    public class Historia_Persona : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// One static instance is shared by every object and every property, and its property name
        /// is empty. A PropertyChanging handler therefore cannot learn from the arguments which
        /// property is about to change, only that this object is. Avoiding a new allocation on each
        /// write is the only effect of sharing it.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Backing field for the identity key. Because the column mapping names it as Storage, LINQ
        /// to SQL reads and writes this field directly when loading or syncing, so those writes
        /// raise no events.
        /// </summary>
        private int _id_historia_persona;

        private int _id_persona;

        /// <summary>
        /// Key of the birth city; the Ciudad1 association uses it as ThisKey, so it must agree with
        /// _Ciudad1 whenever that reference holds an entity.
        /// </summary>
        private System.Nullable<int> _id_ciudad_nacimiento;

        /// <summary>
        /// Key paired with _Estado_Civil; stays null when no marital status row is linked.
        /// </summary>
        private System.Nullable<int> _id_estado_civil;

        /// <summary>
        /// Key of the current city, paired with the Ciudad association and _Ciudad, not with
        /// Ciudad1 or Ciudad2.
        /// </summary>
        private System.Nullable<int> _id_ciudad_actual;

        /// <summary>
        /// Key paired with _Escolaridad; it matches Escolaridad.id_escolaridad on the other side.
        /// </summary>
        private System.Nullable<int> _id_escolaridad;

        /// <summary>
        /// Key paired with _Carreras; the association compares it with Carreras.id_carrera, not
        /// with a column of the same name.
        /// </summary>
        private System.Nullable<int> _id_titulo_profesional;

        /// <summary>
        /// Key of the institution's city, paired with the Ciudad2 association and _Ciudad2.
        /// </summary>
        private System.Nullable<int> _id_ciudad_institucion;

        private string _numero_empleado;

        private string _identificador_personal;

        private string _primer_nombre;

        private string _segundo_nombre;

        private string _apellido_paterno;

        private string _apellido_materno;

        private string _sexo;

        private string _correo_electronico;

        private string _institucion_educativa;

        private string _ultimo_puesto;

        private string _ultima_empresa;

        private string _telefono_particular;

        private string _telefono_movil;

        private string _domicilio_actual;

        /// <summary>
        /// Maps a NOT NULL column with a non-nullable type, so the field can never carry null; a
        /// newly built object holds default(DateTime) until something assigns it.
        /// </summary>
        private System.DateTime _fecha_registro;

        /// <summary>
        /// Photo bytes; with the curriculum field below, the only columns mapped with
        /// UpdateCheck.Never, so neither one takes part in the optimistic concurrency comparison on
        /// update.
        /// </summary>
        private System.Data.Linq.Binary _fotografia;

        private System.Data.Linq.Binary _curriculum;

        private bool _bit_candidato;

        private int _id_empresa;

        private bool _bit_RH;

        private System.Nullable<System.DateTime> _inicio_historico;

        private System.Nullable<System.DateTime> _fin_historico;

        private string _facebook;

        private string _twitter;

        /// <summary>
        /// Held and mapped as VarChar(100) text, not as a date; nothing in this class parses or
        /// validates its content.
        /// </summary>
        private string _fecha_nacimiento;

        /// <summary>
        /// Reference to the Carreras row named by _id_titulo_profesional. All six EntityRef fields
        /// start empty and report HasLoadedOrAssignedValue as false until loaded or set through
        /// their property.
        /// </summary>
        private EntityRef<Carreras> _Carreras;

        /// <summary>
        /// The three Ciudad references differ only in which key and which collection on Ciudad they
        /// use. This one goes with the current city key and Ciudad.Historia_Persona, _Ciudad1 with
        /// the birth city key and Historia_Persona1, and _Ciudad2 with the institution city key and
        /// Historia_Persona2.
        /// </summary>
        private EntityRef<Ciudad> _Ciudad;

        private EntityRef<Ciudad> _Ciudad1;

        private EntityRef<Ciudad> _Ciudad2;

        private EntityRef<Escolaridad> _Escolaridad;

        private EntityRef<Estado_Civil> _Estado_Civil;

        /// <summary>
        /// Builds an unattached row: every scalar keeps its type default and every association is
        /// empty, so any key setter may be used freely until an association is set.
        /// </summary>
        public Historia_Persona()
        {
            // EntityRef is a struct, so default gives a reference with no entity and no deferred
            // source. Its HasLoadedOrAssignedValue is false, which is what lets the key setters
            // below accept changes.
            this._Carreras = default(EntityRef<Carreras>);
            this._Ciudad = default(EntityRef<Ciudad>);
            this._Ciudad1 = default(EntityRef<Ciudad>);
            this._Ciudad2 = default(EntityRef<Ciudad>);
            this._Escolaridad = default(EntityRef<Escolaridad>);
            this._Estado_Civil = default(EntityRef<Estado_Civil>);
        }

        /// <summary>
        /// IsDbGenerated with AutoSync.OnInsert means the database produces this value and LINQ to
        /// SQL copies it back into the field after an insert is submitted. A value set here before
        /// insert is not what ends up in the row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_historia_persona", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int id_historia_persona
        {
            get
            {
                return this._id_historia_persona;
            }
            set
            {
                if ((this._id_historia_persona != value))
                {
                    // The Changing notification comes before the field write so that a listener
                    // still sees the old value on this object when it reacts.
                    this.SendPropertyChanging();
                    this._id_historia_persona = value;
                    this.SendPropertyChanged("id_historia_persona");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona", DbType="Int NOT NULL")]
        public int id_persona
        {
            get
            {
                return this._id_persona;
            }
            set
            {
                // For this NOT NULL column zero is an ordinary value, not a marker for "unset";
                // the class does no range check.
                if ((this._id_persona != value))
                {
                    this.SendPropertyChanging();
                    this._id_persona = value;
                    this.SendPropertyChanged("id_persona");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_ciudad_nacimiento", DbType="Int")]
        public System.Nullable<int> id_ciudad_nacimiento
        {
            get
            {
                return this._id_ciudad_nacimiento;
            }
            set
            {
                // Nullable comparison treats two nulls as equal and null against a number as
                // different. Setting null on a null key therefore does nothing, and no exception
                // is thrown even when Ciudad1 is loaded.
                if ((this._id_ciudad_nacimiento != value))
                {
                    // Once Ciudad1 holds a loaded or assigned city, the key may change only
                    // through that property. For example, after Ciudad1 is set to a city whose
                    // id_ciudad is 7, setting this property to 7 is a no-op, but setting it to 9
                    // throws ForeignKeyReferenceAlreadyHasValueException before any event or
                    // write.
                    if (this._Ciudad1.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_ciudad_nacimiento = value;
                    this.SendPropertyChanged("id_ciudad_nacimiento");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estado_civil", DbType="Int")]
        public System.Nullable<int> id_estado_civil
        {
            get
            {
                return this._id_estado_civil;
            }
            set
            {
                if ((this._id_estado_civil != value))
                {
                    // Same guard as the other key setters, tied to _Estado_Civil: change the key
                    // through Estado_Civil instead once that reference holds an entity.
                    if (this._Estado_Civil.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_estado_civil = value;
                    this.SendPropertyChanged("id_estado_civil");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_ciudad_actual", DbType="Int")]
        public System.Nullable<int> id_ciudad_actual
        {
            get
            {
                return this._id_ciudad_actual;
            }
            set
            {
                if ((this._id_ciudad_actual != value))
                {
                    // The current city key is guarded by _Ciudad, the reference the Ciudad
                    // association pairs with it, not by _Ciudad1 or _Ciudad2.
                    if (this._Ciudad.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_ciudad_actual = value;
                    this.SendPropertyChanged("id_ciudad_actual");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_escolaridad", DbType="Int")]
        public System.Nullable<int> id_escolaridad
        {
            get
            {
                return this._id_escolaridad;
            }
            set
            {
                if ((this._id_escolaridad != value))
                {
                    // Guarded by _Escolaridad; assigning Escolaridad = null first clears the key,
                    // but the reference then counts as assigned, so this setter still refuses a
                    // different number.
                    if (this._Escolaridad.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_escolaridad = value;
                    this.SendPropertyChanged("id_escolaridad");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_titulo_profesional", DbType="Int")]
        public System.Nullable<int> id_titulo_profesional
        {
            get
            {
                return this._id_titulo_profesional;
            }
            set
            {
                if ((this._id_titulo_profesional != value))
                {
                    // The title key is guarded by _Carreras, since the Carreras association maps
                    // it to Carreras.id_carrera.
                    if (this._Carreras.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_titulo_profesional = value;
                    this.SendPropertyChanged("id_titulo_profesional");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_ciudad_institucion", DbType="Int")]
        public System.Nullable<int> id_ciudad_institucion
        {
            get
            {
                return this._id_ciudad_institucion;
            }
            set
            {
                if ((this._id_ciudad_institucion != value))
                {
                    // The institution city key is guarded by _Ciudad2, the third Ciudad role.
                    if (this._Ciudad2.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_ciudad_institucion = value;
                    this.SendPropertyChanged("id_ciudad_institucion");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_numero_empleado", DbType="VarChar(100)")]
        public string numero_empleado
        {
            get
            {
                return this._numero_empleado;
            }
            set
            {
                // String inequality compares content, so assigning an equal string built elsewhere
                // does nothing. Null and the empty string count as different, so switching between
                // them raises both notifications.
                if ((this._numero_empleado != value))
                {
                    this.SendPropertyChanging();
                    this._numero_empleado = value;
                    this.SendPropertyChanged("numero_empleado");
                }
            }
        }

        /// <summary>
        /// No length check is made against VarChar(100) here; the column size applies only in the
        /// database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_identificador_personal", DbType="VarChar(100)")]
        public string identificador_personal
        {
            get
            {
                return this._identificador_personal;
            }
            set
            {
                if ((this._identificador_personal != value))
                {
                    this.SendPropertyChanging();
                    this._identificador_personal = value;
                    this.SendPropertyChanged("identificador_personal");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_primer_nombre", DbType="VarChar(100)")]
        public string primer_nombre
        {
            get
            {
                return this._primer_nombre;
            }
            set
            {
                if ((this._primer_nombre != value))
                {
                    this.SendPropertyChanging();
                    this._primer_nombre = value;
                    this.SendPropertyChanged("primer_nombre");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_segundo_nombre", DbType="VarChar(100)")]
        public string segundo_nombre
        {
            get
            {
                return this._segundo_nombre;
            }
            set
            {
                if ((this._segundo_nombre != value))
                {
                    this.SendPropertyChanging();
                    this._segundo_nombre = value;
                    this.SendPropertyChanged("segundo_nombre");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_apellido_paterno", DbType="VarChar(100)")]
        public string apellido_paterno
        {
            get
            {
                return this._apellido_paterno;
            }
            set
            {
                if ((this._apellido_paterno != value))
                {
                    this.SendPropertyChanging();
                    this._apellido_paterno = value;
                    this.SendPropertyChanged("apellido_paterno");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_apellido_materno", DbType="VarChar(100)")]
        public string apellido_materno
        {
            get
            {
                return this._apellido_materno;
            }
            set
            {
                if ((this._apellido_materno != value))
                {
                    this.SendPropertyChanging();
                    this._apellido_materno = value;
                    this.SendPropertyChanged("apellido_materno");
                }
            }
        }

        /// <summary>
        /// The column allows only five characters; the class itself accepts any string.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sexo", DbType="VarChar(5)")]
        public string sexo
        {
            get
            {
                return this._sexo;
            }
            set
            {
                if ((this._sexo != value))
                {
                    this.SendPropertyChanging();
                    this._sexo = value;
                    this.SendPropertyChanged("sexo");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_correo_electronico", DbType="VarChar(100)")]
        public string correo_electronico
        {
            get
            {
                return this._correo_electronico;
            }
            set
            {
                if ((this._correo_electronico != value))
                {
                    this.SendPropertyChanging();
                    this._correo_electronico = value;
                    this.SendPropertyChanged("correo_electronico");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_institucion_educativa", DbType="VarChar(150)")]
        public string institucion_educativa
        {
            get
            {
                return this._institucion_educativa;
            }
            set
            {
                if ((this._institucion_educativa != value))
                {
                    this.SendPropertyChanging();
                    this._institucion_educativa = value;
                    this.SendPropertyChanged("institucion_educativa");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ultimo_puesto", DbType="VarChar(150)")]
        public string ultimo_puesto
        {
            get
            {
                return this._ultimo_puesto;
            }
            set
            {
                if ((this._ultimo_puesto != value))
                {
                    this.SendPropertyChanging();
                    this._ultimo_puesto = value;
                    this.SendPropertyChanged("ultimo_puesto");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ultima_empresa", DbType="VarChar(150)")]
        public string ultima_empresa
        {
            get
            {
                return this._ultima_empresa;
            }
            set
            {
                if ((this._ultima_empresa != value))
                {
                    this.SendPropertyChanging();
                    this._ultima_empresa = value;
                    this.SendPropertyChanged("ultima_empresa");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_telefono_particular", DbType="VarChar(100)")]
        public string telefono_particular
        {
            get
            {
                return this._telefono_particular;
            }
            set
            {
                if ((this._telefono_particular != value))
                {
                    this.SendPropertyChanging();
                    this._telefono_particular = value;
                    this.SendPropertyChanged("telefono_particular");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_telefono_movil", DbType="VarChar(100)")]
        public string telefono_movil
        {
            get
            {
                return this._telefono_movil;
            }
            set
            {
                if ((this._telefono_movil != value))
                {
                    this.SendPropertyChanging();
                    this._telefono_movil = value;
                    this.SendPropertyChanged("telefono_movil");
                }
            }
        }

        /// <summary>
        /// The longest text column here at VarChar(400); like the others it is nullable and
        /// unchecked in code.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_domicilio_actual", DbType="VarChar(400)")]
        public string domicilio_actual
        {
            get
            {
                return this._domicilio_actual;
            }
            set
            {
                if ((this._domicilio_actual != value))
                {
                    this.SendPropertyChanging();
                    this._domicilio_actual = value;
                    this.SendPropertyChanged("domicilio_actual");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_registro", DbType="DateTime NOT NULL")]
        public System.DateTime fecha_registro
        {
            get
            {
                return this._fecha_registro;
            }
            set
            {
                // DateTime inequality compares ticks, so a value with the same ticks but a
                // different Kind counts as equal and is ignored.
                if ((this._fecha_registro != value))
                {
                    this.SendPropertyChanging();
                    this._fecha_registro = value;
                    this.SendPropertyChanged("fecha_registro");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fotografia", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
        public System.Data.Linq.Binary fotografia
        {
            get
            {
                return this._fotografia;
            }
            set
            {
                // Compared with the Binary inequality operator; the column is VarBinary(MAX) and,
                // under UpdateCheck.Never, its old content is never sent back to the database as a
                // concurrency condition.
                if ((this._fotografia != value))
                {
                    this.SendPropertyChanging();
                    this._fotografia = value;
                    this.SendPropertyChanged("fotografia");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_curriculum", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
        public System.Data.Linq.Binary curriculum
        {
            get
            {
                return this._curriculum;
            }
            set
            {
                // Treated like the photo column: compared with the Binary operator and left out of
                // update concurrency checks.
                if ((this._curriculum != value))
                {
                    this.SendPropertyChanging();
                    this._curriculum = value;
                    this.SendPropertyChanged("curriculum");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_candidato", DbType="Bit NOT NULL")]
        public bool bit_candidato
        {
            get
            {
                return this._bit_candidato;
            }
            set
            {
                // A NOT NULL bit column mapped to bool, so a new object reads false until set.
                if ((this._bit_candidato != value))
                {
                    this.SendPropertyChanging();
                    this._bit_candidato = value;
                    this.SendPropertyChanged("bit_candidato");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", DbType="Int NOT NULL")]
        public int id_empresa
        {
            get
            {
                return this._id_empresa;
            }
            set
            {
                // Plain NOT NULL key with no association here, so unlike the nullable keys above
                // it has no guard and can always be changed.
                if ((this._id_empresa != value))
                {
                    this.SendPropertyChanging();
                    this._id_empresa = value;
                    this.SendPropertyChanged("id_empresa");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_RH", DbType="Bit NOT NULL")]
        public bool bit_RH
        {
            get
            {
                return this._bit_RH;
            }
            set
            {
                // Another NOT NULL bit column, false on a new object.
                if ((this._bit_RH != value))
                {
                    this.SendPropertyChanging();
                    this._bit_RH = value;
                    this.SendPropertyChanged("bit_RH");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inicio_historico", DbType="DateTime")]
        public System.Nullable<System.DateTime> inicio_historico
        {
            get
            {
                return this._inicio_historico;
            }
            set
            {
                // Nullable so the column may be left empty; nothing here requires the start to
                // come before the end date below.
                if ((this._inicio_historico != value))
                {
                    this.SendPropertyChanging();
                    this._inicio_historico = value;
                    this.SendPropertyChanged("inicio_historico");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fin_historico", DbType="DateTime")]
        public System.Nullable<System.DateTime> fin_historico
        {
            get
            {
                return this._fin_historico;
            }
            set
            {
                // Independent of inicio_historico; the class sets each without looking at the
                // other.
                if ((this._fin_historico != value))
                {
                    this.SendPropertyChanging();
                    this._fin_historico = value;
                    this.SendPropertyChanged("fin_historico");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_facebook", DbType="VarChar(100)")]
        public string facebook
        {
            get
            {
                return this._facebook;
            }
            set
            {
                // Free text up to VarChar(100) in the database, with no format check here.
                if ((this._facebook != value))
                {
                    this.SendPropertyChanging();
                    this._facebook = value;
                    this.SendPropertyChanged("facebook");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_twitter", DbType="VarChar(100)")]
        public string twitter
        {
            get
            {
                return this._twitter;
            }
            set
            {
                if ((this._twitter != value))
                {
                    this.SendPropertyChanging();
                    this._twitter = value;
                    this.SendPropertyChanged("twitter");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_nacimiento", DbType="VarChar(100)")]
        public string fecha_nacimiento
        {
            get
            {
                return this._fecha_nacimiento;
            }
            set
            {
                // Content is compared as text, so two spellings of the same date count as
                // different values.
                if ((this._fecha_nacimiento != value))
                {
                    this.SendPropertyChanging();
                    this._fecha_nacimiento = value;
                    this.SendPropertyChanged("fecha_nacimiento");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Carreras_Historia_Persona", Storage="_Carreras", ThisKey="id_titulo_profesional", OtherKey="id_carrera", IsForeignKey=true)]
        public Carreras Carreras
        {
            get
            {
                return this._Carreras.Entity;
            }
            set
            {
                // Reading Entity here gives the current parent, which may load it if the reference
                // is deferred.
                Carreras previousValue = this._Carreras.Entity;
                // The second test makes the body run even when the value matches, as long as
                // nothing was loaded or assigned yet. For example, on a new row Carreras = null
                // still runs, clears the key and marks the reference as assigned; from then on the
                // id_titulo_profesional setter throws on a new number.
                if (((previousValue != value) 
                            || (this._Carreras.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old parent's collection is touched.
                        // If that removal sets this property back to null, the nested call finds
                        // previous and new values both null with the reference assigned, and
                        // returns without recursing.
                        this._Carreras.Entity = null;
                        previousValue.Historia_Persona.Remove(this);
                    }
                    // Entity is assigned before the new parent's collection is touched. If adding
                    // this row makes the parent set Carreras to itself, the nested call finds the
                    // same value and stops.
                    this._Carreras.Entity = value;
                    if ((value != null))
                    {
                        value.Historia_Persona.Add(this);
                        // Writes the field directly, not through id_titulo_profesional, whose
                        // guard would throw now that the reference is assigned. So no notification
                        // is raised for the key, only for Carreras.
                        this._id_titulo_profesional = value.id_carrera;
                    }
                    else
                    {
                        // With no parent the key becomes null, so the row is stored with no title
                        // link.
                        this._id_titulo_profesional = default(Nullable<int>);
                    }
                    // Only the association name is reported; listeners bound to
                    // id_titulo_profesional get no Changed event for the key copied above.
                    this.SendPropertyChanged("Carreras");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Ciudad_Historia_Persona", Storage="_Ciudad", ThisKey="id_ciudad_actual", OtherKey="id_ciudad", IsForeignKey=true)]
        public Ciudad Ciudad
        {
            get
            {
                return this._Ciudad.Entity;
            }
            set
            {
                // Same steps as Carreras: detach from the old city, attach to the new one, then
                // copy id_ciudad into the current city key.
                Ciudad previousValue = this._Ciudad.Entity;
                if (((previousValue != value) 
                            || (this._Ciudad.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Ciudad.Entity = null;
                        // The current city role uses Ciudad.Historia_Persona; a row is listed
                        // there only while this association points at that city.
                        previousValue.Historia_Persona.Remove(this);
                    }
                    this._Ciudad.Entity = value;
                    if ((value != null))
                    {
                        value.Historia_Persona.Add(this);
                        // Fills the current city key from the parent's id_ciudad. If the city is
                        // new and its id has not been generated yet, whatever id_ciudad holds at
                        // this moment is copied.
                        this._id_ciudad_actual = value.id_ciudad;
                    }
                    else
                    {
                        this._id_ciudad_actual = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Ciudad");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Ciudad_Historia_Persona1", Storage="_Ciudad1", ThisKey="id_ciudad_nacimiento", OtherKey="id_ciudad", IsForeignKey=true)]
        public Ciudad Ciudad1
        {
            get
            {
                return this._Ciudad1.Entity;
            }
            set
            {
                // Birth city role: identical flow to Ciudad, but it must use Historia_Persona1 and
                // the birth city key. Mixing roles would put the row in the wrong collection on
                // Ciudad.
                Ciudad previousValue = this._Ciudad1.Entity;
                if (((previousValue != value) 
                            || (this._Ciudad1.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Ciudad1.Entity = null;
                        // Removes this row from the old birth city's second collection, after
                        // clearing the reference so that any nested call stops at once.
                        previousValue.Historia_Persona1.Remove(this);
                    }
                    this._Ciudad1.Entity = value;
                    if ((value != null))
                    {
                        value.Historia_Persona1.Add(this);
                        // The birth city key takes the parent's id_ciudad, keeping the column and
                        // the reference in step for the next submit.
                        this._id_ciudad_nacimiento = value.id_ciudad;
                    }
                    else
                    {
                        this._id_ciudad_nacimiento = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Ciudad1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Ciudad_Historia_Persona2", Storage="_Ciudad2", ThisKey="id_ciudad_institucion", OtherKey="id_ciudad", IsForeignKey=true)]
        public Ciudad Ciudad2
        {
            get
            {
                return this._Ciudad2.Entity;
            }
            set
            {
                // Institution city role, tied to Historia_Persona2 and the institution city key.
                Ciudad previousValue = this._Ciudad2.Entity;
                if (((previousValue != value) 
                            || (this._Ciudad2.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Ciudad2.Entity = null;
                        // Leaves the old city's third collection; the other two collections on
                        // that city are left as they are.
                        previousValue.Historia_Persona2.Remove(this);
                    }
                    this._Ciudad2.Entity = value;
                    if ((value != null))
                    {
                        value.Historia_Persona2.Add(this);
                        // Copies id_ciudad into the institution city key without raising a
                        // notification for that key.
                        this._id_ciudad_institucion = value.id_ciudad;
                    }
                    else
                    {
                        this._id_ciudad_institucion = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Ciudad2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Escolaridad_Historia_Persona", Storage="_Escolaridad", ThisKey="id_escolaridad", OtherKey="id_escolaridad", IsForeignKey=true)]
        public Escolaridad Escolaridad
        {
            get
            {
                return this._Escolaridad.Entity;
            }
            set
            {
                // Escolaridad on both sides uses a column named id_escolaridad, so the copy below
                // reads the parent's key of the same name.
                Escolaridad previousValue = this._Escolaridad.Entity;
                if (((previousValue != value) 
                            || (this._Escolaridad.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Escolaridad.Entity = null;
                        // Detaches from the old education level's collection after clearing the
                        // reference.
                        previousValue.Historia_Persona.Remove(this);
                    }
                    this._Escolaridad.Entity = value;
                    if ((value != null))
                    {
                        value.Historia_Persona.Add(this);
                        // Copies the parent's key into the field directly, skipping the guarded
                        // id_escolaridad setter.
                        this._id_escolaridad = value.id_escolaridad;
                    }
                    else
                    {
                        this._id_escolaridad = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Escolaridad");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Estado_Civil_Historia_Persona", Storage="_Estado_Civil", ThisKey="id_estado_civil", OtherKey="id_estado_civil", IsForeignKey=true)]
        public Estado_Civil Estado_Civil
        {
            get
            {
                return this._Estado_Civil.Entity;
            }
            set
            {
                // Same flow for marital status; the key is copied from
                // Estado_Civil.id_estado_civil.
                Estado_Civil previousValue = this._Estado_Civil.Entity;
                if (((previousValue != value) 
                            || (this._Estado_Civil.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Estado_Civil.Entity = null;
                        // Detaches from the old marital status's collection after clearing the
                        // reference.
                        previousValue.Historia_Persona.Remove(this);
                    }
                    this._Estado_Civil.Entity = value;
                    if ((value != null))
                    {
                        value.Historia_Persona.Add(this);
                        // The key follows the new parent; assigning null through the else branch
                        // leaves it null.
                        this._id_estado_civil = value.id_estado_civil;
                    }
                    else
                    {
                        this._id_estado_civil = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Estado_Civil");
                }
            }
        }

        /// <summary>
        /// Raised with the shared empty-name arguments before each accepted write, whether to a
        /// column or to an association.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after each accepted write with the name of the property that was set. An
        /// association write reports only the association's name, never the key it also changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises nothing when no handler is attached, so objects built outside a DataContext skip
        /// notifications entirely. Being protected virtual lets a subclass replace how the event is
        /// raised for every setter at once.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Always passes the shared empty-name arguments, whatever property is changing.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds a fresh argument object for each call carrying the given name; every caller in
        /// this class passes a literal matching its own property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Handlers run synchronously within the setter, after the field already holds the
                // new value.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore 1591
