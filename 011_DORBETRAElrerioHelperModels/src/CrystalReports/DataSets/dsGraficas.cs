using System;
using System.Data;

namespace DORBETRA.Elrerio.Helper.CrystalReports.DataSets
{
    /// <summary>
    /// Typed data set that the dsGraficas report layouts read.
    /// </summary>
    public class dsGraficas : DataSet
    {
        public dsGraficas()
        {
            DataSetName = "dsGraficas";
            Tables.Add(dtGraficas = new dtGraficasDataTable());
            Tables.Add(dtGraficasIntegral = new dtGraficasIntegralDataTable());
        }

        public dtGraficasDataTable dtGraficas { get; }
        public dtGraficasIntegralDataTable dtGraficasIntegral { get; }

        public class dtGraficasDataTable : TypedTable<dtGraficasRow>
        {
            public dtGraficasDataTable() : base("dtGraficas") { }
            public dtGraficasRow NewdtGraficasRow() => (dtGraficasRow)NewRow();
            public void AdddtGraficasRow(dtGraficasRow row) => Rows.Add(row);
        }

        public class dtGraficasRow : TypedRow
        {
            internal dtGraficasRow(DataRowBuilder rb) : base(rb) { }
        }

        public class dtGraficasIntegralDataTable : TypedTable<dtGraficasIntegralRow>
        {
            public dtGraficasIntegralDataTable() : base("dtGraficasIntegral") { }
            public dtGraficasIntegralRow NewdtGraficasIntegralRow() => (dtGraficasIntegralRow)NewRow();
            public void AdddtGraficasIntegralRow(dtGraficasIntegralRow row) => Rows.Add(row);
        }

        public class dtGraficasIntegralRow : TypedRow
        {
            internal dtGraficasIntegralRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}
