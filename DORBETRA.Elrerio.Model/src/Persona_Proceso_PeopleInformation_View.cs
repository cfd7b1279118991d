/*
 * Maps each row of the database object ElrerioUser.Persona_Proceso_PeopleInformation_View onto one
 * instance of a LINQ to SQL entity class, so a DataContext query against this type returns these
 * objects with every column copied into a private field. The class holds no logic of its own. Each
 * public property pairs with one backing field, named by the Storage value in its Column
 * attribute, and only reads or writes that field. Because the mapping names the fields, LINQ to
 * SQL fills them directly when it builds objects from query results, and the property setters run
 * only when other code assigns values. No column is marked as a primary key, so the DataContext
 * can read these objects but cannot insert, update or delete them through SubmitChanges.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// The Name string is the exact schema-qualified object that LINQ to SQL places in the FROM
    /// clause of the SQL it generates. Renaming the class leaves queries untouched, but editing
    /// this string points every query built on this type at a different object.
    /// </summary>
    [Table(Name = "ElrerioUser.Persona_Proceso_PeopleInformation_View")]
    public class Persona_Proceso_PeopleInformation_View
    {
        #region Atributos y Propiedades Mapeadas con Tabla
        /// <summary>
        /// These backing fields hold the column values. Each name must match the Storage string of
        /// its Column attribute below character for character. Otherwise LINQ to SQL reports a bad
        /// Storage member when it builds the mapping, before any row is read.
        /// </summary>
        private int _id_persona;

        /// <summary>
        /// This is a non-nullable int, like every Int NOT NULL column here. An instance made with
        /// the constructor and never filled holds 0, which looks the same as a real 0 read from the
        /// database.
        /// </summary>
        private int _id_persona_proceso;

        /// <summary>
        /// This is nullable because its column allows NULL. A row with no value leaves HasValue
        /// false, and reading .Value on it then throws InvalidOperationException.
        /// </summary>
        private System.Nullable<int> _id_reclutador;

        /// <summary>
        /// The field carries no length check. The VarChar size appears only in the Column attribute
        /// further down, and nothing here trims or rejects longer text.
        /// </summary>
        private string _nombre_persona;

        /// <summary>
        /// DateTime is a value type, so an instance not filled from the database holds
        /// DateTime.MinValue here rather than null.
        /// </summary>
        private System.DateTime _fecha_registro;

        /// <summary>
        /// The value is kept as text rather than DateTime. Whatever format the database returns
        /// passes through unparsed, and any sorting on this field orders the values as strings, not
        /// as dates.
        /// </summary>
        private string _fecha_nacimiento;

        private System.Nullable<int> _id_puesto;

        private System.Nullable<int> _id_elemento_ua;

        private System.Nullable<int> _id_nivel_organizacional;

        private string _puesto;

        private string _nombre_vacante;

        /// <summary>
        /// The numeric status here and the text in _estatus_persona come from separate columns.
        /// Nothing in this class keeps the two consistent; each simply holds what the row returned.
        /// </summary>
        private int _id_estatus_persona;

        private string _estatus_persona;

        private int _id_estatus_proceso;

        /// <summary>
        /// This is a plain bool because the column is Bit NOT NULL. Unlike the nullable Bit flags
        /// further down, it has no null state and defaults to false.
        /// </summary>
        private bool _proceso_activo;

        private string _estatus_proceso;

        private int _id_vacante;

        private int _id_estatus_vacante;

        /// <summary>
        /// This is held as an int, like _id_estatus_vacante, while _estatus_persona and
        /// _estatus_proceso are strings. No text form of this status is among the fields of this
        /// class.
        /// </summary>
        private int _estatus_vacante;

        /// <summary>
        /// This is a double for a Float column, whereas the matching _comp and _ent figures below
        /// are decimal. Arithmetic mixing them needs an explicit cast, since C# converts implicitly
        /// in neither direction between double and decimal.
        /// </summary>
        private System.Nullable<double> _rendimiento_psi;

        private System.Nullable<double> _excedente_psi;

        private string _color_psi;

        private string _nombre_color_psi;

        private string _clasificacion_psi;

        /// <summary>
        /// This is a three-state flag: true, false, or null when the Bit column is NULL. A test
        /// like == true treats null the same as false, and GetValueOrDefault() also turns null into
        /// false.
        /// </summary>
        private System.Nullable<bool> _INT_reporte;

        /// <summary>
        /// Decimal keeps the exact two-place values of the Decimal(5,2) column without the binary
        /// rounding a double would add.
        /// </summary>
        private System.Nullable<decimal> _rendimiento_comp;

        private System.Nullable<decimal> _excedente_comp;

        private string _color_comp;

        private string _nombre_color_comp;

        private string _solidez_comp;

        private string _clasificacion_comp;

        private System.Nullable<bool> _COMP_reporte;

        private System.Nullable<decimal> _rendimiento_ent;

        private System.Nullable<decimal> _excedente_ent;

        private string _color_ent;

        private string _nombre_color_ent;

        private string _clasificacion_ent;

        private System.Nullable<bool> _ENT_reporte;

        /// <summary>
        /// This is one of the flags that has a _reporte field but no _prueba partner. The same
        /// holds for _INT_reporte, _COMP_reporte and _ENT_reporte.
        /// </summary>
        private System.Nullable<bool> _ENP_reporte;

        /// <summary>
        /// From here to _WON_reporte, the flags come in _prueba/_reporte pairs sharing a prefix.
        /// Each field of a pair is read on its own, so a row may carry true in one and null in the
        /// other.
        /// </summary>
        private System.Nullable<bool> _IA_prueba;

        private System.Nullable<bool> _IA_reporte;

        private System.Nullable<bool> _TMN_prueba;

        private System.Nullable<bool> _TMN_reporte;

        private System.Nullable<bool> _BTA_prueba;

        private System.Nullable<bool> _BTA_reporte;

        private System.Nullable<bool> _GDN_prueba;

        private System.Nullable<bool> _GDN_reporte;

        private System.Nullable<bool> _CLE_prueba;

        private System.Nullable<bool> _CLE_reporte;

        private System.Nullable<bool> _VPSW_prueba;

        private System.Nullable<bool> _VPSW_reporte;

        private System.Nullable<bool> _MMPI_prueba;

        private System.Nullable<bool> _MMPI_reporte;

        private System.Nullable<bool> _VALL_prueba;

        private System.Nullable<bool> _VALL_reporte;

        private System.Nullable<bool> _RAV_prueba;

        private System.Nullable<bool> _RAV_reporte;

        private System.Nullable<bool> _CP_prueba;

        private System.Nullable<bool> _CP_reporte;

        private System.Nullable<bool> _BAR_prueba;

        private System.Nullable<bool> _BAR_reporte;

        private System.Nullable<bool> _LIFO_prueba;

        private System.Nullable<bool> _LIFO_reporte;

        private System.Nullable<bool> _PPV_prueba;

        private System.Nullable<bool> _PPV_reporte;

        private System.Nullable<bool> _CPShort_prueba;

        private System.Nullable<bool> _CPShort_reporte;

        private System.Nullable<bool> _WON_prueba;

        private System.Nullable<bool> _WON_reporte;

        /// <summary>
        /// These identifiers are nullable ints, so a missing link in the row shows up as null
        /// rather than 0.
        /// </summary>
        private System.Nullable<int> _id_perfil;

        private System.Nullable<int> _id_baremo_tmn;

        private System.Nullable<int> _id_baremo_gdn;

        private System.Nullable<int> _id_baremo_bta;

        private System.Nullable<int> _id_configuracion_comp;

        /// <summary>
        /// This is one of the few non-nullable ids. It defaults to 0 on an instance that was
        /// constructed but never filled.
        /// </summary>
        private int _id_empresa;

        private System.Nullable<int> _id_titulo_profesional;

        /// <summary>
        /// The field holds text up to the VarChar(300) declared on its Column attribute. It sits
        /// beside the nullable numeric _id_titulo_profesional without any link enforced between
        /// them.
        /// </summary>
        private string _carrera;

        private System.Nullable<int> _id_universidad;

        private string _institucion_educativa;

        #endregion

        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to create an object for each result
        /// row before it writes the fields. Adding only constructors that take parameters would
        /// stop materialization of this type.
        /// </summary>
        public Persona_Proceso_PeopleInformation_View() { }

        /// <summary>
        /// Storage tells LINQ to SQL to write the column value straight into _id_persona when
        /// loading a row, bypassing the setter below. DbType records the SQL type and nullability
        /// of the column; the C# property type must be able to hold it, here int for Int NOT NULL.
        /// </summary>
        [Column(Storage = "_id_persona", DbType = "Int NOT NULL")]
        public int id_persona
        {
            // The getter only returns the field, so reading a property never touches the database
            // or changes state.
            get
            {
                return this._id_persona;
            }
            set
            {
                // The guard skips the assignment when the value is unchanged. Since the class
                // raises no change notifications, assigning an equal or a different value has no
                // effect beyond the field.
                if ((this._id_persona != value))
                {
                    this._id_persona = value;
                }
            }
        }
        [Column(Storage = "_id_persona_proceso", DbType = "Int NOT NULL")]
        public int id_persona_proceso
        {
            get
            {
                return this._id_persona_proceso;
            }
            set
            {
                if ((this._id_persona_proceso != value))
                {
                    this._id_persona_proceso = value;
                }
            }
        }

        /// <summary>
        /// The nullable int matches an Int column that allows NULL. Code that needs a number must
        /// handle null, for example with GetValueOrDefault(), which returns 0.
        /// </summary>
        [Column(Storage = "_id_reclutador", DbType = "Int")]
        public System.Nullable<int> id_reclutador
        {
            get
            {
                return this._id_reclutador;
            }
            set
            {
                // The lifted != compares nullable ints by HasValue and then by value. Assigning
                // null over null gives false and skips the write; assigning 7 over null gives true
                // and stores 7.
                if ((this._id_reclutador != value))
                {
                    this._id_reclutador = value;
                }
            }
        }

        /// <summary>
        /// VarChar(200) is declared only as metadata. The setter accepts a string of any length, so
        /// a 250-character name stays whole in the field.
        /// </summary>
        [Column(Storage = "_nombre_persona", DbType = "VarChar(200)")]
        public string nombre_persona
        {
            get
            {
                return this._nombre_persona;
            }
            set
            {
                if ((this._nombre_persona != value))
                {
                    this._nombre_persona = value;
                }
            }
        }

        /// <summary>
        /// A DateTime NOT NULL column maps to a non-nullable DateTime, so every loaded row carries
        /// a date. An unset instance shows DateTime.MinValue.
        /// </summary>
        [Column(Storage = "_fecha_registro", DbType = "DateTime NOT NULL")]
        public System.DateTime fecha_registro
        {
            get
            {
                return this._fecha_registro;
            }
            set
            {
                if ((this._fecha_registro != value))
                {
                    this._fecha_registro = value;
                }
            }
        }

        /// <summary>
        /// The column is VarChar(100) mapped to string. Callers needing a date must parse the text
        /// themselves and cope with whatever format or empty value the row holds.
        /// </summary>
        [Column(Storage = "_fecha_nacimiento", DbType = "VarChar(100)")]
        public string fecha_nacimiento
        {
            get
            {
                return this._fecha_nacimiento;
            }
            set
            {
                // String != compares contents ordinally, not references. Assigning a different
                // string object with the same characters leaves the existing field untouched.
                if ((this._fecha_nacimiento != value))
                {
                    this._fecha_nacimiento = value;
                }
            }
        }

        [Column(Storage = "_id_puesto", DbType = "Int")]
        public System.Nullable<int> id_puesto
        {
            get
            {
                return this._id_puesto;
            }
            set
            {
                if ((this._id_puesto != value))
                {
                    this._id_puesto = value;
                }
            }
        }

        [Column(Storage = "_id_elemento_ua", DbType = "Int")]
        public System.Nullable<int> id_elemento_ua
        {
            get
            {
                return this._id_elemento_ua;
            }
            set
            {
                if ((this._id_elemento_ua != value))
                {
                    this._id_elemento_ua = value;
                }
            }
        }

        [Column(Storage = "_id_nivel_organizacional", DbType = "Int")]
        public System.Nullable<int> id_nivel_organizacional
        {
            get
            {
                return this._id_nivel_organizacional;
            }
            set
            {
                if ((this._id_nivel_organizacional != value))
                {
                    this._id_nivel_organizacional = value;
                }
            }
        }

        [Column(Storage = "_puesto", DbType = "VarChar(100)")]
        public string puesto
        {
            get
            {
                return this._puesto;
            }
            set
            {
                if ((this._puesto != value))
                {
                    this._puesto = value;
                }
            }
        }

        /// <summary>
        /// The column is declared as VarChar(208), and the setter, like the others, enforces no
        /// length.
        /// </summary>
        [Column(Storage = "_nombre_vacante", DbType = "VarChar(208)")]
        public string nombre_vacante
        {
            get
            {
                return this._nombre_vacante;
            }
            set
            {
                if ((this._nombre_vacante != value))
                {
                    this._nombre_vacante = value;
                }
            }
        }

        [Column(Storage = "_id_estatus_persona", DbType = "Int NOT NULL")]
        public int id_estatus_persona
        {
            get
            {
                return this._id_estatus_persona;
            }
            set
            {
                if ((this._id_estatus_persona != value))
                {
                    this._id_estatus_persona = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull = false declares the column non-nullable for LINQ to SQL. The C# string type
        /// can still hold null, though.
        /// </summary>
        [Column(Storage = "_estatus_persona", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
        public string estatus_persona
        {
            get
            {
                return this._estatus_persona;
            }
            set
            {
                // The setter does not check for null, so assigning null stores it despite the
                // non-null declaration on the Column attribute.
                if ((this._estatus_persona != value))
                {
                    this._estatus_persona = value;
                }
            }
        }

        [Column(Storage = "_id_estatus_proceso", DbType = "Int NOT NULL")]
        public int id_estatus_proceso
        {
            get
            {
                return this._id_estatus_proceso;
            }
            set
            {
                if ((this._id_estatus_proceso != value))
                {
                    this._id_estatus_proceso = value;
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL maps to a plain bool here. Filters on this property compare a definite true
        /// or false, with no third state to exclude.
        /// </summary>
        [Column(Storage = "_proceso_activo", DbType = "Bit NOT NULL")]
        public bool proceso_activo
        {
            get
            {
                return this._proceso_activo;
            }
            set
            {
                if ((this._proceso_activo != value))
                {
                    this._proceso_activo = value;
                }
            }
        }

        /// <summary>
        /// This is the second string column declared CanBeNull = false, paired with the numeric
        /// _id_estatus_proceso. The two values are not cross-checked in this class.
        /// </summary>
        [Column(Storage = "_estatus_proceso", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
        public string estatus_proceso
        {
            get
            {
                return this._estatus_proceso;
            }
            set
            {
                if ((this._estatus_proceso != value))
                {
                    this._estatus_proceso = value;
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
                    this._id_vacante = value;
                }
            }
        }

        [Column(Storage = "_id_estatus_vacante", DbType = "Int NOT NULL")]
        public int id_estatus_vacante
        {
            get
            {
                return this._id_estatus_vacante;
            }
            set
            {
                if ((this._id_estatus_vacante != value))
                {
                    this._id_estatus_vacante = value;
                }
            }
        }

        /// <summary>
        /// The column is Int NOT NULL, so this status arrives as a number and defaults to 0 on an
        /// unfilled instance.
        /// </summary>
        [Column(Storage = "_estatus_vacante", DbType = "Int NOT NULL")]
        public int estatus_vacante
        {
            get
            {
                return this._estatus_vacante;
            }
            set
            {
                if ((this._estatus_vacante != value))
                {
                    this._estatus_vacante = value;
                }
            }
        }

        /// <summary>
        /// Float in the database maps to double here. Values read back can show binary rounding,
        /// for example 0.1 stored as the nearest double.
        /// </summary>
        [Column(Storage = "_rendimiento_psi", DbType = "Float")]
        public System.Nullable<double> rendimiento_psi
        {
            get
            {
                return this._rendimiento_psi;
            }
            set
            {
                // Double NaN is never equal to itself, so assigning NaN over NaN passes the guard
                // and rewrites the field. The result is the same value, so nothing observable
                // changes.
                if ((this._rendimiento_psi != value))
                {
                    this._rendimiento_psi = value;
                }
            }
        }

        [Column(Storage = "_excedente_psi", DbType = "Float")]
        public System.Nullable<double> excedente_psi
        {
            get
            {
                return this._excedente_psi;
            }
            set
            {
                if ((this._excedente_psi != value))
                {
                    this._excedente_psi = value;
                }
            }
        }

        /// <summary>
        /// The column is declared as VarChar(10), while the other color columns are VarChar(50) and
        /// VarChar(6). The setter applies none of these limits.
        /// </summary>
        [Column(Storage = "_color_psi", DbType = "VarChar(10)")]
        public string color_psi
        {
            get
            {
                return this._color_psi;
            }
            set
            {
                if ((this._color_psi != value))
                {
                    this._color_psi = value;
                }
            }
        }

        [Column(Storage = "_nombre_color_psi", DbType = "VarChar(50)")]
        public string nombre_color_psi
        {
            get
            {
                return this._nombre_color_psi;
            }
            set
            {
                if ((this._nombre_color_psi != value))
                {
                    this._nombre_color_psi = value;
                }
            }
        }

        [Column(Storage = "_clasificacion_psi", DbType = "VarChar(50)")]
        public string clasificacion_psi
        {
            get
            {
                return this._clasificacion_psi;
            }
            set
            {
                if ((this._clasificacion_psi != value))
                {
                    this._clasificacion_psi = value;
                }
            }
        }

        /// <summary>
        /// Bit maps to bool? here. This flag and the other _reporte flags in the class are
        /// independent fields, each filled from its own column.
        /// </summary>
        [Column(Storage = "_INT_reporte", DbType = "Bit")]
        public System.Nullable<bool> INT_reporte
        {
            get
            {
                return this._INT_reporte;
            }
            set
            {
                if ((this._INT_reporte != value))
                {
                    this._INT_reporte = value;
                }
            }
        }

        /// <summary>
        /// Decimal(5,2) holds at most three digits before the point and two after, so the column
        /// range is -999.99 to 999.99. The C# decimal accepts larger values without complaint.
        /// </summary>
        [Column(Storage = "_rendimiento_comp", DbType = "Decimal(5,2)")]
        public System.Nullable<decimal> rendimiento_comp
        {
            get
            {
                return this._rendimiento_comp;
            }
            set
            {
                // Decimal equality ignores trailing zeros. If the field holds 1.50 and 1.5 is
                // assigned, the guard sees them as equal and skips the write, so ToString still
                // shows "1.50".
                if ((this._rendimiento_comp != value))
                {
                    this._rendimiento_comp = value;
                }
            }
        }

        [Column(Storage = "_excedente_comp", DbType = "Decimal(5,2)")]
        public System.Nullable<decimal> excedente_comp
        {
            get
            {
                return this._excedente_comp;
            }
            set
            {
                if ((this._excedente_comp != value))
                {
                    this._excedente_comp = value;
                }
            }
        }

        [Column(Storage = "_color_comp", DbType = "VarChar(50)")]
        public string color_comp
        {
            get
            {
                return this._color_comp;
            }
            set
            {
                if ((this._color_comp != value))
                {
                    this._color_comp = value;
                }
            }
        }

        [Column(Storage = "_nombre_color_comp", DbType = "VarChar(50)")]
        public string nombre_color_comp
        {
            get
            {
                return this._nombre_color_comp;
            }
            set
            {
                if ((this._nombre_color_comp != value))
                {
                    this._nombre_color_comp = value;
                }
            }
        }

        /// <summary>
        /// The column is declared as VarChar(5); only the attribute records this size, and the
        /// property does not check it.
        /// </summary>
        [Column(Storage = "_solidez_comp", DbType = "VarChar(5)")]
        public string solidez_comp
        {
            get
            {
                return this._solidez_comp;
            }
            set
            {
                if ((this._solidez_comp != value))
                {
                    this._solidez_comp = value;
                }
            }
        }

        [Column(Storage = "_clasificacion_comp", DbType = "VarChar(50)")]
        public string clasificacion_comp
        {
            get
            {
                return this._clasificacion_comp;
            }
            set
            {
                if ((this._clasificacion_comp != value))
                {
                    this._clasificacion_comp = value;
                }
            }
        }

        [Column(Storage = "_COMP_reporte", DbType = "Bit")]
        public System.Nullable<bool> COMP_reporte
        {
            get
            {
                return this._COMP_reporte;
            }
            set
            {
                if ((this._COMP_reporte != value))
                {
                    this._COMP_reporte = value;
                }
            }
        }

        /// <summary>
        /// Decimal(18,2) allows far larger values than the Decimal(5,2) _comp columns, up to
        /// sixteen digits before the point. Both keep two decimal places.
        /// </summary>
        [Column(Storage = "_rendimiento_ent", DbType = "Decimal(18,2)")]
        public System.Nullable<decimal> rendimiento_ent
        {
            get
            {
                return this._rendimiento_ent;
            }
            set
            {
                if ((this._rendimiento_ent != value))
                {
                    this._rendimiento_ent = value;
                }
            }
        }

        [Column(Storage = "_excedente_ent", DbType = "Decimal(18,2)")]
        public System.Nullable<decimal> excedente_ent
        {
            get
            {
                return this._excedente_ent;
            }
            set
            {
                if ((this._excedente_ent != value))
                {
                    this._excedente_ent = value;
                }
            }
        }

        /// <summary>
        /// The column is declared as VarChar(6). Any string length is kept as assigned.
        /// </summary>
        [Column(Storage = "_color_ent", DbType = "VarChar(6)")]
        public string color_ent
        {
            get
            {
                return this._color_ent;
            }
            set
            {
                if ((this._color_ent != value))
                {
                    this._color_ent = value;
                }
            }
        }

        [Column(Storage = "_nombre_color_ent", DbType = "VarChar(50)")]
        public string nombre_color_ent
        {
            get
            {
                return this._nombre_color_ent;
            }
            set
            {
                if ((this._nombre_color_ent != value))
                {
                    this._nombre_color_ent = value;
                }
            }
        }

        [Column(Storage = "_clasificacion_ent", DbType = "VarChar(50)")]
        public string clasificacion_ent
        {
            get
            {
                return this._clasificacion_ent;
            }
            set
            {
                if ((this._clasificacion_ent != value))
                {
                    this._clasificacion_ent = value;
                }
            }
        }

        [Column(Storage = "_ENT_reporte", DbType = "Bit")]
        public System.Nullable<bool> ENT_reporte
        {
            get
            {
                return this._ENT_reporte;
            }
            set
            {
                if ((this._ENT_reporte != value))
                {
                    this._ENT_reporte = value;
                }
            }
        }

        /// <summary>
        /// This is a nullable flag with no _prueba counterpart in this class. Null here means the
        /// column was NULL in that row.
        /// </summary>
        [Column(Storage = "_ENP_reporte", DbType = "Bit")]
        public System.Nullable<bool> ENP_reporte
        {
            get
            {
                return this._ENP_reporte;
            }
            set
            {
                if ((this._ENP_reporte != value))
                {
                    this._ENP_reporte = value;
                }
            }
        }

        /// <summary>
        /// This is the first of the _prueba/_reporte pairs. Each maps a nullable Bit column, so a
        /// pair can be any mix of true, false and null.
        /// </summary>
        [Column(Storage = "_IA_prueba", DbType = "Bit")]
        public System.Nullable<bool> IA_prueba
        {
            get
            {
                return this._IA_prueba;
            }
            set
            {
                // For bool?, the lifted != is true when exactly one side is null or both have
                // different values. Assigning false over null therefore stores false.
                if ((this._IA_prueba != value))
                {
                    this._IA_prueba = value;
                }
            }
        }

        [Column(Storage = "_IA_reporte", DbType = "Bit")]
        public System.Nullable<bool> IA_reporte
        {
            get
            {
                return this._IA_reporte;
            }
            set
            {
                if ((this._IA_reporte != value))
                {
                    this._IA_reporte = value;
                }
            }
        }

        [Column(Storage = "_TMN_prueba", DbType = "Bit")]
        public System.Nullable<bool> TMN_prueba
        {
            get
            {
                return this._TMN_prueba;
            }
            set
            {
                if ((this._TMN_prueba != value))
                {
                    this._TMN_prueba = value;
                }
            }
        }

        [Column(Storage = "_TMN_reporte", DbType = "Bit")]
        public System.Nullable<bool> TMN_reporte
        {
            get
            {
                return this._TMN_reporte;
            }
            set
            {
                if ((this._TMN_reporte != value))
                {
                    this._TMN_reporte = value;
                }
            }
        }

        [Column(Storage = "_BTA_prueba", DbType = "Bit")]
        public System.Nullable<bool> BTA_prueba
        {
            get
            {
                return this._BTA_prueba;
            }
            set
            {
                if ((this._BTA_prueba != value))
                {
                    this._BTA_prueba = value;
                }
            }
        }

        [Column(Storage = "_BTA_reporte", DbType = "Bit")]
        public System.Nullable<bool> BTA_reporte
        {
            get
            {
                return this._BTA_reporte;
            }
            set
            {
                if ((this._BTA_reporte != value))
                {
                    this._BTA_reporte = value;
                }
            }
        }

        [Column(Storage = "_GDN_prueba", DbType = "Bit")]
        public System.Nullable<bool> GDN_prueba
        {
            get
            {
                return this._GDN_prueba;
            }
            set
            {
                if ((this._GDN_prueba != value))
                {
                    this._GDN_prueba = value;
                }
            }
        }

        [Column(Storage = "_GDN_reporte", DbType = "Bit")]
        public System.Nullable<bool> GDN_reporte
        {
            get
            {
                return this._GDN_reporte;
            }
            set
            {
                if ((this._GDN_reporte != value))
                {
                    this._GDN_reporte = value;
                }
            }
        }

        [Column(Storage = "_CLE_prueba", DbType = "Bit")]
        public System.Nullable<bool> CLE_prueba
        {
            get
            {
                return this._CLE_prueba;
            }
            set
            {
                if ((this._CLE_prueba != value))
                {
                    this._CLE_prueba = value;
                }
            }
        }

        [Column(Storage = "_CLE_reporte", DbType = "Bit")]
        public System.Nullable<bool> CLE_reporte
        {
            get
            {
                return this._CLE_reporte;
            }
            set
            {
                if ((this._CLE_reporte != value))
                {
                    this._CLE_reporte = value;
                }
            }
        }

        [Column(Storage = "_VPSW_prueba", DbType = "Bit")]
        public System.Nullable<bool> VPSW_prueba
        {
            get
            {
                return this._VPSW_prueba;
            }
            set
            {
                if ((this._VPSW_prueba != value))
                {
                    this._VPSW_prueba = value;
                }
            }
        }

        [Column(Storage = "_VPSW_reporte", DbType = "Bit")]
        public System.Nullable<bool> VPSW_reporte
        {
            get
            {
                return this._VPSW_reporte;
            }
            set
            {
                if ((this._VPSW_reporte != value))
                {
                    this._VPSW_reporte = value;
                }
            }
        }

        [Column(Storage = "_MMPI_prueba", DbType = "Bit")]
        public System.Nullable<bool> MMPI_prueba
        {
            get
            {
                return this._MMPI_prueba;
            }
            set
            {
                if ((this._MMPI_prueba != value))
                {
                    this._MMPI_prueba = value;
                }
            }
        }

        [Column(Storage = "_MMPI_reporte", DbType = "Bit")]
        public System.Nullable<bool> MMPI_reporte
        {
            get
            {
                return this._MMPI_reporte;
            }
            set
            {
                if ((this._MMPI_reporte != value))
                {
                    this._MMPI_reporte = value;
                }
            }
        }

        [Column(Storage = "_VALL_prueba", DbType = "Bit")]
        public System.Nullable<bool> VALL_prueba
        {
            get
            {
                return this._VALL_prueba;
            }
            set
            {
                if ((this._VALL_prueba != value))
                {
                    this._VALL_prueba = value;
                }
            }
        }

        [Column(Storage = "_VALL_reporte", DbType = "Bit")]
        public System.Nullable<bool> VALL_reporte
        {
            get
            {
                return this._VALL_reporte;
            }
            set
            {
                if ((this._VALL_reporte != value))
                {
                    this._VALL_reporte = value;
                }
            }
        }

        [Column(Storage = "_RAV_prueba", DbType = "Bit")]
        public System.Nullable<bool> RAV_prueba
        {
            get
            {
                return this._RAV_prueba;
            }
            set
            {
                if ((this._RAV_prueba != value))
                {
                    this._RAV_prueba = value;
                }
            }
        }

        [Column(Storage = "_RAV_reporte", DbType = "Bit")]
        public System.Nullable<bool> RAV_reporte
        {
            get
            {
                return this._RAV_reporte;
            }
            set
            {
                if ((this._RAV_reporte != value))
                {
                    this._RAV_reporte = value;
                }
            }
        }

        [Column(Storage = "_CP_prueba", DbType = "Bit")]
        public System.Nullable<bool> CP_prueba
        {
            get
            {
                return this._CP_prueba;
            }
            set
            {
                if ((this._CP_prueba != value))
                {
                    this._CP_prueba = value;
                }
            }
        }

        [Column(Storage = "_CP_reporte", DbType = "Bit")]
        public System.Nullable<bool> CP_reporte
        {
            get
            {
                return this._CP_reporte;
            }
            set
            {
                if ((this._CP_reporte != value))
                {
                    this._CP_reporte = value;
                }
            }
        }

        [Column(Storage = "_BAR_prueba", DbType = "Bit")]
        public System.Nullable<bool> BAR_prueba
        {
            get
            {
                return this._BAR_prueba;
            }
            set
            {
                if ((this._BAR_prueba != value))
                {
                    this._BAR_prueba = value;
                }
            }
        }

        [Column(Storage = "_BAR_reporte", DbType = "Bit")]
        public System.Nullable<bool> BAR_reporte
        {
            get
            {
                return this._BAR_reporte;
            }
            set
            {
                if ((this._BAR_reporte != value))
                {
                    this._BAR_reporte = value;
                }
            }
        }

        [Column(Storage = "_LIFO_prueba", DbType = "Bit")]
        public System.Nullable<bool> LIFO_prueba
        {
            get
            {
                return this._LIFO_prueba;
            }
            set
            {
                if ((this._LIFO_prueba != value))
                {
                    this._LIFO_prueba = value;
                }
            }
        }

        [Column(Storage = "_LIFO_reporte", DbType = "Bit")]
        public System.Nullable<bool> LIFO_reporte
        {
            get
            {
                return this._LIFO_reporte;
            }
            set
            {
                if ((this._LIFO_reporte != value))
                {
                    this._LIFO_reporte = value;
                }
            }
        }

        [Column(Storage = "_PPV_prueba", DbType = "Bit")]
        public System.Nullable<bool> PPV_prueba
        {
            get
            {
                return this._PPV_prueba;
            }
            set
            {
                if ((this._PPV_prueba != value))
                {
                    this._PPV_prueba = value;
                }
            }
        }

        [Column(Storage = "_PPV_reporte", DbType = "Bit")]
        public System.Nullable<bool> PPV_reporte
        {
            get
            {
                return this._PPV_reporte;
            }
            set
            {
                if ((this._PPV_reporte != value))
                {
                    this._PPV_reporte = value;
                }
            }
        }

        /// <summary>
        /// This prefix differs from CP_ by its suffix only. The two pairs are separate fields
        /// filled from separate columns.
        /// </summary>
        [Column(Storage = "_CPShort_prueba", DbType = "Bit")]
        public System.Nullable<bool> CPShort_prueba
        {
            get
            {
                return this._CPShort_prueba;
            }
            set
            {
                if ((this._CPShort_prueba != value))
                {
                    this._CPShort_prueba = value;
                }
            }
        }

        [Column(Storage = "_CPShort_reporte", DbType = "Bit")]
        public System.Nullable<bool> CPShort_reporte
        {
            get
            {
                return this._CPShort_reporte;
            }
            set
            {
                if ((this._CPShort_reporte != value))
                {
                    this._CPShort_reporte = value;
                }
            }
        }

        /// <summary>
        /// This is the last _prueba/_reporte pair. Like the others, it is read as stored, with no
        /// defaulting of null.
        /// </summary>
        [Column(Storage = "_WON_prueba", DbType = "Bit")]
        public System.Nullable<bool> WON_prueba
        {
            get
            {
                return this._WON_prueba;
            }
            set
            {
                if ((this._WON_prueba != value))
                {
                    this._WON_prueba = value;
                }
            }
        }

        [Column(Storage = "_WON_reporte", DbType = "Bit")]
        public System.Nullable<bool> WON_reporte
        {
            get
            {
                return this._WON_reporte;
            }
            set
            {
                if ((this._WON_reporte != value))
                {
                    this._WON_reporte = value;
                }
            }
        }

        /// <summary>
        /// The nullable int is null when the row has no profile id. GetValueOrDefault() would turn
        /// that into 0.
        /// </summary>
        [Column(Storage = "_id_perfil", DbType = "Int")]
        public System.Nullable<int> id_perfil
        {
            get
            {
                return this._id_perfil;
            }
            set
            {
                if ((this._id_perfil != value))
                {
                    this._id_perfil = value;
                }
            }
        }

        /// <summary>
        /// This is one of three nullable ids sharing the id_baremo_ prefix. Each is read from its
        /// own Int column and may be null independently of the others.
        /// </summary>
        [Column(Storage = "_id_baremo_tmn", DbType = "Int")]
        public System.Nullable<int> id_baremo_tmn
        {
            get
            {
                return this._id_baremo_tmn;
            }
            set
            {
                if ((this._id_baremo_tmn != value))
                {
                    this._id_baremo_tmn = value;
                }
            }
        }

        [Column(Storage = "_id_baremo_gdn", DbType = "Int")]
        public System.Nullable<int> id_baremo_gdn
        {
            get
            {
                return this._id_baremo_gdn;
            }
            set
            {
                if ((this._id_baremo_gdn != value))
                {
                    this._id_baremo_gdn = value;
                }
            }
        }

        [Column(Storage = "_id_baremo_bta", DbType = "Int")]
        public System.Nullable<int> id_baremo_bta
        {
            get
            {
                return this._id_baremo_bta;
            }
            set
            {
                if ((this._id_baremo_bta != value))
                {
                    this._id_baremo_bta = value;
                }
            }
        }

        [Column(Storage = "_id_configuracion_comp", DbType = "Int")]
        public System.Nullable<int> id_configuracion_comp
        {
            get
            {
                return this._id_configuracion_comp;
            }
            set
            {
                if ((this._id_configuracion_comp != value))
                {
                    this._id_configuracion_comp = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL maps to a plain int, so every loaded row has a value. Queries filtering on
        /// it compare integers directly, with no null case.
        /// </summary>
        [Column(Storage = "_id_empresa", DbType = "Int NOT NULL")]
        public int id_empresa
        {
            get
            {
                return this._id_empresa;
            }
            set
            {
                if ((this._id_empresa != value))
                {
                    this._id_empresa = value;
                }
            }
        }

        /// <summary>
        /// The nullable int stands beside the text column carrera. A row may have text with a null
        /// id, or the reverse.
        /// </summary>
        [Column(Storage = "_id_titulo_profesional", DbType = "Int")]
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
                    this._id_titulo_profesional = value;
                }
            }
        }

        /// <summary>
        /// The column is declared as VarChar(300), the widest text column in this mapping. It is
        /// still not enforced by the setter.
        /// </summary>
        [Column(Storage = "_carrera", DbType = "VarChar(300)")]
        public string carrera
        {
            get
            {
                return this._carrera;
            }
            set
            {
                if ((this._carrera != value))
                {
                    this._carrera = value;
                }
            }
        }

        /// <summary>
        /// The nullable id stands alongside the text _institucion_educativa. The class does not
        /// require both or either to be present.
        /// </summary>
        [Column(Storage = "_id_universidad", DbType = "Int")]
        public System.Nullable<int> id_universidad
        {
            get
            {
                return this._id_universidad;
            }
            set
            {
                if ((this._id_universidad != value))
                {
                    this._id_universidad = value;
                }
            }
        }

        /// <summary>
        /// This is the last mapped column, VarChar(150) text. Like every string property here, it
        /// accepts null and any length.
        /// </summary>
        [Column(Storage = "_institucion_educativa", DbType = "VarChar(150)")]
        public string institucion_educativa
        {
            get
            {
                return this._institucion_educativa;
            }
            set
            {
                // The write happens only when the new string differs ordinally from the stored
                // one. Assigning null over a non-null value stores null.
                if ((this._institucion_educativa != value))
                {
                    this._institucion_educativa = value;
                }
            }
        }
    }
}
