/*
 * Builds strongly typed DataSets whose tables and rows come from two generic bases rather than
 * per-table code. TypedTable<TRow> creates its columns from alternating name and type arguments,
 * and its row-creation overrides make every new row an instance of TRow. TypedRow supplies the
 * null-to-default read that every row property uses. Each dataset constructor creates its tables
 * and adds them to Tables, so a table is reachable both through its property and by its name.
 * Callers create a row with the NewXRow method, assign its properties, then attach it with
 * AddXRow.
 */
using System;
using System.Data;

namespace DORBETRA.Elrerio.GestionInteractive.CrystalReports.DataSets
{
    /// <summary>
    /// Tabla tipada de un DataSet de reporte: columnas dadas por nombre y tipo, filas de la clase TRow.
    /// </summary>
    public class TypedTable<TRow> : DataTable where TRow : DataRow
    {
        /// <summary>
        /// Arguments alternate a column name and its type: ("a", typeof(int), "b", typeof(string))
        /// yields column a of int, then column b of string. The table name goes to the DataTable
        /// base before any column exists.
        /// </summary>
        public TypedTable(string name, params object[] columns) : base(name)
        {
            // The index steps by two so each pass consumes one name/type pair. An odd-length array
            // makes columns[i + 1] run past the end and throw IndexOutOfRangeException. A name
            // that is not a string, or a type that is not a Type, throws InvalidCastException.
            for (int i = 0; i < columns.Length; i += 2)
            {
                // Columns are added in argument order, which fixes their ordinals in the row. A
                // repeated name makes the column collection throw DuplicateNameException.
                Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
        }

        /// <summary>
        /// DataTable asks this for the class of its rows, so it must agree with the class
        /// NewRowFromBuilder creates.
        /// </summary>
        protected override Type GetRowType() { return typeof(TRow); }

        /// <summary>
        /// DataTable calls this from NewRow, so every row the table builds is a TRow and the casts
        /// in the NewXRow helpers hold.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            // The row classes have only internal constructors taking a DataRowBuilder, which a
            // generic new TRow(builder) cannot call. Reflection with NonPublic | Instance finds
            // that constructor and passes the builder to it. A TRow without such a non-public
            // constructor makes CreateInstance throw MissingMethodException.
            return (TRow)Activator.CreateInstance(typeof(TRow), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { builder }, null);
        }
    }

    /// <summary>
    /// Fila tipada: una columna sin valor se lee como el valor por omisión de su tipo.
    /// </summary>
    public class TypedRow : DataRow
    {
        /// <summary>
        /// Protected internal, so only derived rows and this assembly can construct one; DataRow
        /// needs the builder that DataTable supplies.
        /// </summary>
        protected internal TypedRow(DataRowBuilder builder) : base(builder) { }

        /// <summary>
        /// A DBNull cell gives default(T): null for string and byte[], 0 for int and decimal, false
        /// for bool, and DateTime.MinValue for DateTime. Otherwise the stored object is cast
        /// straight to T, which unboxes, so T must be exactly the column type: Get&lt;int&gt; on a
        /// decimal column throws InvalidCastException. A misspelled column name throws
        /// ArgumentException from IsNull.
        /// </summary>
        protected T Get<T>(string column) { return IsNull(column) ? default(T) : (T)this[column]; }
    }

    /// <summary>
    /// Datos del reporte Portada: tablas con columnas tipadas.
    /// </summary>
    public class dsPortada : DataSet
    {
        /// <summary>
        /// Each table is created, stored in its property and added to Tables in one expression, so
        /// the property and Tables[name] refer to the same instance. The tables take index 0 and 1
        /// in this order.
        /// </summary>
        public dsPortada()
        {
            // DataSetName is the root element name used when the dataset is written as XML or as a
            // schema.
            DataSetName = "dsPortada";
            Tables.Add(dtPortadaEvaluate = new dtPortadaEvaluateDataTable());
            Tables.Add(Secciones = new SeccionesDataTable());
        }

        /// <summary>
        /// Private setters keep the constructor's instances in place: callers fill these tables but
        /// cannot swap them.
        /// </summary>
        public dtPortadaEvaluateDataTable dtPortadaEvaluate { get; private set; }
        public SeccionesDataTable Secciones { get; private set; }

