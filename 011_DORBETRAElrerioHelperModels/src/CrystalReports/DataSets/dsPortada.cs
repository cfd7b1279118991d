using System;
using System.Data;

namespace DORBETRA.Elrerio.Helper.CrystalReports.DataSets
{
    /// <summary>
    /// Typed data set that the dsPortada report layouts read.
    /// </summary>
    public class dsPortada : DataSet
    {
        public dsPortada()
        {
            DataSetName = "dsPortada";
            Tables.Add(dtPortada = new dtPortadaDataTable());
            Tables.Add(dtPortadaIntegral = new dtPortadaIntegralDataTable());
            Tables.Add(dtPortadaIPM = new dtPortadaIPMDataTable());
            Tables.Add(dtPortadaEvaluate = new dtPortadaEvaluateDataTable());
            Tables.Add(dtPortadaEstadistico = new dtPortadaEstadisticoDataTable());
            Tables.Add(Secciones = new SeccionesDataTable());
        }

        public dtPortadaDataTable dtPortada { get; }
        public dtPortadaIntegralDataTable dtPortadaIntegral { get; }
        public dtPortadaIPMDataTable dtPortadaIPM { get; }
        public dtPortadaEvaluateDataTable dtPortadaEvaluate { get; }
        public dtPortadaEstadisticoDataTable dtPortadaEstadistico { get; }
        public SeccionesDataTable Secciones { get; }

        public class dtPortadaDataTable : TypedTable<dtPortadaRow>
        {
            public dtPortadaDataTable() : base("dtPortada") { }
            public dtPortadaRow NewdtPortadaRow() => (dtPortadaRow)NewRow();
            public void AdddtPortadaRow(dtPortadaRow row) => Rows.Add(row);
        }

        public class dtPortadaRow : TypedRow
        {
            internal dtPortadaRow(DataRowBuilder rb) : base(rb) { }
        }

        public class dtPortadaIntegralDataTable : TypedTable<dtPortadaIntegralRow>
        {
            public dtPortadaIntegralDataTable() : base("dtPortadaIntegral") { }
            public dtPortadaIntegralRow NewdtPortadaIntegralRow() => (dtPortadaIntegralRow)NewRow();
            public void AdddtPortadaIntegralRow(dtPortadaIntegralRow row) => Rows.Add(row);
        }

        public class dtPortadaIntegralRow : TypedRow
        {
            internal dtPortadaIntegralRow(DataRowBuilder rb) : base(rb) { }
        }

        public class dtPortadaIPMDataTable : TypedTable<dtPortadaIPMRow>
        {
            public dtPortadaIPMDataTable() : base("dtPortadaIPM") { }
            public dtPortadaIPMRow NewdtPortadaIPMRow() => (dtPortadaIPMRow)NewRow();
            public void AdddtPortadaIPMRow(dtPortadaIPMRow row) => Rows.Add(row);
        }

        public class dtPortadaIPMRow : TypedRow
        {
            internal dtPortadaIPMRow(DataRowBuilder rb) : base(rb) { }
        }

        public class dtPortadaEvaluateDataTable : TypedTable<dtPortadaEvaluateRow>
        {
            public dtPortadaEvaluateDataTable() : base("dtPortadaEvaluate") { }
            public dtPortadaEvaluateRow NewdtPortadaEvaluateRow() => (dtPortadaEvaluateRow)NewRow();
            public void AdddtPortadaEvaluateRow(dtPortadaEvaluateRow row) => Rows.Add(row);
        }

        public class dtPortadaEvaluateRow : TypedRow
        {
            internal dtPortadaEvaluateRow(DataRowBuilder rb) : base(rb) { }
        }

        public class dtPortadaEstadisticoDataTable : TypedTable<dtPortadaEstadisticoRow>
        {
            public dtPortadaEstadisticoDataTable() : base("dtPortadaEstadistico") { }
            public dtPortadaEstadisticoRow NewdtPortadaEstadisticoRow() => (dtPortadaEstadisticoRow)NewRow();
            public void AdddtPortadaEstadisticoRow(dtPortadaEstadisticoRow row) => Rows.Add(row);
        }

        public class dtPortadaEstadisticoRow : TypedRow
        {
            internal dtPortadaEstadisticoRow(DataRowBuilder rb) : base(rb) { }
        }

        public class SeccionesDataTable : TypedTable<SeccionesRow>
        {
            public SeccionesDataTable() : base("Secciones") { }
            public SeccionesRow NewSeccionesRow() => (SeccionesRow)NewRow();
            public void AddSeccionesRow(SeccionesRow row) => Rows.Add(row);
        }

        public class SeccionesRow : TypedRow
        {
            internal SeccionesRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}
