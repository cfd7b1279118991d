using System;
using System.Data;

namespace DORBETRA.Elrerio.Helper.CrystalReports.DataSets
{
    /// <summary>
    /// Typed data set that the dsCompetencias report layouts read.
    /// </summary>
    public class dsCompetencias : DataSet
    {
        public dsCompetencias()
        {
            DataSetName = "dsCompetencias";
            Tables.Add(Promedios = new PromediosDataTable());
            Tables.Add(Frecuencias = new FrecuenciasDataTable());
            Tables.Add(Filtros = new FiltrosDataTable());
        }

        public PromediosDataTable Promedios { get; }
        public FrecuenciasDataTable Frecuencias { get; }
        public FiltrosDataTable Filtros { get; }

        public class PromediosDataTable : TypedTable<PromediosRow>
        {
            public PromediosDataTable() : base("Promedios") { }
            public PromediosRow NewPromediosRow() => (PromediosRow)NewRow();
            public void AddPromediosRow(PromediosRow row) => Rows.Add(row);
        }

        public class PromediosRow : TypedRow
        {
            internal PromediosRow(DataRowBuilder rb) : base(rb) { }
        }

        public class FrecuenciasDataTable : TypedTable<FrecuenciasRow>
        {
            public FrecuenciasDataTable() : base("Frecuencias") { }
            public FrecuenciasRow NewFrecuenciasRow() => (FrecuenciasRow)NewRow();
            public void AddFrecuenciasRow(FrecuenciasRow row) => Rows.Add(row);
        }

        public class FrecuenciasRow : TypedRow
        {
            internal FrecuenciasRow(DataRowBuilder rb) : base(rb) { }
        }

        public class FiltrosDataTable : TypedTable<FiltrosRow>
        {
            public FiltrosDataTable() : base("Filtros") { }
            public FiltrosRow NewFiltrosRow() => (FiltrosRow)NewRow();
            public void AddFiltrosRow(FiltrosRow row) => Rows.Add(row);
        }

        public class FiltrosRow : TypedRow
        {
            internal FiltrosRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}
