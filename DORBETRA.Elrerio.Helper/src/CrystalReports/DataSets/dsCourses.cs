/*
 * Groups four tables, dtCourses, dtValidate, dtCoursesComplement and dtConCursos, into a DataSet
 * named dsCourses. Each table derives its columns from its row class's declared public properties,
 * using the types those properties have: string, decimal, bool or int here. Rows come from a
 * table's New...Row method and join the table only through the matching Add...Row call. Each
 * property getter and setter finds its column by its own name through TypedRow.
 */
using System;
using System.Data;

namespace DORBETRA.Elrerio.Helper.CrystalReports.DataSets
{
    /// <summary>
    /// Typed data set that the dsCourses report layouts read.
    /// </summary>
    public class dsCourses : DataSet
    {
        public dsCourses()
        {
            // DataSetName is the name the DataSet reports for itself, for example as the root
            // element when the set is written out as XML.
            DataSetName = "dsCourses";
            Tables.Add(dtCourses = new dtCoursesDataTable());
            Tables.Add(dtValidate = new dtValidateDataTable());
            Tables.Add(dtCoursesComplement = new dtCoursesComplementDataTable());
            // Tables keep the order in which they are added, so index-based access gives dtCourses
            // at 0 and dtConCursos at 3.
            Tables.Add(dtConCursos = new dtConCursosDataTable());
        }

        public dtCoursesDataTable dtCourses { get; }
        public dtValidateDataTable dtValidate { get; }
        public dtCoursesComplementDataTable dtCoursesComplement { get; }
        public dtConCursosDataTable dtConCursos { get; }

        public class dtCoursesDataTable : TypedTable<dtCoursesRow>
        {
            public dtCoursesDataTable() : base("dtCourses") { }
            public dtCoursesRow NewdtCoursesRow() => (dtCoursesRow)NewRow();
            /// <summary>
            /// Rows.Add throws for a row that already belongs to this table or was created by
            /// another table, so each row from NewdtCoursesRow can be added only once.
            /// </summary>
            public void AdddtCoursesRow(dtCoursesRow row) => Rows.Add(row);
        }

        public class dtCoursesRow : TypedRow
        {
            internal dtCoursesRow(DataRowBuilder rb) : base(rb) { }
            public string nivelDesarrolloNombre { get => Get<string>(); set => Set(value); }
            public string competenciaNombre { get => Get<string>(); set => Set(value); }
            public string cursoNombre { get => Get<string>(); set => Set(value); }
            public string proveedor { get => Get<string>(); set => Set(value); }
            public string sede { get => Get<string>(); set => Set(value); }
            public string liga { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// valor becomes a decimal column. Reading it on a row where it was never set returns
            /// 0m rather than throwing, because Get maps DBNull to default.
            /// </summary>
            public decimal valor { get => Get<decimal>(); set => Set(value); }
            public string language { get => Get<string>(); set => Set(value); }
        }

        public class dtValidateDataTable : TypedTable<dtValidateRow>
        {
            public dtValidateDataTable() : base("dtValidate") { }
            public dtValidateRow NewdtValidateRow() => (dtValidateRow)NewRow();
            public void AdddtValidateRow(dtValidateRow row) => Rows.Add(row);
        }

        public class dtValidateRow : TypedRow
        {
            internal dtValidateRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// An unset bool column reads false, so a row whose flags were never assigned looks the
            /// same as one where they were set to false.
            /// </summary>
            public bool esCurso { get => Get<bool>(); set => Set(value); }
            public bool esEmpresa { get => Get<bool>(); set => Set(value); }
            public bool esMultiple { get => Get<bool>(); set => Set(value); }
            /// <summary>
            /// Setting cantidadPersonas to 0 stores 0, not DBNull. Set substitutes DBNull only for
            /// a null reference, and a boxed int is never null.
            /// </summary>
            public int cantidadPersonas { get => Get<int>(); set => Set(value); }
            public string nombrePersona { get => Get<string>(); set => Set(value); }
            public string puestoPersona { get => Get<string>(); set => Set(value); }
            public string TextSugerenciaCurso { get => Get<string>(); set => Set(value); }
            public string TextParaProgramas { get => Get<string>(); set => Set(value); }
            public string TextParaProgramas2 { get => Get<string>(); set => Set(value); }
            public string TextNota { get => Get<string>(); set => Set(value); }
            public string TextNombreCurso { get => Get<string>(); set => Set(value); }
            public string TextParaCursos { get => Get<string>(); set => Set(value); }
        }

        public class dtCoursesComplementDataTable : TypedTable<dtCoursesComplementRow>
        {
            public dtCoursesComplementDataTable() : base("dtCoursesComplement") { }
            public dtCoursesComplementRow NewdtCoursesComplementRow() => (dtCoursesComplementRow)NewRow();
            public void AdddtCoursesComplementRow(dtCoursesComplementRow row) => Rows.Add(row);
        }

        public class dtCoursesComplementRow : TypedRow
        {
            internal dtCoursesComplementRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Several column names here (esEmpresa, proveedor, sede, liga, language) also appear
            /// in dtCourses or dtValidate. They are separate columns of separate tables, and
            /// nothing in this class links their values.
            /// </summary>
            public string curso { get => Get<string>(); set => Set(value); }
            public bool esTecnico { get => Get<bool>(); set => Set(value); }
            public bool esEmpresa { get => Get<bool>(); set => Set(value); }
            public string proveedor { get => Get<string>(); set => Set(value); }
            public string sede { get => Get<string>(); set => Set(value); }
            public string liga { get => Get<string>(); set => Set(value); }
            public string language { get => Get<string>(); set => Set(value); }
        }

        public class dtConCursosDataTable : TypedTable<dtConCursosRow>
        {
            public dtConCursosDataTable() : base("dtConCursos") { }
            public dtConCursosRow NewdtConCursosRow() => (dtConCursosRow)NewRow();
            public void AdddtConCursosRow(dtConCursosRow row) => Rows.Add(row);
        }

        public class dtConCursosRow : TypedRow
        {
            internal dtConCursosRow(DataRowBuilder rb) : base(rb) { }
            public bool tieneCursos { get => Get<bool>(); set => Set(value); }
            public string competencia { get => Get<string>(); set => Set(value); }
        }
    }
}
