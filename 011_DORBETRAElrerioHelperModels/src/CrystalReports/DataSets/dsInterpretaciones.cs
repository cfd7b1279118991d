using System;
using System.Data;

namespace DORBETRA.Elrerio.Helper.CrystalReports.DataSets
{
    /// <summary>
    /// Typed data set that the dsInterpretaciones report layouts read.
    /// </summary>
    public class dsInterpretaciones : DataSet
    {
        public dsInterpretaciones()
        {
            DataSetName = "dsInterpretaciones";
            Tables.Add(dtInterpretaciones = new dtInterpretacionesDataTable());
            Tables.Add(dtInterpretacionesIPM = new dtInterpretacionesIPMDataTable());
        }

        public dtInterpretacionesDataTable dtInterpretaciones { get; }
        public dtInterpretacionesIPMDataTable dtInterpretacionesIPM { get; }

        public class dtInterpretacionesDataTable : TypedTable<dtInterpretacionesRow>
        {
            public dtInterpretacionesDataTable() : base("dtInterpretaciones") { }
            public dtInterpretacionesRow NewdtInterpretacionesRow() => (dtInterpretacionesRow)NewRow();
            public void AdddtInterpretacionesRow(dtInterpretacionesRow row) => Rows.Add(row);
        }

        public class dtInterpretacionesRow : TypedRow
        {
            internal dtInterpretacionesRow(DataRowBuilder rb) : base(rb) { }
        }

        public class dtInterpretacionesIPMDataTable : TypedTable<dtInterpretacionesIPMRow>
        {
            public dtInterpretacionesIPMDataTable() : base("dtInterpretacionesIPM") { }
            public dtInterpretacionesIPMRow NewdtInterpretacionesIPMRow() => (dtInterpretacionesIPMRow)NewRow();
            public void AdddtInterpretacionesIPMRow(dtInterpretacionesIPMRow row) => Rows.Add(row);
        }

        public class dtInterpretacionesIPMRow : TypedRow
        {
            internal dtInterpretacionesIPMRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}
