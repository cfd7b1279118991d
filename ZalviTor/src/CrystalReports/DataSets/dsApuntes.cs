// Typed data set of the main site's Crystal reports (see TypedDataSet.cs).
using System;
using System.Data;

namespace CrystalReports.DataSets
{
    /// <summary>
    /// Keeps the notes of the main site's Crystal reports in two tables. No schema file is loaded,
    /// so the table constructors below are the only place where these column names and types are
    /// defined.
    /// </summary>
    public class dsApuntes : DataSet
    {
        public dsApuntes()
        {
            // WriteXml and GetXml use DataSetName as the root element name.
            DataSetName = "dsApuntes";
            // Each table is stored in its property and added to Tables in the same expression, so
            // both refer to one instance. The order of the Add calls sets each table's index:
            // dtApuntes is Tables[0] and dtCandidato is Tables[1].
            Tables.Add(dtApuntes = new dtApuntesDataTable());
            Tables.Add(dtCandidato = new dtCandidatoDataTable());
        }

        public dtApuntesDataTable dtApuntes { get; private set; }
        public dtCandidatoDataTable dtCandidato { get; private set; }

        public class dtApuntesDataTable : TypedTable<dtApuntesRow>
        {
            public dtApuntesDataTable() : base("dtApuntes", "Apuntes", typeof(string), "Fecha", typeof(string), "Persona", typeof(string)) { }

            /// <summary>
            /// NewRow calls NewRowFromBuilder, which creates a dtApuntesRow. The row stays detached
            /// until AdddtApuntesRow adds it.
            /// </summary>
            public dtApuntesRow NewdtApuntesRow() { return (dtApuntesRow)NewRow(); }

            public void AdddtApuntesRow(dtApuntesRow row) { Rows.Add(row); }
        }

        public class dtApuntesRow : TypedRow
        {
            internal dtApuntesRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// A column that was never set holds DBNull, and Get turns that into null.
            /// </summary>
            public string Apuntes { get { return Get<string>("Apuntes"); } set { Set("Apuntes", value); } }
            public string Fecha { get { return Get<string>("Fecha"); } set { Set("Fecha", value); } }
            public string Persona { get { return Get<string>("Persona"); } set { Set("Persona", value); } }
        }

        public class dtCandidatoDataTable : TypedTable<dtCandidatoRow>
        {
            public dtCandidatoDataTable() : base("dtCandidato", "Candidato", typeof(string)) { }

            public dtCandidatoRow NewdtCandidatoRow() { return (dtCandidatoRow)NewRow(); }

            public void AdddtCandidatoRow(dtCandidatoRow row) { Rows.Add(row); }
        }

        public class dtCandidatoRow : TypedRow
        {
            internal dtCandidatoRow(DataRowBuilder builder) : base(builder) { }

            public string Candidato { get { return Get<string>("Candidato"); } set { Set("Candidato", value); } }
        }
    }
}