        public class dtPortadaEvaluateDataTable : TypedTable<dtPortadaEvaluateRow>
        {
            /// <summary>
            /// Ten columns, in this order. puesto_Id and nivel_organizacional_id are int,
            /// fecha_aplicacion is DateTime and empresa_logo is byte[]. persona_edad is held as a
            /// string rather than a number.
            /// </summary>
            public dtPortadaEvaluateDataTable() : base("dtPortadaEvaluate", "persona_nombre", typeof(string), "persona_profesion", typeof(string), "puesto_nombre", typeof(string), "puesto_Id", typeof(int), "nivel_organizacional_id", typeof(int), "fecha_aplicacion", typeof(DateTime), "empresa_logo", typeof(byte[]), "empresa_paginaWeb", typeof(string), "persona_sexo", typeof(string), "persona_edad", typeof(string)) { }

            /// <summary>
            /// The cast holds because NewRow goes through NewRowFromBuilder. The returned row is
            /// detached and every column is DBNull until assigned; it joins the table only through
            /// AdddtPortadaEvaluateRow.
            /// </summary>
            public dtPortadaEvaluateRow NewdtPortadaEvaluateRow() { return (dtPortadaEvaluateRow)NewRow(); }

            /// <summary>
            /// Rows.Add throws ArgumentException for a row that already belongs to a table, so each
            /// row is added once. A row created by another table's NewRow is rejected as well.
            /// </summary>
            public void AdddtPortadaEvaluateRow(dtPortadaEvaluateRow row) { Rows.Add(row); }
        }

        public class dtPortadaEvaluateRow : TypedRow
        {
            /// <summary>
            /// The internal constructor is the one NewRowFromBuilder reaches by reflection; nothing
            /// else creates these rows.
            /// </summary>
            internal dtPortadaEvaluateRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Reference-type setters turn null into DBNull, and Get turns DBNull back into null,
            /// so a null string round-trips.
            /// </summary>
            public string persona_nombre { get { return Get<string>("persona_nombre"); } set { this["persona_nombre"] = (object)value ?? DBNull.Value; } }
            public string persona_profesion { get { return Get<string>("persona_profesion"); } set { this["persona_profesion"] = (object)value ?? DBNull.Value; } }
            public string puesto_nombre { get { return Get<string>("puesto_nombre"); } set { this["puesto_nombre"] = (object)value ?? DBNull.Value; } }
            /// <summary>
            /// For value-type properties the boxed value is never null, so the DBNull branch never
            /// runs: assigning 0 stores 0. A column that is never assigned stays DBNull and still
            /// reads 0, so unset and zero look alike through these properties.
            /// </summary>
            public int puesto_Id { get { return Get<int>("puesto_Id"); } set { this["puesto_Id"] = (object)value ?? DBNull.Value; } }
            public int nivel_organizacional_id { get { return Get<int>("nivel_organizacional_id"); } set { this["nivel_organizacional_id"] = (object)value ?? DBNull.Value; } }
            /// <summary>
            /// An unassigned date reads as DateTime.MinValue instead of throwing.
            /// </summary>
            public DateTime fecha_aplicacion { get { return Get<DateTime>("fecha_aplicacion"); } set { this["fecha_aplicacion"] = (object)value ?? DBNull.Value; } }
            public byte[] empresa_logo { get { return Get<byte[]>("empresa_logo"); } set { this["empresa_logo"] = (object)value ?? DBNull.Value; } }
            public string empresa_paginaWeb { get { return Get<string>("empresa_paginaWeb"); } set { this["empresa_paginaWeb"] = (object)value ?? DBNull.Value; } }
            public string persona_sexo { get { return Get<string>("persona_sexo"); } set { this["persona_sexo"] = (object)value ?? DBNull.Value; } }
            public string persona_edad { get { return Get<string>("persona_edad"); } set { this["persona_edad"] = (object)value ?? DBNull.Value; } }
        }

