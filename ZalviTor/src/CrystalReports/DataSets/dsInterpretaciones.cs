// Typed data set of the main site's Crystal reports (see TypedDataSet.cs).
using System;
using System.Data;

namespace CrystalReports.DataSets
{
    /// <summary>
    /// A single table, dtInterpretaciones, is held here. The constructor creates it empty, and it
    /// is exposed both through the property and as Tables[0].
    /// </summary>
    public class dsInterpretaciones : DataSet
    {
        public dsInterpretaciones()
        {
            // DataSetName is used as the root element name when this data set is written as XML,
            // so renaming it changes that output.
            DataSetName = "dsInterpretaciones";
            // The assignment inside Tables.Add makes the property and the Tables entry the same
            // table object.
            Tables.Add(dtInterpretaciones = new dtInterpretacionesDataTable());
        }

        /// <summary>
        /// Within this class only the constructor assigns this property; the private setter keeps
        /// it pointing at the table that is inside Tables.
        /// </summary>
        public dtInterpretacionesDataTable dtInterpretaciones { get; private set; }

        public class dtInterpretacionesDataTable : TypedTable<dtInterpretacionesRow>
        {
            /// <summary>
            /// Thirty-two columns: thirty-one strings plus categoria, the only int column. Ordinal
            /// order places the lower-case columns categoria, codigoReporte and texto last. Pairs
            /// such as IntellectualCapacity and IntellectualCapacityUpper are separate columns, so
            /// setting one leaves the other unset.
            /// </summary>
            public dtInterpretacionesDataTable() : base("dtInterpretaciones", "AllportValues", typeof(string), "AverageAreas", typeof(string), "AverageValues", typeof(string), "Behavior", typeof(string), "DevelopSkills", typeof(string), "Discrepancy", typeof(string), "GreaterAreas", typeof(string), "IntellectualCapacity", typeof(string), "IntellectualCapacityUpper", typeof(string), "IntellectualHability", typeof(string), "IntellectualHabilityUpper", typeof(string), "Intelligence", typeof(string), "InternalMotivation", typeof(string), "LessAreas", typeof(string), "LessPredominantValues", typeof(string), "OutstandingFeature", typeof(string), "OutstandingSkills", typeof(string), "Personality", typeof(string), "PrevailValues", typeof(string), "ProfileRequirements", typeof(string), "ProfileRequisits", typeof(string), "Recommendations", typeof(string), "ResultsUpper", typeof(string), "SalesDisposition", typeof(string), "StrengthLessUsed", typeof(string), "SuitableSkills", typeof(string), "UnderPressAreas", typeof(string), "Values", typeof(string), "WonIntelligence", typeof(string), "categoria", typeof(int), "codigoReporte", typeof(string), "texto", typeof(string)) { }

            /// <summary>
            /// NewRow gives a detached row with these thirty-two columns; nothing is in Rows until
            /// AdddtInterpretacionesRow runs. The explicit cast throws InvalidCastException if the
            /// table builds a row of another class.
            /// </summary>
            public dtInterpretacionesRow NewdtInterpretacionesRow() { return (dtInterpretacionesRow)NewRow(); }

