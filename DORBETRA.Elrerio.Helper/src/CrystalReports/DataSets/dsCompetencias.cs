/*
 * Builds a DataSet with three tables, Promedios, Frecuencias and Filtros, and takes each table's
 * columns from the declared public properties of its nested row class through TypedTable. A caller
 * creates a row with a table's New...Row method and fills its properties. The row joins the
 * table's Rows only when it is passed to the matching Add...Row method. Each property reads and
 * writes the column that shares its name, so an unset int column reads as 0 and an unset string
 * reads as null.
 */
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
            // Each table is assigned to its property inside the Add call, so the property and the
            // entry in Tables are the same object. Table names must stay distinct, because Tables
            // throws when a second table with a name already present is added.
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
            /// <summary>
            /// NewRow goes through TypedTable's row factory, which builds a PromediosRow, so the
            /// cast succeeds. The new row starts detached with every column DBNull until it is
            /// passed to AddPromediosRow.
            /// </summary>
            public PromediosRow NewPromediosRow() => (PromediosRow)NewRow();
            public void AddPromediosRow(PromediosRow row) => Rows.Add(row);
        }

        public class PromediosRow : TypedRow
        {
            /// <summary>
            /// The constructor must stay non-public. TypedTable creates rows with a reflection
            /// lookup limited to non-public instance constructors that take a DataRowBuilder, so a
            /// public one would not be found.
            /// </summary>
            internal PromediosRow(DataRowBuilder rb) : base(rb) { }
            public int orden { get => Get<int>(); set => Set(value); }
            public string competencia { get => Get<string>(); set => Set(value); }
            public string promedio { get => Get<string>(); set => Set(value); }
            public string moda { get => Get<string>(); set => Set(value); }
            public string dstd { get => Get<string>(); set => Set(value); }
            public string CompentenceTitle { get => Get<string>(); set => Set(value); }
            public string MediumTitle { get => Get<string>(); set => Set(value); }
            public string ModeTitle { get => Get<string>(); set => Set(value); }
            public string StandarDeviationTitle { get => Get<string>(); set => Set(value); }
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
            public int consecutivo { get => Get<int>(); set => Set(value); }
            public string nombre { get => Get<string>(); set => Set(value); }
            public string CompetenceTitle { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// Column names are the property names exactly as written, so these nine int columns
            /// are named _1 through _5 with the underscores included.
            /// </summary>
            public int _1 { get => Get<int>(); set => Set(value); }
            public int _1_5 { get => Get<int>(); set => Set(value); }
            public int _2 { get => Get<int>(); set => Set(value); }
            public int _2_5 { get => Get<int>(); set => Set(value); }
            public int _3 { get => Get<int>(); set => Set(value); }
            public int _3_5 { get => Get<int>(); set => Set(value); }
            public int _4 { get => Get<int>(); set => Set(value); }
            public int _4_5 { get => Get<int>(); set => Set(value); }
            public int _5 { get => Get<int>(); set => Set(value); }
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
            public string columna { get => Get<string>(); set => Set(value); }
            public string valor { get => Get<string>(); set => Set(value); }
            public int categoria { get => Get<int>(); set => Set(value); }
        }
    }
}