        public class SeccionesDataTable : TypedTable<SeccionesRow>
        {
            /// <summary>
            /// Seven bool flags. A SeccionesRow added without any assignments reads every flag as
            /// false, because unset cells are DBNull and Get&lt;bool&gt; returns false.
            /// </summary>
            public SeccionesDataTable() : base("Secciones", "portada", typeof(bool), "grafica", typeof(bool), "interpretacionPerfil", typeof(bool), "interpretacionPersona", typeof(bool), "acciones", typeof(bool), "cursos", typeof(bool), "cursosTecnicos", typeof(bool)) { }

            public SeccionesRow NewSeccionesRow() { return (SeccionesRow)NewRow(); }

            public void AddSeccionesRow(SeccionesRow row) { Rows.Add(row); }
        }

        public class SeccionesRow : TypedRow
        {
            internal SeccionesRow(DataRowBuilder builder) : base(builder) { }

            public bool portada { get { return Get<bool>("portada"); } set { this["portada"] = (object)value ?? DBNull.Value; } }
            public bool grafica { get { return Get<bool>("grafica"); } set { this["grafica"] = (object)value ?? DBNull.Value; } }
            public bool interpretacionPerfil { get { return Get<bool>("interpretacionPerfil"); } set { this["interpretacionPerfil"] = (object)value ?? DBNull.Value; } }
            public bool interpretacionPersona { get { return Get<bool>("interpretacionPersona"); } set { this["interpretacionPersona"] = (object)value ?? DBNull.Value; } }
            public bool acciones { get { return Get<bool>("acciones"); } set { this["acciones"] = (object)value ?? DBNull.Value; } }
            public bool cursos { get { return Get<bool>("cursos"); } set { this["cursos"] = (object)value ?? DBNull.Value; } }
            public bool cursosTecnicos { get { return Get<bool>("cursosTecnicos"); } set { this["cursosTecnicos"] = (object)value ?? DBNull.Value; } }
        }
    }

    /// <summary>
    /// Datos del reporte EvaluateInterpretations: tablas con columnas tipadas.
    /// </summary>
    public class dsEvaluateInterpretations : DataSet
    {
        /// <summary>
        /// Seven tables, added in this order, which is also their index order in Tables.
        /// </summary>
        public dsEvaluateInterpretations()
        {
            DataSetName = "dsEvaluateInterpretations";
            Tables.Add(dtSections = new dtSectionsDataTable());
            Tables.Add(dtJobPositionRequeriment = new dtJobPositionRequerimentDataTable());
            Tables.Add(dtGeneralInfo = new dtGeneralInfoDataTable());
            Tables.Add(dtCompetenceToLevelDes = new dtCompetenceToLevelDesDataTable());
            Tables.Add(dtCompetenceByLevel = new dtCompetenceByLevelDataTable());
            Tables.Add(dtInterpretationCompetence = new dtInterpretationCompetenceDataTable());
            Tables.Add(dtRecomendationCompetence = new dtRecomendationCompetenceDataTable());
        }

        public dtSectionsDataTable dtSections { get; private set; }
        public dtJobPositionRequerimentDataTable dtJobPositionRequeriment { get; private set; }
        public dtGeneralInfoDataTable dtGeneralInfo { get; private set; }
        public dtCompetenceToLevelDesDataTable dtCompetenceToLevelDes { get; private set; }
        public dtCompetenceByLevelDataTable dtCompetenceByLevel { get; private set; }
        public dtInterpretationCompetenceDataTable dtInterpretationCompetence { get; private set; }
        public dtRecomendationCompetenceDataTable dtRecomendationCompetence { get; private set; }

        public class dtSectionsDataTable : TypedTable<dtSectionsRow>
        {
            /// <summary>
            /// Two flags; any flag left unset reads false.
            /// </summary>
            public dtSectionsDataTable() : base("dtSections", "interpretacion", typeof(bool), "acciones", typeof(bool)) { }

            public dtSectionsRow NewdtSectionsRow() { return (dtSectionsRow)NewRow(); }

            public void AdddtSectionsRow(dtSectionsRow row) { Rows.Add(row); }
        }

        public class dtSectionsRow : TypedRow
        {
            internal dtSectionsRow(DataRowBuilder builder) : base(builder) { }

