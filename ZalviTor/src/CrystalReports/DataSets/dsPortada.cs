// Typed data set of the main site's Crystal reports (see TypedDataSet.cs).
using System;
using System.Data;

namespace CrystalReports.DataSets
{
    /// <summary>
    /// Four tables are created together: Secciones, dtPortadaEstadistico, dtPortadaEvaluate and
    /// dtPortadaIntegral. No DataRelation is added, so filling one leaves the others empty. Several
    /// tables share column names such as IsEng, Of, Name, Profile and fecha_aplicacion without
    /// sharing values, since each name is a separate column in each table.
    /// </summary>
    public class dsPortada : DataSet
    {
        /// <summary>
        /// Tables are new for each instance. Tables.Add throws ArgumentException for a table that
        /// already belongs to another DataSet, so these table objects cannot be handed to a second
        /// dsPortada.
        /// </summary>
        public dsPortada()
        {
            // DataSetName becomes the root element name when the data set is written as XML.
            DataSetName = "dsPortada";
            // The order of the four Add calls fixes the indexes: Secciones is Tables[0], then
            // dtPortadaEstadistico is 1, dtPortadaEvaluate is 2 and dtPortadaIntegral is 3. Code
            // that picks tables by position relies on this order.
            Tables.Add(Secciones = new SeccionesDataTable());
            Tables.Add(dtPortadaEstadistico = new dtPortadaEstadisticoDataTable());
            Tables.Add(dtPortadaEvaluate = new dtPortadaEvaluateDataTable());
            Tables.Add(dtPortadaIntegral = new dtPortadaIntegralDataTable());
        }

        /// <summary>
        /// Each property is assigned inside its Tables.Add call, so the property and the Tables
        /// entry are the same object. The private setters leave the constructor as the only writer
        /// in this class.
        /// </summary>
        public SeccionesDataTable Secciones { get; private set; }
        public dtPortadaEstadisticoDataTable dtPortadaEstadistico { get; private set; }
        public dtPortadaEvaluateDataTable dtPortadaEvaluate { get; private set; }
        public dtPortadaIntegralDataTable dtPortadaIntegral { get; private set; }

        /// <summary>
        /// Every column of this table is a bool, so it holds flags only and no text, numbers or
        /// images.
        /// </summary>
        public class SeccionesDataTable : TypedTable<SeccionesRow>
        {
            /// <summary>
            /// All seven columns are typeof(bool), listed in ordinal order from acciones to
            /// portada; the row properties below use Get&lt;bool&gt; to match.
            /// </summary>
            public SeccionesDataTable() : base("Secciones", "acciones", typeof(bool), "cursos", typeof(bool), "cursosTecnicos", typeof(bool), "grafica", typeof(bool), "interpretacionPerfil", typeof(bool), "interpretacionPersona", typeof(bool), "portada", typeof(bool)) { }

            /// <summary>
            /// The new SeccionesRow is detached, and its flags are not part of the table until
            /// AddSeccionesRow is called. The explicit cast throws InvalidCastException if the
            /// table builds another row class.
            /// </summary>
            public SeccionesRow NewSeccionesRow() { return (SeccionesRow)NewRow(); }

