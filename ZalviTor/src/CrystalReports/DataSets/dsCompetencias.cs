// Typed data set of the main site's Crystal reports (see TypedDataSet.cs).
using System;
using System.Data;

namespace CrystalReports.DataSets
{
    /// <summary>
    /// Holds three tables for the competences report. The tables are created here with no relations
    /// or keys between them.
    /// </summary>
    public class dsCompetencias : DataSet
    {
        public dsCompetencias()
        {
            // DataSetName sets the XML root element when the set is written out.
            DataSetName = "dsCompetencias";
            // The tables are added in this order, so Filtros, Frecuencias and Promedios sit at
            // Tables[0], [1] and [2]. Adding two tables with the same name to one DataSet throws,
            // so the three names must stay distinct.
            Tables.Add(Filtros = new FiltrosDataTable());
            Tables.Add(Frecuencias = new FrecuenciasDataTable());
            Tables.Add(Promedios = new PromediosDataTable());
        }

        public FiltrosDataTable Filtros { get; private set; }
        public FrecuenciasDataTable Frecuencias { get; private set; }
        public PromediosDataTable Promedios { get; private set; }

        public class FiltrosDataTable : TypedTable<FiltrosRow>
        {
            /// <summary>
            /// TypedTable reads the arguments after the table name as name–type pairs. This call
            /// gives three columns: categoria as int, then columna and valor as strings.
            /// </summary>
            public FiltrosDataTable() : base("Filtros", "categoria", typeof(int), "columna", typeof(string), "valor", typeof(string)) { }

            /// <summary>
            /// The row is created detached. Filling it does nothing visible until AddFiltrosRow is
            /// called, and a row can be added to a table only once.
            /// </summary>
            public FiltrosRow NewFiltrosRow() { return (FiltrosRow)NewRow(); }

            public void AddFiltrosRow(FiltrosRow row) { Rows.Add(row); }
        }

        public class FiltrosRow : TypedRow
        {
            /// <summary>
            /// TypedTable creates rows by reflection with non-public binding, so this constructor
            /// must keep its single DataRowBuilder parameter.
            /// </summary>
            internal FiltrosRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// On an unset row, Get&lt;int&gt; gets DBNull, which is not an int, so it returns 0.
            /// An unset categoria therefore reads the same as one set to 0.
            /// </summary>
            public int categoria { get { return Get<int>("categoria"); } set { Set("categoria", value); } }
            public string columna { get { return Get<string>("columna"); } set { Set("columna", value); } }
            public string valor { get { return Get<string>("valor"); } set { Set("valor", value); } }
        }

        public class FrecuenciasDataTable : TypedTable<FrecuenciasRow>
        {
            /// <summary>
            /// Defines thirteen columns: two strings, then nine int columns from _1 to _5 in the
            /// naming shown, then consecutivo (int) and nombre (string).
            /// </summary>
            public FrecuenciasDataTable() : base("Frecuencias", "CompetenceTitle", typeof(string), "FrequencyDistribution", typeof(string), "_1", typeof(int), "_1_5", typeof(int), "_2", typeof(int), "_2_5", typeof(int), "_3", typeof(int), "_3_5", typeof(int), "_4", typeof(int), "_4_5", typeof(int), "_5", typeof(int), "consecutivo", typeof(int), "nombre", typeof(string)) { }

            public FrecuenciasRow NewFrecuenciasRow() { return (FrecuenciasRow)NewRow(); }

            public void AddFrecuenciasRow(FrecuenciasRow row) { Rows.Add(row); }
        }

        public class FrecuenciasRow : TypedRow
        {
            internal FrecuenciasRow(DataRowBuilder builder) : base(builder) { }

            public string CompetenceTitle { get { return Get<string>("CompetenceTitle"); } set { Set("CompetenceTitle", value); } }
            public string FrequencyDistribution { get { return Get<string>("FrequencyDistribution"); } set { Set("FrequencyDistribution", value); } }
            /// <summary>
            /// Each of the nine int properties reads 0 until it is set, for the same DBNull reason
            /// as categoria.
            /// </summary>
            public int _1 { get { return Get<int>("_1"); } set { Set("_1", value); } }
            public int _1_5 { get { return Get<int>("_1_5"); } set { Set("_1_5", value); } }
            public int _2 { get { return Get<int>("_2"); } set { Set("_2", value); } }
            public int _2_5 { get { return Get<int>("_2_5"); } set { Set("_2_5", value); } }
            public int _3 { get { return Get<int>("_3"); } set { Set("_3", value); } }
            public int _3_5 { get { return Get<int>("_3_5"); } set { Set("_3_5", value); } }
            public int _4 { get { return Get<int>("_4"); } set { Set("_4", value); } }
            public int _4_5 { get { return Get<int>("_4_5"); } set { Set("_4_5", value); } }
            public int _5 { get { return Get<int>("_5"); } set { Set("_5", value); } }
            public int consecutivo { get { return Get<int>("consecutivo"); } set { Set("consecutivo", value); } }
            public string nombre { get { return Get<string>("nombre"); } set { Set("nombre", value); } }
        }

        public class PromediosDataTable : TypedTable<PromediosRow>
        {
            /// <summary>
            /// Of the nine columns, only orden is int; all the others are strings. The properties
            /// below look columns up by these exact strings.
            /// </summary>
            public PromediosDataTable() : base("Promedios", "CompentenceTitle", typeof(string), "MediumTitle", typeof(string), "ModeTitle", typeof(string), "StandarDeviationTitle", typeof(string), "competencia", typeof(string), "dstd", typeof(string), "moda", typeof(string), "orden", typeof(int), "promedio", typeof(string)) { }

            public PromediosRow NewPromediosRow() { return (PromediosRow)NewRow(); }

            public void AddPromediosRow(PromediosRow row) { Rows.Add(row); }
        }

        public class PromediosRow : TypedRow
        {
            internal PromediosRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The property string must match the column string in the constructor exactly. If they
            /// differ, the row indexer finds no column and throws.
            /// </summary>
            public string CompentenceTitle { get { return Get<string>("CompentenceTitle"); } set { Set("CompentenceTitle", value); } }
            public string MediumTitle { get { return Get<string>("MediumTitle"); } set { Set("MediumTitle", value); } }
            public string ModeTitle { get { return Get<string>("ModeTitle"); } set { Set("ModeTitle", value); } }
            public string StandarDeviationTitle { get { return Get<string>("StandarDeviationTitle"); } set { Set("StandarDeviationTitle", value); } }
            public string competencia { get { return Get<string>("competencia"); } set { Set("competencia", value); } }
            public string dstd { get { return Get<string>("dstd"); } set { Set("dstd", value); } }
            public string moda { get { return Get<string>("moda"); } set { Set("moda", value); } }
            /// <summary>
            /// orden is the only typed number in Promedios. promedio, moda and dstd are kept as
            /// strings.
            /// </summary>
            public int orden { get { return Get<int>("orden"); } set { Set("orden", value); } }
            public string promedio { get { return Get<string>("promedio"); } set { Set("promedio", value); } }
        }
    }
}