            public bool interpretacion { get { return Get<bool>("interpretacion"); } set { this["interpretacion"] = (object)value ?? DBNull.Value; } }
            public bool acciones { get { return Get<bool>("acciones"); } set { this["acciones"] = (object)value ?? DBNull.Value; } }
        }

        public class dtJobPositionRequerimentDataTable : TypedTable<dtJobPositionRequerimentRow>
        {
            /// <summary>
            /// A single string column, so each requirement occupies its own row.
            /// </summary>
            public dtJobPositionRequerimentDataTable() : base("dtJobPositionRequeriment", "requeriment", typeof(string)) { }

            public dtJobPositionRequerimentRow NewdtJobPositionRequerimentRow() { return (dtJobPositionRequerimentRow)NewRow(); }

            public void AdddtJobPositionRequerimentRow(dtJobPositionRequerimentRow row) { Rows.Add(row); }
        }

        public class dtJobPositionRequerimentRow : TypedRow
        {
            internal dtJobPositionRequerimentRow(DataRowBuilder builder) : base(builder) { }

            public string requeriment { get { return Get<string>("requeriment"); } set { this["requeriment"] = (object)value ?? DBNull.Value; } }
        }

        public class dtGeneralInfoDataTable : TypedTable<dtGeneralInfoRow>
        {
            public dtGeneralInfoDataTable() : base("dtGeneralInfo", "perfilName", typeof(string), "personaName", typeof(string)) { }

            public dtGeneralInfoRow NewdtGeneralInfoRow() { return (dtGeneralInfoRow)NewRow(); }

            public void AdddtGeneralInfoRow(dtGeneralInfoRow row) { Rows.Add(row); }
        }

        public class dtGeneralInfoRow : TypedRow
        {
            internal dtGeneralInfoRow(DataRowBuilder builder) : base(builder) { }

            public string perfilName { get { return Get<string>("perfilName"); } set { this["perfilName"] = (object)value ?? DBNull.Value; } }
            public string personaName { get { return Get<string>("personaName"); } set { this["personaName"] = (object)value ?? DBNull.Value; } }
        }

        public class dtCompetenceToLevelDesDataTable : TypedTable<dtCompetenceToLevelDesRow>
        {
            /// <summary>
            /// Three string columns side by side in one row; any column left unset reads null.
            /// </summary>
            public dtCompetenceToLevelDesDataTable() : base("dtCompetenceToLevelDes", "competenceCapitalizar", typeof(string), "competenceReforzar", typeof(string), "competenceDesarrollar", typeof(string)) { }

            public dtCompetenceToLevelDesRow NewdtCompetenceToLevelDesRow() { return (dtCompetenceToLevelDesRow)NewRow(); }

            public void AdddtCompetenceToLevelDesRow(dtCompetenceToLevelDesRow row) { Rows.Add(row); }
        }

        public class dtCompetenceToLevelDesRow : TypedRow
        {
            internal dtCompetenceToLevelDesRow(DataRowBuilder builder) : base(builder) { }

            public string competenceCapitalizar { get { return Get<string>("competenceCapitalizar"); } set { this["competenceCapitalizar"] = (object)value ?? DBNull.Value; } }
            public string competenceReforzar { get { return Get<string>("competenceReforzar"); } set { this["competenceReforzar"] = (object)value ?? DBNull.Value; } }
            public string competenceDesarrollar { get { return Get<string>("competenceDesarrollar"); } set { this["competenceDesarrollar"] = (object)value ?? DBNull.Value; } }
        }

        public class dtCompetenceByLevelDataTable : TypedTable<dtCompetenceByLevelRow>
        {
            /// <summary>
            /// competenceID and levelDesID are int, and rango and valor are decimal. The same two
            /// id column names appear in the interpretation and recommendation tables, but the
            /// dataset declares no DataRelation or key. Duplicate rows, and ids with no partner
            /// row, are therefore accepted.
            /// </summary>
            public dtCompetenceByLevelDataTable() : base("dtCompetenceByLevel", "competenceID", typeof(int), "competenceName", typeof(string), "levelDesID", typeof(int), "levelDesName", typeof(string), "definition", typeof(string), "rango", typeof(decimal), "valor", typeof(decimal)) { }