            /// <summary>
            /// Rows.Add throws ArgumentNullException for null, and ArgumentException for a row
            /// already in a table or made by another SeccionesDataTable instance.
            /// </summary>
            public void AddSeccionesRow(SeccionesRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// Every property here is a bool. Each one's Get&lt;bool&gt; matches the bool type declared
        /// for its column in SeccionesDataTable.
        /// </summary>
        public class SeccionesRow : TypedRow
        {
            /// <summary>
            /// The constructor is internal, so code outside this assembly obtains rows through
            /// NewSeccionesRow.
            /// </summary>
            internal SeccionesRow(DataRowBuilder builder) : base(builder) { }

            public bool acciones { get { return Get<bool>("acciones"); } set { Set("acciones", value); } }
            public bool cursos { get { return Get<bool>("cursos"); } set { Set("cursos", value); } }
            public bool cursosTecnicos { get { return Get<bool>("cursosTecnicos"); } set { Set("cursosTecnicos", value); } }
            public bool grafica { get { return Get<bool>("grafica"); } set { Set("grafica", value); } }
            public bool interpretacionPerfil { get { return Get<bool>("interpretacionPerfil"); } set { Set("interpretacionPerfil", value); } }
            public bool interpretacionPersona { get { return Get<bool>("interpretacionPersona"); } set { Set("interpretacionPersona", value); } }
            public bool portada { get { return Get<bool>("portada"); } set { Set("portada", value); } }
        }

        /// <summary>
        /// Unlike Secciones, this table mixes column types, so each row property's type argument
        /// differs according to its column.
        /// </summary>
        public class dtPortadaEstadisticoDataTable : TypedTable<dtPortadaEstadisticoRow>
        {
            /// <summary>
            /// Eleven columns: eight strings, logo as byte[], muestra as int and prom_rendimiento
            /// as decimal. TotalSample and AveragePerformance are string columns kept apart from
            /// muestra and prom_rendimiento, so filling the numeric columns does not fill the text
            /// ones. IsEng is a string column here, not a bool.
            /// </summary>
            public dtPortadaEstadisticoDataTable() : base("dtPortadaEstadistico", "AveragePerformance", typeof(string), "IsEng", typeof(string), "Of", typeof(string), "StatisticNote", typeof(string), "StatisticReport", typeof(string), "StatisticReportUpper", typeof(string), "TotalSample", typeof(string), "logo", typeof(byte[]), "muestra", typeof(int), "nombre_empresa", typeof(string), "prom_rendimiento", typeof(decimal)) { }

            /// <summary>
            /// NewRow returns a detached row; it joins Rows only through
            /// AdddtPortadaEstadisticoRow.
            /// </summary>
            public dtPortadaEstadisticoRow NewdtPortadaEstadisticoRow() { return (dtPortadaEstadisticoRow)NewRow(); }

            /// <summary>
            /// Rows.Add rejects null, a row already added, and a row created by another table
            /// instance; constraint checks also run here.
            /// </summary>
            public void AdddtPortadaEstadisticoRow(dtPortadaEstadisticoRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// Most properties are strings; logo, muestra and prom_rendimiento use byte[], int and
        /// decimal, each matching the typeof given for its column in the table constructor.
        /// </summary>
        public class dtPortadaEstadisticoRow : TypedRow
        {
            /// <summary>
            /// The constructor is internal, so outside this assembly rows come from
            /// NewdtPortadaEstadisticoRow.
            /// </summary>
            internal dtPortadaEstadisticoRow(DataRowBuilder builder) : base(builder) { }

            public string AveragePerformance { get { return Get<string>("AveragePerformance"); } set { Set("AveragePerformance", value); } }
            public string IsEng { get { return Get<string>("IsEng"); } set { Set("IsEng", value); } }
            public string Of { get { return Get<string>("Of"); } set { Set("Of", value); } }
            public string StatisticNote { get { return Get<string>("StatisticNote"); } set { Set("StatisticNote", value); } }
            public string StatisticReport { get { return Get<string>("StatisticReport"); } set { Set("StatisticReport", value); } }
            public string StatisticReportUpper { get { return Get<string>("StatisticReportUpper"); } set { Set("StatisticReportUpper", value); } }
            public string TotalSample { get { return Get<string>("TotalSample"); } set { Set("TotalSample", value); } }
            /// <summary>
            /// logo is this table's only byte[] column, read with Get&lt;byte[]&gt;.
            /// </summary>
            public byte[] logo { get { return Get<byte[]>("logo"); } set { Set("logo", value); } }
            /// <summary>
            /// muestra is declared typeof(int), so this property uses Get&lt;int&gt;, while the
            /// separate TotalSample column above is text.
            /// </summary>
            public int muestra { get { return Get<int>("muestra"); } set { Set("muestra", value); } }
            public string nombre_empresa { get { return Get<string>("nombre_empresa"); } set { Set("nombre_empresa", value); } }
            /// <summary>
            /// prom_rendimiento is the table's only decimal column; Get&lt;decimal&gt; matches
            /// typeof(decimal) in the constructor.
            /// </summary>
            public decimal prom_rendimiento { get { return Get<decimal>("prom_rendimiento"); } set { Set("prom_rendimiento", value); } }
        }

        public class dtPortadaEvaluateDataTable : TypedTable<dtPortadaEvaluateRow>
        {
            /// <summary>
            /// Thirty-seven columns: thirty-three strings, empresa_logo as byte[], fecha_aplicacion
            /// as DateTime, and two ints, nivel_organizacional_id and puesto_Id. The twelve
            /// month-named string columns, Jan to Dec, are placed by ordinal order of their names
            /// rather than calendar order. Name and persona_nombre, Profession and
            /// persona_profesion, and AppDate and fecha_aplicacion are distinct columns.
            /// </summary>
            public dtPortadaEvaluateDataTable() : base("dtPortadaEvaluate", "AppDate", typeof(string), "Apr", typeof(string), "Aug", typeof(string), "CompEvalTitle", typeof(string), "ConfidentialInfo", typeof(string), "Dec", typeof(string), "EvaluateReportInstructions", typeof(string), "Feb", typeof(string), "GraphResults", typeof(string), "GreetingEvaluation", typeof(string), "Introduction", typeof(string), "IsEng", typeof(string), "Jan", typeof(string), "Jul", typeof(string), "Jun", typeof(string), "Mar", typeof(string), "May", typeof(string), "Name", typeof(string), "Nov", typeof(string), "Oct", typeof(string), "Of", typeof(string), "Position", typeof(string), "Profession", typeof(string), "Profile", typeof(string), "Sep", typeof(string), "Sincerely", typeof(string), "culture", typeof(string), "empresa_logo", typeof(byte[]), "empresa_paginaWeb", typeof(string), "fecha_aplicacion", typeof(DateTime), "nivel_organizacional_id", typeof(int), "persona_edad", typeof(string), "persona_nombre", typeof(string), "persona_profesion", typeof(string), "persona_sexo", typeof(string), "puesto_Id", typeof(int), "puesto_nombre", typeof(string)) { }

            /// <summary>
            /// The row is detached when returned and is not in Rows until AdddtPortadaEvaluateRow
            /// is called with it.
            /// </summary>
            public dtPortadaEvaluateRow NewdtPortadaEvaluateRow() { return (dtPortadaEvaluateRow)NewRow(); }

            /// <summary>
            /// Rows.Add throws ArgumentNullException for null, and ArgumentException for a row
            /// already in a table or made by another dtPortadaEvaluateDataTable.
            /// </summary>
            public void AdddtPortadaEvaluateRow(dtPortadaEvaluateRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// Each property's type argument follows its column's typeof: string for most, byte[] for
        /// empresa_logo, DateTime for fecha_aplicacion and int for the two id columns.
        /// </summary>
        public class dtPortadaEvaluateRow : TypedRow
        {
            /// <summary>
            /// The constructor is internal, so outside this assembly rows come from
            /// NewdtPortadaEvaluateRow.
            /// </summary>
            internal dtPortadaEvaluateRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// AppDate is a string column, while fecha_aplicacion below is DateTime; the two are
            /// set independently, and nothing in this class derives one from the other.
            /// </summary>
            public string AppDate { get { return Get<string>("AppDate"); } set { Set("AppDate", value); } }
            /// <summary>
            /// Each month column is its own string property. They appear in name order, so Apr
            /// comes first and Sep near the end, and all twelve have to be set separately.
            /// </summary>
            public string Apr { get { return Get<string>("Apr"); } set { Set("Apr", value); } }
            public string Aug { get { return Get<string>("Aug"); } set { Set("Aug", value); } }
            public string CompEvalTitle { get { return Get<string>("CompEvalTitle"); } set { Set("CompEvalTitle", value); } }
            public string ConfidentialInfo { get { return Get<string>("ConfidentialInfo"); } set { Set("ConfidentialInfo", value); } }
            public string Dec { get { return Get<string>("Dec"); } set { Set("Dec", value); } }
            public string EvaluateReportInstructions { get { return Get<string>("EvaluateReportInstructions"); } set { Set("EvaluateReportInstructions", value); } }
            public string Feb { get { return Get<string>("Feb"); } set { Set("Feb", value); } }
            public string GraphResults { get { return Get<string>("GraphResults"); } set { Set("GraphResults", value); } }
            public string GreetingEvaluation { get { return Get<string>("GreetingEvaluation"); } set { Set("GreetingEvaluation", value); } }
            public string Introduction { get { return Get<string>("Introduction"); } set { Set("Introduction", value); } }
            public string IsEng { get { return Get<string>("IsEng"); } set { Set("IsEng", value); } }
            public string Jan { get { return Get<string>("Jan"); } set { Set("Jan", value); } }
            public string Jul { get { return Get<string>("Jul"); } set { Set("Jul", value); } }
            public string Jun { get { return Get<string>("Jun"); } set { Set("Jun", value); } }
            public string Mar { get { return Get<string>("Mar"); } set { Set("Mar", value); } }
            public string May { get { return Get<string>("May"); } set { Set("May", value); } }
            public string Name { get { return Get<string>("Name"); } set { Set("Name", value); } }
            public string Nov { get { return Get<string>("Nov"); } set { Set("Nov", value); } }
            public string Oct { get { return Get<string>("Oct"); } set { Set("Oct", value); } }
            public string Of { get { return Get<string>("Of"); } set { Set("Of", value); } }
            public string Position { get { return Get<string>("Position"); } set { Set("Position", value); } }
            public string Profession { get { return Get<string>("Profession"); } set { Set("Profession", value); } }
            public string Profile { get { return Get<string>("Profile"); } set { Set("Profile", value); } }
            public string Sep { get { return Get<string>("Sep"); } set { Set("Sep", value); } }
            public string Sincerely { get { return Get<string>("Sincerely"); } set { Set("Sincerely", value); } }
            /// <summary>
            /// culture is a plain string column; nothing in this class reads it or changes any
            /// other value based on it.
            /// </summary>
            public string culture { get { return Get<string>("culture"); } set { Set("culture", value); } }
            /// <summary>
            /// empresa_logo is the table's only byte[] column and uses Get&lt;byte[]&gt;.
            /// </summary>
            public byte[] empresa_logo { get { return Get<byte[]>("empresa_logo"); } set { Set("empresa_logo", value); } }
            public string empresa_paginaWeb { get { return Get<string>("empresa_paginaWeb"); } set { Set("empresa_paginaWeb", value); } }
            /// <summary>
            /// fecha_aplicacion is DateTime here but string in dtPortadaIntegral, so a value copied
            /// between those two tables has to be converted.
            /// </summary>
            public DateTime fecha_aplicacion { get { return Get<DateTime>("fecha_aplicacion"); } set { Set("fecha_aplicacion", value); } }
            /// <summary>
            /// nivel_organizacional_id and puesto_Id are this table's two int columns;
            /// Get&lt;int&gt; matches the typeof(int) given in the constructor.
            /// </summary>
            public int nivel_organizacional_id { get { return Get<int>("nivel_organizacional_id"); } set { Set("nivel_organizacional_id", value); } }
            /// <summary>
            /// persona_edad is declared typeof(string), unlike the int id columns of this table.
            /// </summary>
            public string persona_edad { get { return Get<string>("persona_edad"); } set { Set("persona_edad", value); } }
            public string persona_nombre { get { return Get<string>("persona_nombre"); } set { Set("persona_nombre", value); } }
            public string persona_profesion { get { return Get<string>("persona_profesion"); } set { Set("persona_profesion", value); } }
            public string persona_sexo { get { return Get<string>("persona_sexo"); } set { Set("persona_sexo", value); } }
            public int puesto_Id { get { return Get<int>("puesto_Id"); } set { Set("puesto_Id", value); } }
            public string puesto_nombre { get { return Get<string>("puesto_nombre"); } set { Set("puesto_nombre", value); } }
        }

        /// <summary>
        /// This is the widest table in the data set, mixing strings, ints, bools and byte[] columns
        /// in one row.
        /// </summary>
        public class dtPortadaIntegralDataTable : TypedTable<dtPortadaIntegralRow>
        {
            /// <summary>
            /// Seventy-eight columns: sixty-eight strings; four ints (B, G, R and num_pruebas);
            /// four bools (bAdmonTalento, bEstructurado, bEvento and showRendimientoBasico); and
            /// two byte[] (fotografia and logo_empresa). Names run in ordinal order, so capitals
            /// sort before lower case, and INF and ITM come before IndividualResults.
            /// fecha_aplicacion is a string here, unlike the DateTime column of that name in
            /// dtPortadaEvaluate.
            /// </summary>
            public dtPortadaIntegralDataTable() : base("dtPortadaIntegral", "B", typeof(int), "Blue", typeof(string), "Clasification", typeof(string), "ColorTitle", typeof(string), "CompiDateApp", typeof(string), "CompiTitle", typeof(string), "CourseSuggest", typeof(string), "Courses", typeof(string), "CoursesUp", typeof(string), "DevelopCompetencesTips", typeof(string), "Excedent", typeof(string), "Female", typeof(string), "G", typeof(int), "Green", typeof(string), "GroupResults", typeof(string), "Hired", typeof(string), "INF", typeof(string), "ITM", typeof(string), "IndividualResults", typeof(string), "IntegralPerformance", typeof(string), "IntegralReport", typeof(string), "IsEng", typeof(string), "Male", typeof(string), "Name", typeof(string), "NoData", typeof(string), "Of", typeof(string), "Persons", typeof(string), "PositionRequirements", typeof(string), "Profile", typeof(string), "ProfileRequirement", typeof(string), "ProfileRequires", typeof(string), "Programs", typeof(string), "ProgramsSuggest", typeof(string), "ProgramsUp", typeof(string), "R", typeof(int), "Red", typeof(string), "ResultsUpper", typeof(string), "RowError", typeof(string), "STM", typeof(string), "SUP", typeof(string), "TM", typeof(string), "Tests", typeof(string), "Total", typeof(string), "TotalShow", typeof(string), "TrainingTools", typeof(string), "Vacancy", typeof(string), "Yellow", typeof(string), "bAdmonTalento", typeof(bool), "bEstructurado", typeof(bool), "bEvento", typeof(bool), "carrera", typeof(string), "clasificacion", typeof(string), "color", typeof(string), "edad", typeof(string), "empresa", typeof(string), "escolaridad", typeof(string), "excedente", typeof(string), "fecha_aplicacion", typeof(string), "fotografia", typeof(byte[]), "idioma1", typeof(string), "idioma2", typeof(string), "idioma3", typeof(string), "institucion", typeof(string), "logo_empresa", typeof(byte[]), "nombre_persona", typeof(string), "notas", typeof(string), "num_pruebas", typeof(int), "promedioContratado", typeof(string), "promedioVacante", typeof(string), "pruebas", typeof(string), "puesto", typeof(string), "rendimiento", typeof(string), "rendimientoBasico", typeof(string), "sexo", typeof(string), "showRendimientoBasico", typeof(bool), "tipoReporte", typeof(string), "ultima_empresa", typeof(string), "ultimo_puesto", typeof(string)) { }

            /// <summary>
            /// NewRow returns a detached row with all seventy-eight columns; it is not in Rows
            /// until AdddtPortadaIntegralRow is called. The explicit cast throws
            /// InvalidCastException if the table builds another row class.
            /// </summary>
            public dtPortadaIntegralRow NewdtPortadaIntegralRow() { return (dtPortadaIntegralRow)NewRow(); }

            /// <summary>
            /// Rows.Add throws ArgumentNullException for null, and ArgumentException for a row
            /// already in a table or created by another table instance; constraint checks run here
            /// too.
            /// </summary>
            public void AdddtPortadaIntegralRow(dtPortadaIntegralRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// Property types follow the constructor list one for one, so a type change in either place
        /// has to be mirrored in the other for the Get and Set type arguments to match.
        /// </summary>
        public class dtPortadaIntegralRow : TypedRow
        {
            /// <summary>
            /// The constructor is internal, so outside this assembly rows come from
            /// NewdtPortadaIntegralRow.
            /// </summary>
            internal dtPortadaIntegralRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// B is declared typeof(int) in the table constructor, so it uses Get&lt;int&gt;; so do
            /// G, R and num_pruebas.
            /// </summary>
            public int B { get { return Get<int>("B"); } set { Set("B", value); } }
            public string Blue { get { return Get<string>("Blue"); } set { Set("Blue", value); } }
            /// <summary>
            /// Clasification and clasificacion are separate columns of this table, as are Excedent
            /// and excedente; setting one of a pair does not set the other.
            /// </summary>
            public string Clasification { get { return Get<string>("Clasification"); } set { Set("Clasification", value); } }
            public string ColorTitle { get { return Get<string>("ColorTitle"); } set { Set("ColorTitle", value); } }
            public string CompiDateApp { get { return Get<string>("CompiDateApp"); } set { Set("CompiDateApp", value); } }
            public string CompiTitle { get { return Get<string>("CompiTitle"); } set { Set("CompiTitle", value); } }
            public string CourseSuggest { get { return Get<string>("CourseSuggest"); } set { Set("CourseSuggest", value); } }
            public string Courses { get { return Get<string>("Courses"); } set { Set("Courses", value); } }
            public string CoursesUp { get { return Get<string>("CoursesUp"); } set { Set("CoursesUp", value); } }
            public string DevelopCompetencesTips { get { return Get<string>("DevelopCompetencesTips"); } set { Set("DevelopCompetencesTips", value); } }
            public string Excedent { get { return Get<string>("Excedent"); } set { Set("Excedent", value); } }
            public string Female { get { return Get<string>("Female"); } set { Set("Female", value); } }
            public int G { get { return Get<int>("G"); } set { Set("G", value); } }
            public string Green { get { return Get<string>("Green"); } set { Set("Green", value); } }
            public string GroupResults { get { return Get<string>("GroupResults"); } set { Set("GroupResults", value); } }
            public string Hired { get { return Get<string>("Hired"); } set { Set("Hired", value); } }
            public string INF { get { return Get<string>("INF"); } set { Set("INF", value); } }
            public string ITM { get { return Get<string>("ITM"); } set { Set("ITM", value); } }
            public string IndividualResults { get { return Get<string>("IndividualResults"); } set { Set("IndividualResults", value); } }
            public string IntegralPerformance { get { return Get<string>("IntegralPerformance"); } set { Set("IntegralPerformance", value); } }
            public string IntegralReport { get { return Get<string>("IntegralReport"); } set { Set("IntegralReport", value); } }
            public string IsEng { get { return Get<string>("IsEng"); } set { Set("IsEng", value); } }
            public string Male { get { return Get<string>("Male"); } set { Set("Male", value); } }
            public string Name { get { return Get<string>("Name"); } set { Set("Name", value); } }
            public string NoData { get { return Get<string>("NoData"); } set { Set("NoData", value); } }
            public string Of { get { return Get<string>("Of"); } set { Set("Of", value); } }
            public string Persons { get { return Get<string>("Persons"); } set { Set("Persons", value); } }
            public string PositionRequirements { get { return Get<string>("PositionRequirements"); } set { Set("PositionRequirements", value); } }
            public string Profile { get { return Get<string>("Profile"); } set { Set("Profile", value); } }
            public string ProfileRequirement { get { return Get<string>("ProfileRequirement"); } set { Set("ProfileRequirement", value); } }
            public string ProfileRequires { get { return Get<string>("ProfileRequires"); } set { Set("ProfileRequires", value); } }
            public string Programs { get { return Get<string>("Programs"); } set { Set("Programs", value); } }
            public string ProgramsSuggest { get { return Get<string>("ProgramsSuggest"); } set { Set("ProgramsSuggest", value); } }
            public string ProgramsUp { get { return Get<string>("ProgramsUp"); } set { Set("ProgramsUp", value); } }
            public int R { get { return Get<int>("R"); } set { Set("R", value); } }
            public string Red { get { return Get<string>("Red"); } set { Set("Red", value); } }
            public string ResultsUpper { get { return Get<string>("ResultsUpper"); } set { Set("ResultsUpper", value); } }
            public string RowError { get { return Get<string>("RowError"); } set { Set("RowError", value); } }
            public string STM { get { return Get<string>("STM"); } set { Set("STM", value); } }
            public string SUP { get { return Get<string>("SUP"); } set { Set("SUP", value); } }
            public string TM { get { return Get<string>("TM"); } set { Set("TM", value); } }
            public string Tests { get { return Get<string>("Tests"); } set { Set("Tests", value); } }
            public string Total { get { return Get<string>("Total"); } set { Set("Total", value); } }
            public string TotalShow { get { return Get<string>("TotalShow"); } set { Set("TotalShow", value); } }
            public string TrainingTools { get { return Get<string>("TrainingTools"); } set { Set("TrainingTools", value); } }
            public string Vacancy { get { return Get<string>("Vacancy"); } set { Set("Vacancy", value); } }
            public string Yellow { get { return Get<string>("Yellow"); } set { Set("Yellow", value); } }
            /// <summary>
            /// bAdmonTalento, bEstructurado and bEvento are typeof(bool) columns, read and written
            /// with Get&lt;bool&gt; and Set.
            /// </summary>
            public bool bAdmonTalento { get { return Get<bool>("bAdmonTalento"); } set { Set("bAdmonTalento", value); } }
            public bool bEstructurado { get { return Get<bool>("bEstructurado"); } set { Set("bEstructurado", value); } }
            public bool bEvento { get { return Get<bool>("bEvento"); } set { Set("bEvento", value); } }
            public string carrera { get { return Get<string>("carrera"); } set { Set("carrera", value); } }
            public string clasificacion { get { return Get<string>("clasificacion"); } set { Set("clasificacion", value); } }
            public string color { get { return Get<string>("color"); } set { Set("color", value); } }
            public string edad { get { return Get<string>("edad"); } set { Set("edad", value); } }
            public string empresa { get { return Get<string>("empresa"); } set { Set("empresa", value); } }
            public string escolaridad { get { return Get<string>("escolaridad"); } set { Set("escolaridad", value); } }
            public string excedente { get { return Get<string>("excedente"); } set { Set("excedente", value); } }
            /// <summary>
            /// fecha_aplicacion is a string column in this table, so this property returns text,
            /// not the DateTime that dtPortadaEvaluateRow.fecha_aplicacion returns.
            /// </summary>
            public string fecha_aplicacion { get { return Get<string>("fecha_aplicacion"); } set { Set("fecha_aplicacion", value); } }
            /// <summary>
            /// fotografia and logo_empresa are the table's two byte[] columns and use
            /// Get&lt;byte[]&gt;.
            /// </summary>
            public byte[] fotografia { get { return Get<byte[]>("fotografia"); } set { Set("fotografia", value); } }
            public string idioma1 { get { return Get<string>("idioma1"); } set { Set("idioma1", value); } }
            public string idioma2 { get { return Get<string>("idioma2"); } set { Set("idioma2", value); } }
            public string idioma3 { get { return Get<string>("idioma3"); } set { Set("idioma3", value); } }
            public string institucion { get { return Get<string>("institucion"); } set { Set("institucion", value); } }
            public byte[] logo_empresa { get { return Get<byte[]>("logo_empresa"); } set { Set("logo_empresa", value); } }
            public string nombre_persona { get { return Get<string>("nombre_persona"); } set { Set("nombre_persona", value); } }
            public string notas { get { return Get<string>("notas"); } set { Set("notas", value); } }
            /// <summary>
            /// num_pruebas is an int column, while pruebas and Tests are separate string columns;
            /// nothing in this class keeps them in step.
            /// </summary>
            public int num_pruebas { get { return Get<int>("num_pruebas"); } set { Set("num_pruebas", value); } }
            public string promedioContratado { get { return Get<string>("promedioContratado"); } set { Set("promedioContratado", value); } }
            public string promedioVacante { get { return Get<string>("promedioVacante"); } set { Set("promedioVacante", value); } }
            public string pruebas { get { return Get<string>("pruebas"); } set { Set("pruebas", value); } }
            public string puesto { get { return Get<string>("puesto"); } set { Set("puesto", value); } }
            public string rendimiento { get { return Get<string>("rendimiento"); } set { Set("rendimiento", value); } }
            /// <summary>
            /// rendimientoBasico is a string column, and showRendimientoBasico is a separate bool
            /// column; nothing in this class links the flag to the text.
            /// </summary>
            public string rendimientoBasico { get { return Get<string>("rendimientoBasico"); } set { Set("rendimientoBasico", value); } }
            public string sexo { get { return Get<string>("sexo"); } set { Set("sexo", value); } }
            public bool showRendimientoBasico { get { return Get<bool>("showRendimientoBasico"); } set { Set("showRendimientoBasico", value); } }
            /// <summary>
            /// tipoReporte is a string column here, and dtGraficasIntegral in dsGraficas has a
            /// column of the same name; the two are unrelated tables in different data sets.
            /// </summary>
            public string tipoReporte { get { return Get<string>("tipoReporte"); } set { Set("tipoReporte", value); } }
            public string ultima_empresa { get { return Get<string>("ultima_empresa"); } set { Set("ultima_empresa", value); } }
            public string ultimo_puesto { get { return Get<string>("ultimo_puesto"); } set { Set("ultimo_puesto", value); } }
        }
    }
}
