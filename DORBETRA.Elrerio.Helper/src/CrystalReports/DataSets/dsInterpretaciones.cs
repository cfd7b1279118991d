/*
 * Defines a DataSet with two typed tables of interpretation rows, and the constructor below builds
 * all of it. Each table is registered in Tables and also kept in a read-only property, so both
 * routes reach the same rows. To add data, a caller takes a detached row from New...Row, sets its
 * properties, then passes it to Add...Row; until that second call the row is not in the table.
 * Every column property reads and writes through the Get and Set helpers inherited from TypedRow.
 */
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
            // DataSetName is the name ADO.NET gives the data set as a whole, for example the root
            // element when it is written with WriteXml, so changing it changes that output.
            DataSetName = "dsInterpretaciones";
            // The assignment expression both fills the get-only property and passes that same
            // table to Tables.Add. Tables.Add throws DuplicateNameException when a table of the
            // same name is already present, so the two table names must stay distinct.
            Tables.Add(dtInterpretaciones = new dtInterpretacionesDataTable());
            // No DataRelation or key is declared between the two tables, so a row in one carries
            // no link to rows in the other.
            Tables.Add(dtInterpretacionesIPM = new dtInterpretacionesIPMDataTable());
        }

        public dtInterpretacionesDataTable dtInterpretaciones { get; }
        public dtInterpretacionesIPMDataTable dtInterpretacionesIPM { get; }

        public class dtInterpretacionesDataTable : TypedTable<dtInterpretacionesRow>
        {
            public dtInterpretacionesDataTable() : base("dtInterpretaciones") { }
            /// <summary>
            /// NewRow returns a row with this table's columns that is not yet in Rows. The cast
            /// succeeds only if the table's row factory builds a dtInterpretacionesRow; any other
            /// type throws InvalidCastException here.
            /// </summary>
            public dtInterpretacionesRow NewdtInterpretacionesRow() => (dtInterpretacionesRow)NewRow();
            /// <summary>
            /// Rows.Add throws if the row is null, already belongs to this or another table, or
            /// breaks a constraint, so each row from NewdtInterpretacionesRow is added once.
            /// </summary>
            public void AdddtInterpretacionesRow(dtInterpretacionesRow row) => Rows.Add(row);
        }

        public class dtInterpretacionesRow : TypedRow
        {
            /// <summary>
            /// DataTable hands out a DataRowBuilder only while it creates a row, so rows of this
            /// type come from the table's New method rather than from callers.
            /// </summary>
            internal dtInterpretacionesRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// categoria is the only int column in this row; every other property down to
            /// OutstandingFeature is a string.
            /// </summary>
            public int categoria { get => Get<int>(); set => Set(value); }
            public string texto { get => Get<string>(); set => Set(value); }
            public string codigoReporte { get => Get<string>(); set => Set(value); }
            public string AllportValues { get => Get<string>(); set => Set(value); }
            public string Behavior { get => Get<string>(); set => Set(value); }
            public string Intelligence { get => Get<string>(); set => Set(value); }
            public string Personality { get => Get<string>(); set => Set(value); }
            public string WonIntelligence { get => Get<string>(); set => Set(value); }
            public string Values { get => Get<string>(); set => Set(value); }
            public string IntellectualCapacity { get => Get<string>(); set => Set(value); }
            public string IntellectualCapacityUpper { get => Get<string>(); set => Set(value); }
            public string IntellectualHability { get => Get<string>(); set => Set(value); }
            public string IntellectualHabilityUpper { get => Get<string>(); set => Set(value); }
            public string GreaterAreas { get => Get<string>(); set => Set(value); }
            public string LessAreas { get => Get<string>(); set => Set(value); }
            public string SalesDisposition { get => Get<string>(); set => Set(value); }
            public string ProfileRequirements { get => Get<string>(); set => Set(value); }
            public string OutstandingSkills { get => Get<string>(); set => Set(value); }
            public string SuitableSkills { get => Get<string>(); set => Set(value); }
            public string DevelopSkills { get => Get<string>(); set => Set(value); }
            public string PrevailValues { get => Get<string>(); set => Set(value); }
            public string AverageValues { get => Get<string>(); set => Set(value); }
            public string AverageAreas { get => Get<string>(); set => Set(value); }
            public string Discrepancy { get => Get<string>(); set => Set(value); }
            public string LessPredominantValues { get => Get<string>(); set => Set(value); }
            public string ResultsUpper { get => Get<string>(); set => Set(value); }
            public string ProfileRequisits { get => Get<string>(); set => Set(value); }
            public string UnderPressAreas { get => Get<string>(); set => Set(value); }
            public string InternalMotivation { get => Get<string>(); set => Set(value); }
            public string Recommendations { get => Get<string>(); set => Set(value); }
            public string StrengthLessUsed { get => Get<string>(); set => Set(value); }
            public string OutstandingFeature { get => Get<string>(); set => Set(value); }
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
            /// <summary>
            /// tipo_var and texto are this row's only columns, and both are strings.
            /// </summary>
            public string tipo_var { get => Get<string>(); set => Set(value); }
            public string texto { get => Get<string>(); set => Set(value); }
        }
    }
}
