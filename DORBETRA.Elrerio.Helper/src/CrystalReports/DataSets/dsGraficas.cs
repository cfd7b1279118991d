/*
 * Builds a DataSet named dsGraficas with two tables, dtGraficas and dtGraficasIntegral, each
 * shaped by the declared public properties of its row class. Both row classes begin with three
 * byte[] columns, grafica1 to grafica3, followed by string columns. dtGraficasIntegral repeats the
 * string column names of dtGraficas except Domain, Influence, Stability and Compliance, and adds
 * columns of its own. Rows are created by the New...Row methods and attached by the Add...Row
 * methods, and each property reads and writes the column with its own name.
 */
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
            // Only two tables are added, in this order, so Tables[0] is dtGraficas and Tables[1]
            // is dtGraficasIntegral.
            Tables.Add(dtGraficasIntegral = new dtGraficasIntegralDataTable());
        }

        public dtGraficasDataTable dtGraficas { get; }
        public dtGraficasIntegralDataTable dtGraficasIntegral { get; }

        public class dtGraficasDataTable : TypedTable<dtGraficasRow>
        {
            public dtGraficasDataTable() : base("dtGraficas") { }
            public dtGraficasRow NewdtGraficasRow() => (dtGraficasRow)NewRow();
            /// <summary>
            /// Until this runs, the row is only a detached object, and code reading dtGraficas.Rows
            /// sees only rows that were passed here.
            /// </summary>
            public void AdddtGraficasRow(dtGraficasRow row) => Rows.Add(row);
        }

        public class dtGraficasRow : TypedRow
        {
            internal dtGraficasRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// byte[] is not a Nullable type, so TypedTable makes a byte[] column. An unset image
            /// reads null, and assigning null stores DBNull.
            /// </summary>
            public byte[] grafica1 { get => Get<byte[]>(); set => Set(value); }
            public byte[] grafica2 { get => Get<byte[]>(); set => Set(value); }
            public byte[] grafica3 { get => Get<byte[]>(); set => Set(value); }
            public string Domain { get => Get<string>(); set => Set(value); }
            public string Influence { get => Get<string>(); set => Set(value); }
            public string Stability { get => Get<string>(); set => Set(value); }
            public string Compliance { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// Date is a string column, so the table holds whatever text the caller supplies and
            /// does no date parsing or conversion.
            /// </summary>
            public string Date { get => Get<string>(); set => Set(value); }
            public string Weight { get => Get<string>(); set => Set(value); }
            public string Clasification { get => Get<string>(); set => Set(value); }
            public string Agressiveness { get => Get<string>(); set => Set(value); }
            public string Receptivity { get => Get<string>(); set => Set(value); }
            public string Hits { get => Get<string>(); set => Set(value); }
            public string Errors { get => Get<string>(); set => Set(value); }
            public string Adjustement { get => Get<string>(); set => Set(value); }
            public string CleaverBehavior { get => Get<string>(); set => Set(value); }
            public string Performance { get => Get<string>(); set => Set(value); }
            public string LifoBehavior { get => Get<string>(); set => Set(value); }
            public string WonIntelligence { get => Get<string>(); set => Set(value); }
            public string Efficiency { get => Get<string>(); set => Set(value); }
        }

        public class dtGraficasIntegralDataTable : TypedTable<dtGraficasIntegralRow>
        {
            public dtGraficasIntegralDataTable() : base("dtGraficasIntegral") { }
            public dtGraficasIntegralRow NewdtGraficasIntegralRow() => (dtGraficasIntegralRow)NewRow();
            /// <summary>
            /// Appends the row to Rows. A row from NewdtGraficasRow belongs to the other table and
            /// is rejected here.
            /// </summary>
            public void AdddtGraficasIntegralRow(dtGraficasIntegralRow row) => Rows.Add(row);
        }

        public class dtGraficasIntegralRow : TypedRow
        {
            internal dtGraficasIntegralRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// These are the same three byte[] columns as in dtGraficasRow, but the two tables are
            /// separate, so filling one leaves the other's images DBNull.
            /// </summary>
            public byte[] grafica1 { get => Get<byte[]>(); set => Set(value); }
            public byte[] grafica2 { get => Get<byte[]>(); set => Set(value); }
            public byte[] grafica3 { get => Get<byte[]>(); set => Set(value); }
            /// <summary>
            /// This class declares lower-case names such as fecha and peso as well as capitalised
            /// ones such as Date and Weight. They become distinct columns, each read and written
            /// only through its own property.
            /// </summary>
            public string fecha { get => Get<string>(); set => Set(value); }
            public string peso { get => Get<string>(); set => Set(value); }
            public string rendimiento { get => Get<string>(); set => Set(value); }
            public string ci { get => Get<string>(); set => Set(value); }
            public string eficiencia { get => Get<string>(); set => Set(value); }
            public string tipoReporte { get => Get<string>(); set => Set(value); }
            public string clasificacion { get => Get<string>(); set => Set(value); }
            public string agresividad { get => Get<string>(); set => Set(value); }
            public string receptividad { get => Get<string>(); set => Set(value); }
            public string aciertos { get => Get<string>(); set => Set(value); }
            public string errores { get => Get<string>(); set => Set(value); }
            public string ajuste { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// LifoBehavior comes before Date here but after Performance in dtGraficasRow. Column
            /// order follows what reflection returns for each class, so the two tables need not
            /// place shared columns in the same positions.
            /// </summary>
            public string LifoBehavior { get => Get<string>(); set => Set(value); }
            public string Date { get => Get<string>(); set => Set(value); }
            public string Weight { get => Get<string>(); set => Set(value); }
            public string Clasification { get => Get<string>(); set => Set(value); }
            public string Agressiveness { get => Get<string>(); set => Set(value); }
            public string Receptivity { get => Get<string>(); set => Set(value); }
            public string Hits { get => Get<string>(); set => Set(value); }
            public string Errors { get => Get<string>(); set => Set(value); }
            public string Adjustement { get => Get<string>(); set => Set(value); }
            public string CleaverBehavior { get => Get<string>(); set => Set(value); }
            public string Performance { get => Get<string>(); set => Set(value); }
            public string WonIntelligence { get => Get<string>(); set => Set(value); }
            public string Efficiency { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// The columns from RvnIntelligence onward exist only in dtGraficasIntegral.
            /// </summary>
            public string RvnIntelligence { get => Get<string>(); set => Set(value); }
            public string CPPersonality { get => Get<string>(); set => Set(value); }
            public string GdnPersonality { get => Get<string>(); set => Set(value); }
            public string KOSPersonality { get => Get<string>(); set => Set(value); }
            public string PPVPersonality { get => Get<string>(); set => Set(value); }
            public string DORBETRAValues { get => Get<string>(); set => Set(value); }
            public string AllValues { get => Get<string>(); set => Set(value); }
            public string IAIntelligence { get => Get<string>(); set => Set(value); }
            public string TmnIntelligence { get => Get<string>(); set => Set(value); }
            public string BTAIntelligence { get => Get<string>(); set => Set(value); }
            public string BARIntelligence { get => Get<string>(); set => Set(value); }
        }
    }
}
