/*
 * Defines a DataSet holding six typed tables of report data, all built by the constructor below.
 * The constructor creates each table once, adds it to Tables and keeps the same instance in a
 * read-only property, so property access and Tables lookups reach identical rows. Every table
 * follows one pattern: New...Row returns a detached typed row, the caller sets its properties, and
 * Add...Row attaches it. Several tables repeat column names such as nombre_persona or fotografia,
 * but each belongs to its own table, so filling one table leaves the same-named columns of the
 * others unset.
 */
using System;
using System.Data;

namespace DORBETRA.Elrerio.Helper.CrystalReports.DataSets
{
    /// <summary>
    /// Typed data set that the dsPortada report layouts read.
    /// </summary>
    public class dsPortada : DataSet
    {
        /// <summary>
        /// Each dsPortada instance creates its own six tables here, so two instances never share
        /// tables or rows.
        /// </summary>
        public dsPortada()
        {
            // As in any DataSet, DataSetName names the set as a whole, for instance as the root
            // element of WriteXml output.
            DataSetName = "dsPortada";
            // Each assignment sets the get-only property and hands the same table to Tables.Add,
            // which throws DuplicateNameException if the name is already taken.
            Tables.Add(dtPortada = new dtPortadaDataTable());
            Tables.Add(dtPortadaIntegral = new dtPortadaIntegralDataTable());
            Tables.Add(dtPortadaIPM = new dtPortadaIPMDataTable());
            Tables.Add(dtPortadaEvaluate = new dtPortadaEvaluateDataTable());
            Tables.Add(dtPortadaEstadistico = new dtPortadaEstadisticoDataTable());
            // Tables keeps insertion order, so dtPortada is at index 0 and Secciones, added last,
            // at index 5; reading tables by index depends on this order. No DataRelation links any
            // of the six tables.
            Tables.Add(Secciones = new SeccionesDataTable());
        }

        /// <summary>
        /// These properties have no setter, so each returns the instance created in the constructor
        /// for the whole life of the data set.
        /// </summary>
        public dtPortadaDataTable dtPortada { get; }
        public dtPortadaIntegralDataTable dtPortadaIntegral { get; }
        public dtPortadaIPMDataTable dtPortadaIPM { get; }
        public dtPortadaEvaluateDataTable dtPortadaEvaluate { get; }
        public dtPortadaEstadisticoDataTable dtPortadaEstadistico { get; }
        public SeccionesDataTable Secciones { get; }

        /// <summary>
        /// Each ...DataTable class in this set adds only a table name and a typed New/Add pair over
        /// its TypedTable base.
        /// </summary>
        public class dtPortadaDataTable : TypedTable<dtPortadaRow>
        {
            public dtPortadaDataTable() : base("dtPortada") { }
            /// <summary>
            /// NewRow gives a row shaped by this table's columns but not yet in Rows; the cast
            /// throws InvalidCastException if the table's row factory returns any other type.
            /// </summary>
            public dtPortadaRow NewdtPortadaRow() => (dtPortadaRow)NewRow();
            /// <summary>
            /// Rows.Add throws if the row is null, already in this or another table, or breaks a
            /// constraint; a successful call raises Rows.Count by one.
            /// </summary>
            public void AdddtPortadaRow(dtPortadaRow row) => Rows.Add(row);
        }