            public dtCompetenceByLevelRow NewdtCompetenceByLevelRow() { return (dtCompetenceByLevelRow)NewRow(); }

            public void AdddtCompetenceByLevelRow(dtCompetenceByLevelRow row) { Rows.Add(row); }
        }

        public class dtCompetenceByLevelRow : TypedRow
        {
            internal dtCompetenceByLevelRow(DataRowBuilder builder) : base(builder) { }

            public int competenceID { get { return Get<int>("competenceID"); } set { this["competenceID"] = (object)value ?? DBNull.Value; } }
            public string competenceName { get { return Get<string>("competenceName"); } set { this["competenceName"] = (object)value ?? DBNull.Value; } }
            public int levelDesID { get { return Get<int>("levelDesID"); } set { this["levelDesID"] = (object)value ?? DBNull.Value; } }
            public string levelDesName { get { return Get<string>("levelDesName"); } set { this["levelDesName"] = (object)value ?? DBNull.Value; } }
            public string definition { get { return Get<string>("definition"); } set { this["definition"] = (object)value ?? DBNull.Value; } }
            public decimal rango { get { return Get<decimal>("rango"); } set { this["rango"] = (object)value ?? DBNull.Value; } }
            public decimal valor { get { return Get<decimal>("valor"); } set { this["valor"] = (object)value ?? DBNull.Value; } }
        }

        public class dtInterpretationCompetenceDataTable : TypedTable<dtInterpretationCompetenceRow>
        {
            /// <summary>
            /// competenceID and levelDesID pair rows with the other tables only by content; no
            /// unique constraint stops two rows with the same pair.
            /// </summary>
            public dtInterpretationCompetenceDataTable() : base("dtInterpretationCompetence", "competenceID", typeof(int), "levelDesID", typeof(int), "Interpretation", typeof(string)) { }

            public dtInterpretationCompetenceRow NewdtInterpretationCompetenceRow() { return (dtInterpretationCompetenceRow)NewRow(); }

            public void AdddtInterpretationCompetenceRow(dtInterpretationCompetenceRow row) { Rows.Add(row); }
        }

        public class dtInterpretationCompetenceRow : TypedRow
        {
            internal dtInterpretationCompetenceRow(DataRowBuilder builder) : base(builder) { }

            public int competenceID { get { return Get<int>("competenceID"); } set { this["competenceID"] = (object)value ?? DBNull.Value; } }
            public int levelDesID { get { return Get<int>("levelDesID"); } set { this["levelDesID"] = (object)value ?? DBNull.Value; } }
            public string Interpretation { get { return Get<string>("Interpretation"); } set { this["Interpretation"] = (object)value ?? DBNull.Value; } }
        }

        public class dtRecomendationCompetenceDataTable : TypedTable<dtRecomendationCompetenceRow>
        {
            /// <summary>
            /// Same shape as the interpretation table, with recomendation as its text column.
            /// </summary>
            public dtRecomendationCompetenceDataTable() : base("dtRecomendationCompetence", "competenceID", typeof(int), "levelDesID", typeof(int), "recomendation", typeof(string)) { }

            public dtRecomendationCompetenceRow NewdtRecomendationCompetenceRow() { return (dtRecomendationCompetenceRow)NewRow(); }

            public void AdddtRecomendationCompetenceRow(dtRecomendationCompetenceRow row) { Rows.Add(row); }
        }

        public class dtRecomendationCompetenceRow : TypedRow
        {
            internal dtRecomendationCompetenceRow(DataRowBuilder builder) : base(builder) { }

            public int competenceID { get { return Get<int>("competenceID"); } set { this["competenceID"] = (object)value ?? DBNull.Value; } }
            public int levelDesID { get { return Get<int>("levelDesID"); } set { this["levelDesID"] = (object)value ?? DBNull.Value; } }
            public string recomendation { get { return Get<string>("recomendation"); } set { this["recomendation"] = (object)value ?? DBNull.Value; } }
        }
    }

