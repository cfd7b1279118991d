// Typed data set of the main site's Crystal reports (see TypedDataSet.cs).
using System;
using System.Data;

namespace CrystalReports.DataSets
{
    /// <summary>
    /// Two report tables are held together in one instance: dtGraficas and dtGraficasIntegral. The
    /// constructor creates both empty, and each is reachable through its property and through
    /// Tables. No DataRelation is added here, so each table is filled on its own through its
    /// NewXRow and AddXRow pair.
    /// </summary>
    public class dsGraficas : DataSet
    {
        /// <summary>
        /// Tables are built fresh for each instance. Tables.Add throws ArgumentException for a
        /// table that already belongs to another DataSet, so one table object cannot be shared
        /// between two dsGraficas.
        /// </summary>
        public dsGraficas()
        {
            // DataSetName becomes the root element name when the data set is written with WriteXml
            // or WriteXmlSchema, so renaming it changes the XML that consumers read.
            DataSetName = "dsGraficas";
            // The assignment expression yields the new table, so the dtGraficas property and
            // Tables[0] are the same object; rows added through either end up in one set of rows.
            Tables.Add(dtGraficas = new dtGraficasDataTable());
            // This table is appended after dtGraficas, so it is Tables[1]. Code that picks tables
            // by index depends on the order of these two Add calls.
            Tables.Add(dtGraficasIntegral = new dtGraficasIntegralDataTable());
        }

        /// <summary>
        /// Within this class only the constructor assigns these properties. The private setter
        /// keeps outside code from pointing them at a table that is not in Tables.
        /// </summary>
        public dtGraficasDataTable dtGraficas { get; private set; }
        public dtGraficasIntegralDataTable dtGraficasIntegral { get; private set; }

        /// <summary>
        /// NewdtGraficasRow casts to dtGraficasRow, which is the same type given here as
        /// TypedTable's type argument; if one is changed without the other, that cast fails at run
        /// time.
        /// </summary>
        public class dtGraficasDataTable : TypedTable<dtGraficasRow>
        {
            /// <summary>
            /// The arguments are the table name followed by column name/type pairs: seventeen
            /// string columns and three byte[] columns, grafica1 to grafica3. The list is in
            /// ordinal order, with capitals before lower case, which puts the byte[] columns last.
            /// The row properties pass these same strings to Get and Set, so renaming or retyping a
            /// column here means changing the matching property in dtGraficasRow too.
            /// </summary>
            public dtGraficasDataTable() : base("dtGraficas", "Adjustement", typeof(string), "Agressiveness", typeof(string), "Clasification", typeof(string), "CleaverBehavior", typeof(string), "Compliance", typeof(string), "Date", typeof(string), "Domain", typeof(string), "Efficiency", typeof(string), "Errors", typeof(string), "Hits", typeof(string), "Influence", typeof(string), "LifoBehavior", typeof(string), "Performance", typeof(string), "Receptivity", typeof(string), "Stability", typeof(string), "Weight", typeof(string), "WonIntelligence", typeof(string), "grafica1", typeof(byte[]), "grafica2", typeof(byte[]), "grafica3", typeof(byte[])) { }

            /// <summary>
            /// DataTable.NewRow returns a row that has this table's columns but is detached: it is
            /// not in Rows until AdddtGraficasRow is called with it. If the table produced some
            /// other row class, the explicit cast would throw InvalidCastException.
            /// </summary>
            public dtGraficasRow NewdtGraficasRow() { return (dtGraficasRow)NewRow(); }

