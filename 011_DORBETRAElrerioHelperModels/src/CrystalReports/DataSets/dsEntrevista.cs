using System;
using System.Data;

namespace DORBETRA.Elrerio.Helper.CrystalReports.DataSets
{
    /// <summary>
    /// Typed data set that the dsEntrevista report layouts read.
    /// </summary>
    public class dsEntrevista : DataSet
    {
        public dsEntrevista()
        {
            DataSetName = "dsEntrevista";
            Tables.Add(dtResultados = new dtResultadosDataTable());
            Tables.Add(dtObservaciones = new dtObservacionesDataTable());
        }

        public dtResultadosDataTable dtResultados { get; }
        public dtObservacionesDataTable dtObservaciones { get; }

        public class dtResultadosDataTable : TypedTable<dtResultadosRow>
        {
            public dtResultadosDataTable() : base("dtResultados") { }
            public dtResultadosRow NewdtResultadosRow() => (dtResultadosRow)NewRow();
            public void AdddtResultadosRow(dtResultadosRow row) => Rows.Add(row);
        }

        public class dtResultadosRow : TypedRow
        {
            internal dtResultadosRow(DataRowBuilder rb) : base(rb) { }
        }

        public class dtObservacionesDataTable : TypedTable<dtObservacionesRow>
        {
            public dtObservacionesDataTable() : base("dtObservaciones") { }
            public dtObservacionesRow NewdtObservacionesRow() => (dtObservacionesRow)NewRow();
            public void AdddtObservacionesRow(dtObservacionesRow row) => Rows.Add(row);
        }

        public class dtObservacionesRow : TypedRow
        {
            internal dtObservacionesRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}