        /// <summary>
        /// Apart from fotografia and logo_empresa (byte[]) and R, G and B (int), every column here
        /// is a string, so values such as edad or fecha_contestado have to be turned into text
        /// before they are set.
        /// </summary>
        public class dtPortadaRow : TypedRow
        {
            internal dtPortadaRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// IsEng is typed as string, not bool.
            /// </summary>
            public string IsEng { get => Get<string>(); set => Set(value); }
            public string Of { get => Get<string>(); set => Set(value); }
            public string language { get => Get<string>(); set => Set(value); }
            public string Indicators { get => Get<string>(); set => Set(value); }
            public string Efficiency { get => Get<string>(); set => Set(value); }
            public string Performance { get => Get<string>(); set => Set(value); }
            public string Exceed { get => Get<string>(); set => Set(value); }
            public string Percent { get => Get<string>(); set => Set(value); }
            public string Centil { get => Get<string>(); set => Set(value); }
            public string Clasification { get => Get<string>(); set => Set(value); }
            public string PsycometricTools { get => Get<string>(); set => Set(value); }
            public string AppDate { get => Get<string>(); set => Set(value); }
            public string Tests { get => Get<string>(); set => Set(value); }
            public string IQ { get => Get<string>(); set => Set(value); }
            public string Agressiveness { get => Get<string>(); set => Set(value); }
            public string Receptivity { get => Get<string>(); set => Set(value); }
            public string Hits { get => Get<string>(); set => Set(value); }
            public string Errors { get => Get<string>(); set => Set(value); }
            public string Adjustment { get => Get<string>(); set => Set(value); }
            public string nombre_persona { get => Get<string>(); set => Set(value); }
            public string sexo { get => Get<string>(); set => Set(value); }
            public string edad { get => Get<string>(); set => Set(value); }
            public string institucion { get => Get<string>(); set => Set(value); }
            public string escolaridad { get => Get<string>(); set => Set(value); }
            public string carrera { get => Get<string>(); set => Set(value); }
            public string ultima_empresa { get => Get<string>(); set => Set(value); }
            public string ultimo_puesto { get => Get<string>(); set => Set(value); }
            public string fecha_contestado { get => Get<string>(); set => Set(value); }
            public string nombre_estudio { get => Get<string>(); set => Set(value); }
            public string puesto { get => Get<string>(); set => Set(value); }
            public string empresa { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// fotografia and logo_empresa take raw bytes, not a file path or URL.
            /// </summary>
            public byte[] fotografia { get => Get<byte[]>(); set => Set(value); }
            public byte[] logo_empresa { get => Get<byte[]>(); set => Set(value); }
            public string idioma1 { get => Get<string>(); set => Set(value); }
            public string idioma2 { get => Get<string>(); set => Set(value); }
            public string idioma3 { get => Get<string>(); set => Set(value); }
            public string codigoReporte { get => Get<string>(); set => Set(value); }
            public string rendimiento { get => Get<string>(); set => Set(value); }
            public string excedente { get => Get<string>(); set => Set(value); }
            public string color { get => Get<string>(); set => Set(value); }
            public string clasificacion { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// R, G and B are int columns while color beside them is a string; this class keeps
            /// them as unrelated columns and derives neither from the other.
            /// </summary>
            public int R { get => Get<int>(); set => Set(value); }
            public int G { get => Get<int>(); set => Set(value); }
            public int B { get => Get<int>(); set => Set(value); }
            public string agresividad { get => Get<string>(); set => Set(value); }
            public string receptividad { get => Get<string>(); set => Set(value); }
            public string aciertos { get => Get<string>(); set => Set(value); }
            public string ajuste { get => Get<string>(); set => Set(value); }
            public string errores { get => Get<string>(); set => Set(value); }
            public string CI { get => Get<string>(); set => Set(value); }
            public string eficiencia { get => Get<string>(); set => Set(value); }
            public string pruebas { get => Get<string>(); set => Set(value); }
            public string Interpretation { get => Get<string>(); set => Set(value); }
        }

        public class dtPortadaIntegralDataTable : TypedTable<dtPortadaIntegralRow>
        {
            public dtPortadaIntegralDataTable() : base("dtPortadaIntegral") { }
            /// <summary>
            /// A row taken from NewdtPortadaIntegralRow but never passed to AdddtPortadaIntegralRow
            /// stays detached and does not appear in Rows.
            /// </summary>
            public dtPortadaIntegralRow NewdtPortadaIntegralRow() => (dtPortadaIntegralRow)NewRow();
            /// <summary>
            /// For example, three calls with three different rows leave Rows.Count at 3, while
            /// passing the same row a second time throws.
            /// </summary>
            public void AdddtPortadaIntegralRow(dtPortadaIntegralRow row) => Rows.Add(row);
        }

        /// <summary>
        /// Columns are strings except fotografia and logo_empresa (byte[]); R, G, B and num_pruebas
        /// (int); and bEvento, showRendimientoBasico, bEstructurado and bAdmonTalento (bool).
        /// </summary>
        public class dtPortadaIntegralRow : TypedRow
        {
            internal dtPortadaIntegralRow(DataRowBuilder rb) : base(rb) { }
            public string IsEng { get => Get<string>(); set => Set(value); }
            public string nombre_persona { get => Get<string>(); set => Set(value); }
            public string sexo { get => Get<string>(); set => Set(value); }
            public string edad { get => Get<string>(); set => Set(value); }
            public string institucion { get => Get<string>(); set => Set(value); }
            public string escolaridad { get => Get<string>(); set => Set(value); }
            public string carrera { get => Get<string>(); set => Set(value); }
            public string ultima_empresa { get => Get<string>(); set => Set(value); }
            public string ultimo_puesto { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// This table names its date column fecha_aplicacion, where dtPortada and dtPortadaIPM
            /// use fecha_contestado, so code filling several tables must use each table's own name.
            /// </summary>
            public string fecha_aplicacion { get => Get<string>(); set => Set(value); }
            public string puesto { get => Get<string>(); set => Set(value); }
            public string empresa { get => Get<string>(); set => Set(value); }
            public byte[] fotografia { get => Get<byte[]>(); set => Set(value); }
            public byte[] logo_empresa { get => Get<byte[]>(); set => Set(value); }
            public string idioma1 { get => Get<string>(); set => Set(value); }
            public string idioma2 { get => Get<string>(); set => Set(value); }
            public string idioma3 { get => Get<string>(); set => Set(value); }
            public string Of { get => Get<string>(); set => Set(value); }
            public string pruebas { get => Get<string>(); set => Set(value); }
            public string rendimiento { get => Get<string>(); set => Set(value); }
            public string excedente { get => Get<string>(); set => Set(value); }
            public string clasificacion { get => Get<string>(); set => Set(value); }
            public int R { get => Get<int>(); set => Set(value); }
            public int G { get => Get<int>(); set => Set(value); }
            public int B { get => Get<int>(); set => Set(value); }
            public string color { get => Get<string>(); set => Set(value); }
            public string promedioContratado { get => Get<string>(); set => Set(value); }
            public string promedioVacante { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// num_pruebas is an int, separate from the string column pruebas above; nothing in
            /// this class keeps the two consistent.
            /// </summary>
            public int num_pruebas { get => Get<int>(); set => Set(value); }
            public string tipoReporte { get => Get<string>(); set => Set(value); }
            public bool bEvento { get => Get<bool>(); set => Set(value); }
            public string identificadorPersonal { get => Get<string>(); set => Set(value); }
            public string IntegralReport { get => Get<string>(); set => Set(value); }
            public string IndividualResults { get => Get<string>(); set => Set(value); }
            public string IntegralPerformance { get => Get<string>(); set => Set(value); }
            public string Clasification { get => Get<string>(); set => Set(value); }
            public string CompiDateApp { get => Get<string>(); set => Set(value); }
            public string GroupResults { get => Get<string>(); set => Set(value); }
            public string Vacancy { get => Get<string>(); set => Set(value); }
            public string Hired { get => Get<string>(); set => Set(value); }
            public string notas { get => Get<string>(); set => Set(value); }
            public string rendimientoBasico { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// showRendimientoBasico is its own bool column; setting it neither fills nor clears
            /// rendimientoBasico or BasicPerformance.
            /// </summary>
            public bool showRendimientoBasico { get => Get<bool>(); set => Set(value); }
            public bool bEstructurado { get => Get<bool>(); set => Set(value); }
            public bool bAdmonTalento { get => Get<bool>(); set => Set(value); }
            public string BasicPerformance { get => Get<string>(); set => Set(value); }
            public string Blue { get => Get<string>(); set => Set(value); }
            public string ColorTitle { get => Get<string>(); set => Set(value); }
            public string CompiTitle { get => Get<string>(); set => Set(value); }
            public string Courses { get => Get<string>(); set => Set(value); }
            public string CourseSuggest { get => Get<string>(); set => Set(value); }
            public string CoursesUp { get => Get<string>(); set => Set(value); }
            public string DevelopCompetencesTips { get => Get<string>(); set => Set(value); }
            public string Excedent { get => Get<string>(); set => Set(value); }
            public string Female { get => Get<string>(); set => Set(value); }
            public string Green { get => Get<string>(); set => Set(value); }
            public string INF { get => Get<string>(); set => Set(value); }
            public string ITM { get => Get<string>(); set => Set(value); }
            public string Male { get => Get<string>(); set => Set(value); }
            public string Name { get => Get<string>(); set => Set(value); }
            public string NoData { get => Get<string>(); set => Set(value); }
            public string Persons { get => Get<string>(); set => Set(value); }
            public string PositionRequirements { get => Get<string>(); set => Set(value); }
            public string Profile { get => Get<string>(); set => Set(value); }
            public string ProfileRequirement { get => Get<string>(); set => Set(value); }
            public string ProfileRequires { get => Get<string>(); set => Set(value); }
            public string Programs { get => Get<string>(); set => Set(value); }
            public string ProgramsSuggest { get => Get<string>(); set => Set(value); }
            public string ProgramsUp { get => Get<string>(); set => Set(value); }
            public string Red { get => Get<string>(); set => Set(value); }
            public string ResultsUpper { get => Get<string>(); set => Set(value); }
            public string STM { get => Get<string>(); set => Set(value); }
            public string SUP { get => Get<string>(); set => Set(value); }
            public string Tests { get => Get<string>(); set => Set(value); }
            public string TM { get => Get<string>(); set => Set(value); }
            public string Total { get => Get<string>(); set => Set(value); }
            public string TotalShow { get => Get<string>(); set => Set(value); }
            public string TrainingTools { get => Get<string>(); set => Set(value); }
            public string Yellow { get => Get<string>(); set => Set(value); }
        }

        public class dtPortadaIPMDataTable : TypedTable<dtPortadaIPMRow>
        {
            public dtPortadaIPMDataTable() : base("dtPortadaIPM") { }
            public dtPortadaIPMRow NewdtPortadaIPMRow() => (dtPortadaIPMRow)NewRow();
            /// <summary>
            /// A row made by another table's New method cannot be added here, because Rows.Add
            /// rejects a row that belongs to a different table.
            /// </summary>
            public void AdddtPortadaIPMRow(dtPortadaIPMRow row) => Rows.Add(row);
        }

        /// <summary>
        /// Columns are strings except fotografia and logo_empresa (byte[]), eb, es and ec (short),
        /// and FK, afectacion and tiempo (int).
        /// </summary>
        public class dtPortadaIPMRow : TypedRow
        {
            internal dtPortadaIPMRow(DataRowBuilder rb) : base(rb) { }
            public string nombre_persona { get => Get<string>(); set => Set(value); }
            public string sexo { get => Get<string>(); set => Set(value); }
            public string edad { get => Get<string>(); set => Set(value); }
            public string institucion { get => Get<string>(); set => Set(value); }
            public string escolaridad { get => Get<string>(); set => Set(value); }
            public string carrera { get => Get<string>(); set => Set(value); }
            public string ultima_empresa { get => Get<string>(); set => Set(value); }
            public string ultimo_puesto { get => Get<string>(); set => Set(value); }
            public string fecha_contestado { get => Get<string>(); set => Set(value); }
            public string nombre_estudio { get => Get<string>(); set => Set(value); }
            public string puesto { get => Get<string>(); set => Set(value); }
            public string empresa { get => Get<string>(); set => Set(value); }
            public byte[] fotografia { get => Get<byte[]>(); set => Set(value); }
            public byte[] logo_empresa { get => Get<byte[]>(); set => Set(value); }
            public string idioma1 { get => Get<string>(); set => Set(value); }
            public string idioma2 { get => Get<string>(); set => Set(value); }
            public string idioma3 { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// eb, es and ec are short and hold -32768 to 32767; an int must be cast down before it
            /// is set, and an unchecked cast of 40000 gives -25536.
            /// </summary>
            public short eb { get => Get<short>(); set => Set(value); }
            public short es { get => Get<short>(); set => Set(value); }
            public short ec { get => Get<short>(); set => Set(value); }
            /// <summary>
            /// invalidas is typed as string, not as a number.
            /// </summary>
            public string invalidas { get => Get<string>(); set => Set(value); }
            public string pruebas { get => Get<string>(); set => Set(value); }
            public string basicas_saludables { get => Get<string>(); set => Set(value); }
            public int FK { get => Get<int>(); set => Set(value); }
            public int afectacion { get => Get<int>(); set => Set(value); }
            /// <summary>
            /// tiempo is an int while leyenda_tiempo and interpretacion_tiempo are strings; none is
            /// derived from another here.
            /// </summary>
            public int tiempo { get => Get<int>(); set => Set(value); }
            public string leyenda_tiempo { get => Get<string>(); set => Set(value); }
            public string interpretacion_tiempo { get => Get<string>(); set => Set(value); }
        }

        public class dtPortadaEvaluateDataTable : TypedTable<dtPortadaEvaluateRow>
        {
            public dtPortadaEvaluateDataTable() : base("dtPortadaEvaluate") { }
            /// <summary>
            /// Calling NewdtPortadaEvaluateRow alone leaves Rows.Count unchanged; only
            /// AdddtPortadaEvaluateRow attaches the row.
            /// </summary>
            public dtPortadaEvaluateRow NewdtPortadaEvaluateRow() => (dtPortadaEvaluateRow)NewRow();
            public void AdddtPortadaEvaluateRow(dtPortadaEvaluateRow row) => Rows.Add(row);
        }

        /// <summary>
        /// Columns are strings except puesto_Id and nivel_organizacional_id (int), fecha_aplicacion
        /// (DateTime) and empresa_logo (byte[]).
        /// </summary>
        public class dtPortadaEvaluateRow : TypedRow
        {
            internal dtPortadaEvaluateRow(DataRowBuilder rb) : base(rb) { }
            public string IsEng { get => Get<string>(); set => Set(value); }
            public string Of { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// Person columns here carry a persona_ prefix (persona_nombre, persona_sexo,
            /// persona_edad) instead of the nombre_persona, sexo and edad used by dtPortada,
            /// dtPortadaIntegral and dtPortadaIPM.
            /// </summary>
            public string persona_nombre { get => Get<string>(); set => Set(value); }
            public string persona_profesion { get => Get<string>(); set => Set(value); }
            public string puesto_nombre { get => Get<string>(); set => Set(value); }
            public int puesto_Id { get => Get<int>(); set => Set(value); }
            public int nivel_organizacional_id { get => Get<int>(); set => Set(value); }
            /// <summary>
            /// fecha_aplicacion is a DateTime here but a string in dtPortadaIntegral, so a value
            /// moved between them needs conversion; the property type is not nullable, so a missing
            /// date has to be handled before the setter is called.
            /// </summary>
            public System.DateTime fecha_aplicacion { get => Get<System.DateTime>(); set => Set(value); }
            /// <summary>
            /// The logo column is named empresa_logo here, where dtPortada uses logo_empresa and
            /// dtPortadaEstadistico uses logo.
            /// </summary>
            public byte[] empresa_logo { get => Get<byte[]>(); set => Set(value); }
            public string empresa_paginaWeb { get => Get<string>(); set => Set(value); }
            public string persona_sexo { get => Get<string>(); set => Set(value); }
            public string persona_edad { get => Get<string>(); set => Set(value); }
            public string CompEvalTitle { get => Get<string>(); set => Set(value); }
            public string AppDate { get => Get<string>(); set => Set(value); }
            public string ConfidentialInfo { get => Get<string>(); set => Set(value); }
            public string Introduction { get => Get<string>(); set => Set(value); }
            public string EvaluateReportInstructions { get => Get<string>(); set => Set(value); }
            public string GreetingEvaluation { get => Get<string>(); set => Set(value); }
            public string Profession { get => Get<string>(); set => Set(value); }
            public string GraphResults { get => Get<string>(); set => Set(value); }
            public string Name { get => Get<string>(); set => Set(value); }
            public string Profile { get => Get<string>(); set => Set(value); }
            public string Position { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// Jan through Dec are twelve separate string columns, each read and written on its
            /// own.
            /// </summary>
            public string Jan { get => Get<string>(); set => Set(value); }
            public string Feb { get => Get<string>(); set => Set(value); }
            public string Mar { get => Get<string>(); set => Set(value); }
            public string Apr { get => Get<string>(); set => Set(value); }
            public string May { get => Get<string>(); set => Set(value); }
            public string Jun { get => Get<string>(); set => Set(value); }
            public string Jul { get => Get<string>(); set => Set(value); }
            public string Aug { get => Get<string>(); set => Set(value); }
            public string Sep { get => Get<string>(); set => Set(value); }
            public string Oct { get => Get<string>(); set => Set(value); }
            public string Nov { get => Get<string>(); set => Set(value); }
            public string Dec { get => Get<string>(); set => Set(value); }
            public string Sincerely { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// culture is a plain string column; nothing in this class parses or applies it.
            /// </summary>
            public string culture { get => Get<string>(); set => Set(value); }
        }

        public class dtPortadaEstadisticoDataTable : TypedTable<dtPortadaEstadisticoRow>
        {
            public dtPortadaEstadisticoDataTable() : base("dtPortadaEstadistico") { }
            public dtPortadaEstadisticoRow NewdtPortadaEstadisticoRow() => (dtPortadaEstadisticoRow)NewRow();
            public void AdddtPortadaEstadisticoRow(dtPortadaEstadisticoRow row) => Rows.Add(row);
        }

        /// <summary>
        /// muestra (int) and prom_rendimiento (decimal) are the only numeric columns; logo is
        /// byte[] and the other seven are strings.
        /// </summary>
        public class dtPortadaEstadisticoRow : TypedRow
        {
            internal dtPortadaEstadisticoRow(DataRowBuilder rb) : base(rb) { }
            public string nombre_empresa { get => Get<string>(); set => Set(value); }
            public byte[] logo { get => Get<byte[]>(); set => Set(value); }
            public int muestra { get => Get<int>(); set => Set(value); }
            /// <summary>
            /// decimal stores a value such as 87.5 exactly, with no binary rounding, and this class
            /// adds no formatting or rounding of its own.
            /// </summary>
            public decimal prom_rendimiento { get => Get<decimal>(); set => Set(value); }
            public string AveragePerformance { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// Of is a string column in four tables of this set (dtPortada, dtPortadaIntegral,
            /// dtPortadaEvaluate and this one), and each is set separately.
            /// </summary>
            public string Of { get => Get<string>(); set => Set(value); }
            public string StatisticNote { get => Get<string>(); set => Set(value); }
            public string StatisticReport { get => Get<string>(); set => Set(value); }
            public string StatisticReportUpper { get => Get<string>(); set => Set(value); }
            public string TotalSample { get => Get<string>(); set => Set(value); }
        }

        public class SeccionesDataTable : TypedTable<SeccionesRow>
        {
            public SeccionesDataTable() : base("Secciones") { }
            public SeccionesRow NewSeccionesRow() => (SeccionesRow)NewRow();
            public void AddSeccionesRow(SeccionesRow row) => Rows.Add(row);
        }

        /// <summary>
        /// All seven columns are bool, and this class gives none of them a default value.
        /// </summary>
        public class SeccionesRow : TypedRow
        {
            internal SeccionesRow(DataRowBuilder rb) : base(rb) { }
            public bool portada { get => Get<bool>(); set => Set(value); }
            public bool grafica { get => Get<bool>(); set => Set(value); }
            public bool interpretacionPerfil { get => Get<bool>(); set => Set(value); }
            public bool interpretacionPersona { get => Get<bool>(); set => Set(value); }
            public bool acciones { get => Get<bool>(); set => Set(value); }
            public bool cursos { get => Get<bool>(); set => Set(value); }
            /// <summary>
            /// cursosTecnicos is a separate flag from cursos; setting one leaves the other
            /// unchanged.
            /// </summary>
            public bool cursosTecnicos { get => Get<bool>(); set => Set(value); }
        }
    }
}