    /// <summary>
    /// Datos del reporte Graficas: tablas con columnas tipadas.
    /// </summary>
    public class dsGraficas : DataSet
    {
        public dsGraficas()
        {
            DataSetName = "dsGraficas";
            Tables.Add(dtGraficas = new dtGraficasDataTable());
        }

        public dtGraficasDataTable dtGraficas { get; private set; }

        public class dtGraficasDataTable : TypedTable<dtGraficasRow>
        {
            /// <summary>
            /// A single byte[] column, so each row carries one byte array.
            /// </summary>
            public dtGraficasDataTable() : base("dtGraficas", "grafica1", typeof(byte[])) { }

            public dtGraficasRow NewdtGraficasRow() { return (dtGraficasRow)NewRow(); }

            public void AdddtGraficasRow(dtGraficasRow row) { Rows.Add(row); }
        }

        public class dtGraficasRow : TypedRow
        {
            internal dtGraficasRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Assigning null stores DBNull, and an unset value reads null, so a reader of grafica1
            /// can get null.
            /// </summary>
            public byte[] grafica1 { get { return Get<byte[]>("grafica1"); } set { this["grafica1"] = (object)value ?? DBNull.Value; } }
        }
    }

    /// <summary>
    /// Datos del reporte Courses: tablas con columnas tipadas.
    /// </summary>
    public class dsCourses : DataSet
    {
        /// <summary>
        /// The four tables are independent: no relation or constraint ties a course row to a
        /// competence or validation row.
        /// </summary>
        public dsCourses()
        {
            DataSetName = "dsCourses";
            Tables.Add(dtCourses = new dtCoursesDataTable());
            Tables.Add(dtConCursos = new dtConCursosDataTable());
            Tables.Add(dtValidate = new dtValidateDataTable());
            Tables.Add(dtCoursesComplement = new dtCoursesComplementDataTable());
        }

        public dtCoursesDataTable dtCourses { get; private set; }
        public dtConCursosDataTable dtConCursos { get; private set; }
        public dtValidateDataTable dtValidate { get; private set; }
        public dtCoursesComplementDataTable dtCoursesComplement { get; private set; }

        public class dtCoursesDataTable : TypedTable<dtCoursesRow>
        {
            /// <summary>
            /// valor is decimal and the other six columns are strings; liga is plain text here,
            /// with no format check.
            /// </summary>
            public dtCoursesDataTable() : base("dtCourses", "nivelDesarrolloNombre", typeof(string), "competenciaNombre", typeof(string), "cursoNombre", typeof(string), "proveedor", typeof(string), "sede", typeof(string), "liga", typeof(string), "valor", typeof(decimal)) { }

            public dtCoursesRow NewdtCoursesRow() { return (dtCoursesRow)NewRow(); }

            public void AdddtCoursesRow(dtCoursesRow row) { Rows.Add(row); }
        }

        public class dtCoursesRow : TypedRow
        {
            internal dtCoursesRow(DataRowBuilder builder) : base(builder) { }

            public string nivelDesarrolloNombre { get { return Get<string>("nivelDesarrolloNombre"); } set { this["nivelDesarrolloNombre"] = (object)value ?? DBNull.Value; } }
            public string competenciaNombre { get { return Get<string>("competenciaNombre"); } set { this["competenciaNombre"] = (object)value ?? DBNull.Value; } }
            public string cursoNombre { get { return Get<string>("cursoNombre"); } set { this["cursoNombre"] = (object)value ?? DBNull.Value; } }
            public string proveedor { get { return Get<string>("proveedor"); } set { this["proveedor"] = (object)value ?? DBNull.Value; } }
            public string sede { get { return Get<string>("sede"); } set { this["sede"] = (object)value ?? DBNull.Value; } }
            public string liga { get { return Get<string>("liga"); } set { this["liga"] = (object)value ?? DBNull.Value; } }
            public decimal valor { get { return Get<decimal>("valor"); } set { this["valor"] = (object)value ?? DBNull.Value; } }
        }

        public class dtConCursosDataTable : TypedTable<dtConCursosRow>
        {
            /// <summary>
            /// Pairs a bool with a competence name. An unset tieneCursos reads false, the same as
            /// an explicit false.
            /// </summary>
            public dtConCursosDataTable() : base("dtConCursos", "tieneCursos", typeof(bool), "competencia", typeof(string)) { }