            /// <summary>
            /// DataRowCollection.Add throws ArgumentNullException for null. It throws
            /// ArgumentException for a row that is already in this table or was created by another
            /// table, including a second dtGraficasDataTable with identical columns. Constraint
            /// checks also run at this point.
            /// </summary>
            public void AdddtGraficasRow(dtGraficasRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// Each property reads and writes the column named in its Get and Set calls. The type
        /// argument matches the type declared for that column in dtGraficasDataTable: string for
        /// most columns and byte[] for the three grafica columns.
        /// </summary>
        public class dtGraficasRow : TypedRow
        {
            /// <summary>
            /// The constructor is internal, so code outside this assembly cannot build rows
            /// directly and gets them from NewdtGraficasRow instead; the DataTable supplies the
            /// DataRowBuilder when it creates a row.
            /// </summary>
            internal dtGraficasRow(DataRowBuilder builder) : base(builder) { }

            public string Adjustement { get { return Get<string>("Adjustement"); } set { Set("Adjustement", value); } }
            public string Agressiveness { get { return Get<string>("Agressiveness"); } set { Set("Agressiveness", value); } }
            public string Clasification { get { return Get<string>("Clasification"); } set { Set("Clasification", value); } }
            public string CleaverBehavior { get { return Get<string>("CleaverBehavior"); } set { Set("CleaverBehavior", value); } }
            public string Compliance { get { return Get<string>("Compliance"); } set { Set("Compliance", value); } }
            /// <summary>
            /// Date is a typeof(string) column, so the row carries text here rather than a DateTime
            /// value, and the caller decides its format.
            /// </summary>
            public string Date { get { return Get<string>("Date"); } set { Set("Date", value); } }
            public string Domain { get { return Get<string>("Domain"); } set { Set("Domain", value); } }
            public string Efficiency { get { return Get<string>("Efficiency"); } set { Set("Efficiency", value); } }
            public string Errors { get { return Get<string>("Errors"); } set { Set("Errors", value); } }
            public string Hits { get { return Get<string>("Hits"); } set { Set("Hits", value); } }
            public string Influence { get { return Get<string>("Influence"); } set { Set("Influence", value); } }
            public string LifoBehavior { get { return Get<string>("LifoBehavior"); } set { Set("LifoBehavior", value); } }
            public string Performance { get { return Get<string>("Performance"); } set { Set("Performance", value); } }
            public string Receptivity { get { return Get<string>("Receptivity"); } set { Set("Receptivity", value); } }
            public string Stability { get { return Get<string>("Stability"); } set { Set("Stability", value); } }
            public string Weight { get { return Get<string>("Weight"); } set { Set("Weight", value); } }
            public string WonIntelligence { get { return Get<string>("WonIntelligence"); } set { Set("WonIntelligence", value); } }
            /// <summary>
            /// grafica1 to grafica3 are this table's only byte[] columns, so these three properties
            /// are the only ones here that use Get&lt;byte[]&gt; instead of Get&lt;string&gt;.
            /// </summary>
            public byte[] grafica1 { get { return Get<byte[]>("grafica1"); } set { Set("grafica1", value); } }
            public byte[] grafica2 { get { return Get<byte[]>("grafica2"); } set { Set("grafica2", value); } }
            public byte[] grafica3 { get { return Get<byte[]>("grafica3"); } set { Set("grafica3", value); } }
        }

        /// <summary>
        /// This table is separate from dtGraficas even where column names match. A value set in one
        /// table is not visible in the other, so filling both takes two rows.
        /// </summary>
        public class dtGraficasIntegralDataTable : TypedTable<dtGraficasIntegralRow>
        {
            /// <summary>
            /// Thirty-eight columns: thirty-five strings and three byte[] (grafica1 to grafica3),
            /// which ordinal order places between fecha and peso. Unlike dtGraficas, this table has
            /// no Compliance, Domain, Influence or Stability column. It adds lower-case columns
            /// such as ajuste, peso and fecha alongside Adjustement, Weight and Date.
            /// </summary>
            public dtGraficasIntegralDataTable() : base("dtGraficasIntegral", "Adjustement", typeof(string), "Agressiveness", typeof(string), "AllValues", typeof(string), "BARIntelligence", typeof(string), "BTAIntelligence", typeof(string), "CPPersonality", typeof(string), "Clasification", typeof(string), "CleaverBehavior", typeof(string), "DORBETRAValues", typeof(string), "Date", typeof(string), "Efficiency", typeof(string), "Errors", typeof(string), "GdnPersonality", typeof(string), "Hits", typeof(string), "IAIntelligence", typeof(string), "LifoBehavior", typeof(string), "PPVPersonality", typeof(string), "Performance", typeof(string), "Receptivity", typeof(string), "RvnIntelligence", typeof(string), "TmnIntelligence", typeof(string), "Weight", typeof(string), "WonIntelligence", typeof(string), "aciertos", typeof(string), "agresividad", typeof(string), "ajuste", typeof(string), "ci", typeof(string), "clasificacion", typeof(string), "eficiencia", typeof(string), "errores", typeof(string), "fecha", typeof(string), "grafica1", typeof(byte[]), "grafica2", typeof(byte[]), "grafica3", typeof(byte[]), "peso", typeof(string), "receptividad", typeof(string), "rendimiento", typeof(string), "tipoReporte", typeof(string)) { }

            /// <summary>
            /// The same rule applies as for the first table: the new row stays detached until
            /// AdddtGraficasIntegralRow puts it in Rows.
            /// </summary>
            public dtGraficasIntegralRow NewdtGraficasIntegralRow() { return (dtGraficasIntegralRow)NewRow(); }

            /// <summary>
            /// A row made by dtGraficas cannot be added here even if every value fits, because
            /// Rows.Add rejects rows created by another table.
            /// </summary>
            public void AdddtGraficasIntegralRow(dtGraficasIntegralRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// This row shares property names such as Date and grafica1 with dtGraficasRow, but each
        /// row type reads only its own table's columns.
        /// </summary>
        public class dtGraficasIntegralRow : TypedRow
        {
            internal dtGraficasIntegralRow(DataRowBuilder builder) : base(builder) { }

            public string Adjustement { get { return Get<string>("Adjustement"); } set { Set("Adjustement", value); } }
            public string Agressiveness { get { return Get<string>("Agressiveness"); } set { Set("Agressiveness", value); } }
            public string AllValues { get { return Get<string>("AllValues"); } set { Set("AllValues", value); } }
            public string BARIntelligence { get { return Get<string>("BARIntelligence"); } set { Set("BARIntelligence", value); } }
            public string BTAIntelligence { get { return Get<string>("BTAIntelligence"); } set { Set("BTAIntelligence", value); } }
            public string CPPersonality { get { return Get<string>("CPPersonality"); } set { Set("CPPersonality", value); } }
            public string Clasification { get { return Get<string>("Clasification"); } set { Set("Clasification", value); } }
            public string CleaverBehavior { get { return Get<string>("CleaverBehavior"); } set { Set("CleaverBehavior", value); } }
            public string DORBETRAValues { get { return Get<string>("DORBETRAValues"); } set { Set("DORBETRAValues", value); } }
            public string Date { get { return Get<string>("Date"); } set { Set("Date", value); } }
            public string Efficiency { get { return Get<string>("Efficiency"); } set { Set("Efficiency", value); } }
            public string Errors { get { return Get<string>("Errors"); } set { Set("Errors", value); } }
            public string GdnPersonality { get { return Get<string>("GdnPersonality"); } set { Set("GdnPersonality", value); } }
            public string Hits { get { return Get<string>("Hits"); } set { Set("Hits", value); } }
            public string IAIntelligence { get { return Get<string>("IAIntelligence"); } set { Set("IAIntelligence", value); } }
            public string LifoBehavior { get { return Get<string>("LifoBehavior"); } set { Set("LifoBehavior", value); } }
            public string PPVPersonality { get { return Get<string>("PPVPersonality"); } set { Set("PPVPersonality", value); } }
            public string Performance { get { return Get<string>("Performance"); } set { Set("Performance", value); } }
            public string Receptivity { get { return Get<string>("Receptivity"); } set { Set("Receptivity", value); } }
            public string RvnIntelligence { get { return Get<string>("RvnIntelligence"); } set { Set("RvnIntelligence", value); } }
            public string TmnIntelligence { get { return Get<string>("TmnIntelligence"); } set { Set("TmnIntelligence", value); } }
            public string Weight { get { return Get<string>("Weight"); } set { Set("Weight", value); } }
            public string WonIntelligence { get { return Get<string>("WonIntelligence"); } set { Set("WonIntelligence", value); } }
            public string aciertos { get { return Get<string>("aciertos"); } set { Set("aciertos", value); } }
            public string agresividad { get { return Get<string>("agresividad"); } set { Set("agresividad", value); } }
            public string ajuste { get { return Get<string>("ajuste"); } set { Set("ajuste", value); } }
            public string ci { get { return Get<string>("ci"); } set { Set("ci", value); } }
            public string clasificacion { get { return Get<string>("clasificacion"); } set { Set("clasificacion", value); } }
            public string eficiencia { get { return Get<string>("eficiencia"); } set { Set("eficiencia", value); } }
            public string errores { get { return Get<string>("errores"); } set { Set("errores", value); } }
            public string fecha { get { return Get<string>("fecha"); } set { Set("fecha", value); } }
            /// <summary>
            /// As in dtGraficasRow, grafica1 to grafica3 are byte[] here; Get&lt;byte[]&gt; matches
            /// the typeof(byte[]) given in this table's constructor.
            /// </summary>
            public byte[] grafica1 { get { return Get<byte[]>("grafica1"); } set { Set("grafica1", value); } }
            public byte[] grafica2 { get { return Get<byte[]>("grafica2"); } set { Set("grafica2", value); } }
            public byte[] grafica3 { get { return Get<byte[]>("grafica3"); } set { Set("grafica3", value); } }
            public string peso { get { return Get<string>("peso"); } set { Set("peso", value); } }
            public string receptividad { get { return Get<string>("receptividad"); } set { Set("receptividad", value); } }
            public string rendimiento { get { return Get<string>("rendimiento"); } set { Set("rendimiento", value); } }
            public string tipoReporte { get { return Get<string>("tipoReporte"); } set { Set("tipoReporte", value); } }
        }
    }
}