            /// <summary>
            /// DataRowCollection.Add throws for null, for a row already in a table, or for a row
            /// made by another table instance; constraint violations also surface here.
            /// </summary>
            public void AdddtInterpretacionesRow(dtInterpretacionesRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// This is the row type of dtInterpretaciones. Each property maps to the column named in
        /// its Get and Set calls, with a type argument that matches that column's declaration in
        /// the table constructor.
        /// </summary>
        public class dtInterpretacionesRow : TypedRow
        {
            /// <summary>
            /// The constructor is internal, so outside this assembly rows come only from
            /// NewdtInterpretacionesRow.
            /// </summary>
            internal dtInterpretacionesRow(DataRowBuilder builder) : base(builder) { }

            public string AllportValues { get { return Get<string>("AllportValues"); } set { Set("AllportValues", value); } }
            public string AverageAreas { get { return Get<string>("AverageAreas"); } set { Set("AverageAreas", value); } }
            public string AverageValues { get { return Get<string>("AverageValues"); } set { Set("AverageValues", value); } }
            public string Behavior { get { return Get<string>("Behavior"); } set { Set("Behavior", value); } }
            public string DevelopSkills { get { return Get<string>("DevelopSkills"); } set { Set("DevelopSkills", value); } }
            public string Discrepancy { get { return Get<string>("Discrepancy"); } set { Set("Discrepancy", value); } }
            public string GreaterAreas { get { return Get<string>("GreaterAreas"); } set { Set("GreaterAreas", value); } }
            public string IntellectualCapacity { get { return Get<string>("IntellectualCapacity"); } set { Set("IntellectualCapacity", value); } }
            public string IntellectualCapacityUpper { get { return Get<string>("IntellectualCapacityUpper"); } set { Set("IntellectualCapacityUpper", value); } }
            public string IntellectualHability { get { return Get<string>("IntellectualHability"); } set { Set("IntellectualHability", value); } }
            public string IntellectualHabilityUpper { get { return Get<string>("IntellectualHabilityUpper"); } set { Set("IntellectualHabilityUpper", value); } }
            public string Intelligence { get { return Get<string>("Intelligence"); } set { Set("Intelligence", value); } }
            public string InternalMotivation { get { return Get<string>("InternalMotivation"); } set { Set("InternalMotivation", value); } }
            public string LessAreas { get { return Get<string>("LessAreas"); } set { Set("LessAreas", value); } }
            public string LessPredominantValues { get { return Get<string>("LessPredominantValues"); } set { Set("LessPredominantValues", value); } }
            public string OutstandingFeature { get { return Get<string>("OutstandingFeature"); } set { Set("OutstandingFeature", value); } }
            public string OutstandingSkills { get { return Get<string>("OutstandingSkills"); } set { Set("OutstandingSkills", value); } }
            public string Personality { get { return Get<string>("Personality"); } set { Set("Personality", value); } }
            public string PrevailValues { get { return Get<string>("PrevailValues"); } set { Set("PrevailValues", value); } }
            public string ProfileRequirements { get { return Get<string>("ProfileRequirements"); } set { Set("ProfileRequirements", value); } }
            public string ProfileRequisits { get { return Get<string>("ProfileRequisits"); } set { Set("ProfileRequisits", value); } }
            public string Recommendations { get { return Get<string>("Recommendations"); } set { Set("Recommendations", value); } }
            public string ResultsUpper { get { return Get<string>("ResultsUpper"); } set { Set("ResultsUpper", value); } }
            public string SalesDisposition { get { return Get<string>("SalesDisposition"); } set { Set("SalesDisposition", value); } }
            public string StrengthLessUsed { get { return Get<string>("StrengthLessUsed"); } set { Set("StrengthLessUsed", value); } }
            public string SuitableSkills { get { return Get<string>("SuitableSkills"); } set { Set("SuitableSkills", value); } }
            public string UnderPressAreas { get { return Get<string>("UnderPressAreas"); } set { Set("UnderPressAreas", value); } }
            public string Values { get { return Get<string>("Values"); } set { Set("Values", value); } }
            public string WonIntelligence { get { return Get<string>("WonIntelligence"); } set { Set("WonIntelligence", value); } }
            /// <summary>
            /// categoria is declared typeof(int) in the table constructor, so this is the one
            /// property that uses Get&lt;int&gt;. Changing the column type means changing this
            /// property's type along with it.
            /// </summary>
            public int categoria { get { return Get<int>("categoria"); } set { Set("categoria", value); } }
            public string codigoReporte { get { return Get<string>("codigoReporte"); } set { Set("codigoReporte", value); } }
            public string texto { get { return Get<string>("texto"); } set { Set("texto", value); } }
        }
    }
}