            public dtConCursosRow NewdtConCursosRow() { return (dtConCursosRow)NewRow(); }

            public void AdddtConCursosRow(dtConCursosRow row) { Rows.Add(row); }
        }

        public class dtConCursosRow : TypedRow
        {
            internal dtConCursosRow(DataRowBuilder builder) : base(builder) { }

            public bool tieneCursos { get { return Get<bool>("tieneCursos"); } set { this["tieneCursos"] = (object)value ?? DBNull.Value; } }
            public string competencia { get { return Get<string>("competencia"); } set { this["competencia"] = (object)value ?? DBNull.Value; } }
        }

        public class dtValidateDataTable : TypedTable<dtValidateRow>
        {
            /// <summary>
            /// Three bool flags, an int count and two strings. An unset cantidadPersonas reads 0.
            /// </summary>
            public dtValidateDataTable() : base("dtValidate", "esCurso", typeof(bool), "esEmpresa", typeof(bool), "esMultiple", typeof(bool), "cantidadPersonas", typeof(int), "nombrePersona", typeof(string), "puestoPersona", typeof(string)) { }

            public dtValidateRow NewdtValidateRow() { return (dtValidateRow)NewRow(); }

            public void AdddtValidateRow(dtValidateRow row) { Rows.Add(row); }
        }

        public class dtValidateRow : TypedRow
        {
            internal dtValidateRow(DataRowBuilder builder) : base(builder) { }

            public bool esCurso { get { return Get<bool>("esCurso"); } set { this["esCurso"] = (object)value ?? DBNull.Value; } }
            public bool esEmpresa { get { return Get<bool>("esEmpresa"); } set { this["esEmpresa"] = (object)value ?? DBNull.Value; } }
            public bool esMultiple { get { return Get<bool>("esMultiple"); } set { this["esMultiple"] = (object)value ?? DBNull.Value; } }
            public int cantidadPersonas { get { return Get<int>("cantidadPersonas"); } set { this["cantidadPersonas"] = (object)value ?? DBNull.Value; } }
            public string nombrePersona { get { return Get<string>("nombrePersona"); } set { this["nombrePersona"] = (object)value ?? DBNull.Value; } }
            public string puestoPersona { get { return Get<string>("puestoPersona"); } set { this["puestoPersona"] = (object)value ?? DBNull.Value; } }
        }

        public class dtCoursesComplementDataTable : TypedTable<dtCoursesComplementRow>
        {
            /// <summary>
            /// Shares the proveedor, sede and liga column names with dtCourses, but it is a
            /// separate table with its own rows. esTecnico and esEmpresa read false when unset.
            /// </summary>
            public dtCoursesComplementDataTable() : base("dtCoursesComplement", "curso", typeof(string), "esTecnico", typeof(bool), "esEmpresa", typeof(bool), "proveedor", typeof(string), "sede", typeof(string), "liga", typeof(string)) { }

            public dtCoursesComplementRow NewdtCoursesComplementRow() { return (dtCoursesComplementRow)NewRow(); }

            public void AdddtCoursesComplementRow(dtCoursesComplementRow row) { Rows.Add(row); }
        }

        public class dtCoursesComplementRow : TypedRow
        {
            internal dtCoursesComplementRow(DataRowBuilder builder) : base(builder) { }

            public string curso { get { return Get<string>("curso"); } set { this["curso"] = (object)value ?? DBNull.Value; } }
            public bool esTecnico { get { return Get<bool>("esTecnico"); } set { this["esTecnico"] = (object)value ?? DBNull.Value; } }
            public bool esEmpresa { get { return Get<bool>("esEmpresa"); } set { this["esEmpresa"] = (object)value ?? DBNull.Value; } }
            public string proveedor { get { return Get<string>("proveedor"); } set { this["proveedor"] = (object)value ?? DBNull.Value; } }
            public string sede { get { return Get<string>("sede"); } set { this["sede"] = (object)value ?? DBNull.Value; } }
            public string liga { get { return Get<string>("liga"); } set { this["liga"] = (object)value ?? DBNull.Value; } }
        }
    }
}
