// Typed data set of the main site's Crystal reports (see TypedDataSet.cs).
using System;
using System.Data;

namespace CrystalReports.DataSets
{
    /// <summary>
    /// Holds four course tables for one report. The tables are independent, with no relations or
    /// keys between them.
    /// </summary>
    public class dsCourses : DataSet
    {
        public dsCourses()
        {
            DataSetName = "dsCourses";
            // The Add order puts dtConCursos, dtCourses, dtCoursesComplement and dtValidate at
            // Tables[0] through Tables[3]. Each table is kept in its read-only property, so
            // callers reach the same instance through either path.
            Tables.Add(dtConCursos = new dtConCursosDataTable());
            Tables.Add(dtCourses = new dtCoursesDataTable());
            Tables.Add(dtCoursesComplement = new dtCoursesComplementDataTable());
            Tables.Add(dtValidate = new dtValidateDataTable());
        }

        public dtConCursosDataTable dtConCursos { get; private set; }
        public dtCoursesDataTable dtCourses { get; private set; }
        public dtCoursesComplementDataTable dtCoursesComplement { get; private set; }
        public dtValidateDataTable dtValidate { get; private set; }

        public class dtConCursosDataTable : TypedTable<dtConCursosRow>
        {
            /// <summary>
            /// Two columns: competencia as string and tieneCursos as bool.
            /// </summary>
            public dtConCursosDataTable() : base("dtConCursos", "competencia", typeof(string), "tieneCursos", typeof(bool)) { }

            public dtConCursosRow NewdtConCursosRow() { return (dtConCursosRow)NewRow(); }

            public void AdddtConCursosRow(dtConCursosRow row) { Rows.Add(row); }
        }

        public class dtConCursosRow : TypedRow
        {
            internal dtConCursosRow(DataRowBuilder builder) : base(builder) { }

            public string competencia { get { return Get<string>("competencia"); } set { Set("competencia", value); } }
            /// <summary>
            /// A row whose tieneCursos was never set reads false, because Get&lt;bool&gt; returns
            /// default for DBNull.
            /// </summary>
            public bool tieneCursos { get { return Get<bool>("tieneCursos"); } set { Set("tieneCursos", value); } }
        }

        public class dtCoursesDataTable : TypedTable<dtCoursesRow>
        {
            /// <summary>
            /// Seven columns. Six are strings and valor is decimal, so any value a handler puts
            /// into valor must convert to decimal.
            /// </summary>
            public dtCoursesDataTable() : base("dtCourses", "competenciaNombre", typeof(string), "cursoNombre", typeof(string), "liga", typeof(string), "nivelDesarrolloNombre", typeof(string), "proveedor", typeof(string), "sede", typeof(string), "valor", typeof(decimal)) { }

            public dtCoursesRow NewdtCoursesRow() { return (dtCoursesRow)NewRow(); }

            /// <summary>
            /// Rows.Add accepts only a row made by this table's NewdtCoursesRow. Adding a row from
            /// another table, or the same row twice, throws.
            /// </summary>
            public void AdddtCoursesRow(dtCoursesRow row) { Rows.Add(row); }
        }

        public class dtCoursesRow : TypedRow
        {
            internal dtCoursesRow(DataRowBuilder builder) : base(builder) { }

            public string competenciaNombre { get { return Get<string>("competenciaNombre"); } set { Set("competenciaNombre", value); } }
            public string cursoNombre { get { return Get<string>("cursoNombre"); } set { Set("cursoNombre", value); } }
            public string liga { get { return Get<string>("liga"); } set { Set("liga", value); } }
            public string nivelDesarrolloNombre { get { return Get<string>("nivelDesarrolloNombre"); } set { Set("nivelDesarrolloNombre", value); } }
            public string proveedor { get { return Get<string>("proveedor"); } set { Set("proveedor", value); } }
            public string sede { get { return Get<string>("sede"); } set { Set("sede", value); } }
            /// <summary>
            /// When valor is unset, Get&lt;decimal&gt; returns 0m. The report cannot tell this
            /// apart from a price of zero.
            /// </summary>
            public decimal valor { get { return Get<decimal>("valor"); } set { Set("valor", value); } }
        }

        public class dtCoursesComplementDataTable : TypedTable<dtCoursesComplementRow>
        {
            /// <summary>
            /// Six columns: curso, liga, proveedor and sede as strings, with esEmpresa and
            /// esTecnico as bools.
            /// </summary>
            public dtCoursesComplementDataTable() : base("dtCoursesComplement", "curso", typeof(string), "esEmpresa", typeof(bool), "esTecnico", typeof(bool), "liga", typeof(string), "proveedor", typeof(string), "sede", typeof(string)) { }

            public dtCoursesComplementRow NewdtCoursesComplementRow() { return (dtCoursesComplementRow)NewRow(); }

            public void AdddtCoursesComplementRow(dtCoursesComplementRow row) { Rows.Add(row); }
        }

        public class dtCoursesComplementRow : TypedRow
        {
            /// <summary>
            /// Reflection in TypedTable.NewRowFromBuilder looks for this DataRowBuilder
            /// constructor, so its signature must not change.
            /// </summary>
            internal dtCoursesComplementRow(DataRowBuilder builder) : base(builder) { }

            public string curso { get { return Get<string>("curso"); } set { Set("curso", value); } }
            public bool esEmpresa { get { return Get<bool>("esEmpresa"); } set { Set("esEmpresa", value); } }
            public bool esTecnico { get { return Get<bool>("esTecnico"); } set { Set("esTecnico", value); } }
            public string liga { get { return Get<string>("liga"); } set { Set("liga", value); } }
            public string proveedor { get { return Get<string>("proveedor"); } set { Set("proveedor", value); } }
            public string sede { get { return Get<string>("sede"); } set { Set("sede", value); } }
        }

        public class dtValidateDataTable : TypedTable<dtValidateRow>
        {
            /// <summary>
            /// Six columns: cantidadPersonas (int), three bools (esCurso, esEmpresa, esMultiple),
            /// then nombrePersona and puestoPersona as strings.
            /// </summary>
            public dtValidateDataTable() : base("dtValidate", "cantidadPersonas", typeof(int), "esCurso", typeof(bool), "esEmpresa", typeof(bool), "esMultiple", typeof(bool), "nombrePersona", typeof(string), "puestoPersona", typeof(string)) { }

            public dtValidateRow NewdtValidateRow() { return (dtValidateRow)NewRow(); }

            public void AdddtValidateRow(dtValidateRow row) { Rows.Add(row); }
        }

        public class dtValidateRow : TypedRow
        {
            internal dtValidateRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Reads 0 when unset, since DBNull is not an int.
            /// </summary>
            public int cantidadPersonas { get { return Get<int>("cantidadPersonas"); } set { Set("cantidadPersonas", value); } }
            public bool esCurso { get { return Get<bool>("esCurso"); } set { Set("esCurso", value); } }
            public bool esEmpresa { get { return Get<bool>("esEmpresa"); } set { Set("esEmpresa", value); } }
            public bool esMultiple { get { return Get<bool>("esMultiple"); } set { Set("esMultiple", value); } }
            public string nombrePersona { get { return Get<string>("nombrePersona"); } set { Set("nombrePersona", value); } }
            /// <summary>
            /// Setting null stores DBNull through Set, and reading it back gives null.
            /// </summary>
            public string puestoPersona { get { return Get<string>("puestoPersona"); } set { Set("puestoPersona", value); } }
        }
    }
}
