// Typed data set of the main site's Crystal reports (see TypedDataSet.cs).
using System;
using System.Data;

namespace CrystalReports.DataSets
{
    /// <summary>
    /// Holds the interpretation report's data in seven tables. The tables are linked only by shared
    /// column names such as competenceID and levelDesID; no relations or keys are declared.
    /// </summary>
    public class dsEvaluateInterpretations : DataSet
    {
        public dsEvaluateInterpretations()
        {
            // DataSetName is the XML root element name for this set.
            DataSetName = "dsEvaluateInterpretations";
            // The Add order sets the indexes from Tables[0] for dtCompetenceByLevel to Tables[6]
            // for dtSections. Each table is kept in the read-only property with the same name.
            Tables.Add(dtCompetenceByLevel = new dtCompetenceByLevelDataTable());
            Tables.Add(dtCompetenceToLevelDes = new dtCompetenceToLevelDesDataTable());
            Tables.Add(dtGeneralInfo = new dtGeneralInfoDataTable());
            Tables.Add(dtInterpretationCompetence = new dtInterpretationCompetenceDataTable());
            Tables.Add(dtJobPositionRequeriment = new dtJobPositionRequerimentDataTable());
            Tables.Add(dtRecomendationCompetence = new dtRecomendationCompetenceDataTable());
            Tables.Add(dtSections = new dtSectionsDataTable());
        }

        public dtCompetenceByLevelDataTable dtCompetenceByLevel { get; private set; }
        public dtCompetenceToLevelDesDataTable dtCompetenceToLevelDes { get; private set; }
        public dtGeneralInfoDataTable dtGeneralInfo { get; private set; }
        public dtInterpretationCompetenceDataTable dtInterpretationCompetence { get; private set; }
        public dtJobPositionRequerimentDataTable dtJobPositionRequeriment { get; private set; }
        public dtRecomendationCompetenceDataTable dtRecomendationCompetence { get; private set; }
        public dtSectionsDataTable dtSections { get; private set; }

        public class dtCompetenceByLevelDataTable : TypedTable<dtCompetenceByLevelRow>
        {
            /// <summary>
            /// Defines twenty-seven columns. Twenty-three are strings, competenceID and levelDesID
            /// are ints, and rango and valor are decimals. Each property below looks up one of
            /// these exact strings.
            /// </summary>
            public dtCompetenceByLevelDataTable() : base("dtCompetenceByLevel", "Actions", typeof(string), "ActionsTip", typeof(string), "CompetenceCapitalize", typeof(string), "CompetenceDevelop", typeof(string), "CompetenceStrength", typeof(string), "CompetenceTip", typeof(string), "CompetencesTo", typeof(string), "Definitions", typeof(string), "DevelopRecommendation", typeof(string), "ResultsInterpretation", typeof(string), "competenceID", typeof(int), "competenceName", typeof(string), "definition", typeof(string), "levelDesID", typeof(int), "levelDesName", typeof(string), "rango", typeof(decimal), "valor", typeof(decimal), "CompetenceDevelopRecommendation", typeof(string), "OutstandingSkills", typeof(string), "Results", typeof(string), "SkillAverage", typeof(string), "SkillCapitalize", typeof(string), "SkillIncrement", typeof(string), "SkillRecomendation", typeof(string), "SkillSectionRecommendation", typeof(string), "SkillsTo", typeof(string), "To", typeof(string)) { }

            /// <summary>
            /// Calls NewRow, which goes through NewRowFromBuilder and reflection to create the
            /// typed row. The row is detached until AdddtCompetenceByLevelRow is called.
            /// </summary>
            public dtCompetenceByLevelRow NewdtCompetenceByLevelRow() { return (dtCompetenceByLevelRow)NewRow(); }

            /// <summary>
            /// Throws if the row came from another table or has already been added.
            /// </summary>
            public void AdddtCompetenceByLevelRow(dtCompetenceByLevelRow row) { Rows.Add(row); }
        }

        public class dtCompetenceByLevelRow : TypedRow
        {
            /// <summary>
            /// The reflection call in TypedTable looks for this single-parameter constructor, so
            /// its signature must not change.
            /// </summary>
            internal dtCompetenceByLevelRow(DataRowBuilder builder) : base(builder) { }

            public string Actions { get { return Get<string>("Actions"); } set { Set("Actions", value); } }
            public string ActionsTip { get { return Get<string>("ActionsTip"); } set { Set("ActionsTip", value); } }
            public string CompetenceCapitalize { get { return Get<string>("CompetenceCapitalize"); } set { Set("CompetenceCapitalize", value); } }
            public string CompetenceDevelop { get { return Get<string>("CompetenceDevelop"); } set { Set("CompetenceDevelop", value); } }
            public string CompetenceStrength { get { return Get<string>("CompetenceStrength"); } set { Set("CompetenceStrength", value); } }
            public string CompetenceTip { get { return Get<string>("CompetenceTip"); } set { Set("CompetenceTip", value); } }
            public string CompetencesTo { get { return Get<string>("CompetencesTo"); } set { Set("CompetencesTo", value); } }
            public string Definitions { get { return Get<string>("Definitions"); } set { Set("Definitions", value); } }
            public string DevelopRecommendation { get { return Get<string>("DevelopRecommendation"); } set { Set("DevelopRecommendation", value); } }
            public string ResultsInterpretation { get { return Get<string>("ResultsInterpretation"); } set { Set("ResultsInterpretation", value); } }
            /// <summary>
            /// competenceID and levelDesID use the same names as in dtInterpretationCompetence and
            /// dtRecomendationCompetence. Nothing here checks that the values agree across tables.
            /// </summary>
            public int competenceID { get { return Get<int>("competenceID"); } set { Set("competenceID", value); } }
            public string competenceName { get { return Get<string>("competenceName"); } set { Set("competenceName", value); } }
            public string definition { get { return Get<string>("definition"); } set { Set("definition", value); } }
            public int levelDesID { get { return Get<int>("levelDesID"); } set { Set("levelDesID", value); } }
            public string levelDesName { get { return Get<string>("levelDesName"); } set { Set("levelDesName", value); } }
            /// <summary>
            /// An unset rango reads 0m, because DBNull is not a decimal.
            /// </summary>
            public decimal rango { get { return Get<decimal>("rango"); } set { Set("rango", value); } }
            /// <summary>
            /// valor is a decimal column, so a value assigned here must convert to decimal when it
            /// is stored.
            /// </summary>
            public decimal valor { get { return Get<decimal>("valor"); } set { Set("valor", value); } }
            public string CompetenceDevelopRecommendation { get { return Get<string>("CompetenceDevelopRecommendation"); } set { Set("CompetenceDevelopRecommendation", value); } }
            public string OutstandingSkills { get { return Get<string>("OutstandingSkills"); } set { Set("OutstandingSkills", value); } }
            public string Results { get { return Get<string>("Results"); } set { Set("Results", value); } }
            public string SkillAverage { get { return Get<string>("SkillAverage"); } set { Set("SkillAverage", value); } }
            public string SkillCapitalize { get { return Get<string>("SkillCapitalize"); } set { Set("SkillCapitalize", value); } }
            public string SkillIncrement { get { return Get<string>("SkillIncrement"); } set { Set("SkillIncrement", value); } }
            public string SkillRecomendation { get { return Get<string>("SkillRecomendation"); } set { Set("SkillRecomendation", value); } }
            public string SkillSectionRecommendation { get { return Get<string>("SkillSectionRecommendation"); } set { Set("SkillSectionRecommendation", value); } }
            public string SkillsTo { get { return Get<string>("SkillsTo"); } set { Set("SkillsTo", value); } }
            /// <summary>
            /// Like every string column here, To reads null until it is set; Set also stores null
            /// as DBNull.
            /// </summary>
            public string To { get { return Get<string>("To"); } set { Set("To", value); } }
        }

        public class dtCompetenceToLevelDesDataTable : TypedTable<dtCompetenceToLevelDesRow>
        {
            /// <summary>
            /// Three string columns: competenceCapitalizar, competenceDesarrollar and
            /// competenceReforzar.
            /// </summary>
            public dtCompetenceToLevelDesDataTable() : base("dtCompetenceToLevelDes", "competenceCapitalizar", typeof(string), "competenceDesarrollar", typeof(string), "competenceReforzar", typeof(string)) { }

            public dtCompetenceToLevelDesRow NewdtCompetenceToLevelDesRow() { return (dtCompetenceToLevelDesRow)NewRow(); }

            public void AdddtCompetenceToLevelDesRow(dtCompetenceToLevelDesRow row) { Rows.Add(row); }
        }

        public class dtCompetenceToLevelDesRow : TypedRow
        {
            internal dtCompetenceToLevelDesRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Reads null when the column holds DBNull.
            /// </summary>
            public string competenceCapitalizar { get { return Get<string>("competenceCapitalizar"); } set { Set("competenceCapitalizar", value); } }
            public string competenceDesarrollar { get { return Get<string>("competenceDesarrollar"); } set { Set("competenceDesarrollar", value); } }
            public string competenceReforzar { get { return Get<string>("competenceReforzar"); } set { Set("competenceReforzar", value); } }
        }

        public class dtGeneralInfoDataTable : TypedTable<dtGeneralInfoRow>
        {
            /// <summary>
            /// Fifteen columns. Fourteen are strings and esEmpresa, the last one, is the only bool.
            /// </summary>
            public dtGeneralInfoDataTable() : base("dtGeneralInfo", "Appreciable", typeof(string), "FeedbackResults", typeof(string), "FeedbackResultsInfo", typeof(string), "FeedbackResultsTitle", typeof(string), "MustHaveQualities", typeof(string), "PositionRequirements", typeof(string), "PositionRequires", typeof(string), "ProfilePositionOf", typeof(string), "ProfileRequirements", typeof(string), "ToCapitalize", typeof(string), "ToDevelop", typeof(string), "ToIntensify", typeof(string), "perfilName", typeof(string), "personaName", typeof(string), "esEmpresa", typeof(bool)) { }

            public dtGeneralInfoRow NewdtGeneralInfoRow() { return (dtGeneralInfoRow)NewRow(); }

            public void AdddtGeneralInfoRow(dtGeneralInfoRow row) { Rows.Add(row); }
        }

        public class dtGeneralInfoRow : TypedRow
        {
            internal dtGeneralInfoRow(DataRowBuilder builder) : base(builder) { }

            public string Appreciable { get { return Get<string>("Appreciable"); } set { Set("Appreciable", value); } }
            public string FeedbackResults { get { return Get<string>("FeedbackResults"); } set { Set("FeedbackResults", value); } }
            public string FeedbackResultsInfo { get { return Get<string>("FeedbackResultsInfo"); } set { Set("FeedbackResultsInfo", value); } }
            public string FeedbackResultsTitle { get { return Get<string>("FeedbackResultsTitle"); } set { Set("FeedbackResultsTitle", value); } }
            public string MustHaveQualities { get { return Get<string>("MustHaveQualities"); } set { Set("MustHaveQualities", value); } }
            public string PositionRequirements { get { return Get<string>("PositionRequirements"); } set { Set("PositionRequirements", value); } }
            public string PositionRequires { get { return Get<string>("PositionRequires"); } set { Set("PositionRequires", value); } }
            public string ProfilePositionOf { get { return Get<string>("ProfilePositionOf"); } set { Set("ProfilePositionOf", value); } }
            public string ProfileRequirements { get { return Get<string>("ProfileRequirements"); } set { Set("ProfileRequirements", value); } }
            public string ToCapitalize { get { return Get<string>("ToCapitalize"); } set { Set("ToCapitalize", value); } }
            public string ToDevelop { get { return Get<string>("ToDevelop"); } set { Set("ToDevelop", value); } }
            public string ToIntensify { get { return Get<string>("ToIntensify"); } set { Set("ToIntensify", value); } }
            public string perfilName { get { return Get<string>("perfilName"); } set { Set("perfilName", value); } }
            public string personaName { get { return Get<string>("personaName"); } set { Set("personaName", value); } }
            /// <summary>
            /// When esEmpresa is never set it reads false, so an unset row looks like one set to
            /// false.
            /// </summary>
            public bool esEmpresa { get { return Get<bool>("esEmpresa"); } set { Set("esEmpresa", value); } }
        }

        public class dtInterpretationCompetenceDataTable : TypedTable<dtInterpretationCompetenceRow>
        {
            /// <summary>
            /// Three columns: Interpretation as string, then competenceID and levelDesID as ints.
            /// </summary>
            public dtInterpretationCompetenceDataTable() : base("dtInterpretationCompetence", "Interpretation", typeof(string), "competenceID", typeof(int), "levelDesID", typeof(int)) { }

            public dtInterpretationCompetenceRow NewdtInterpretationCompetenceRow() { return (dtInterpretationCompetenceRow)NewRow(); }

            public void AdddtInterpretationCompetenceRow(dtInterpretationCompetenceRow row) { Rows.Add(row); }
        }

        public class dtInterpretationCompetenceRow : TypedRow
        {
            internal dtInterpretationCompetenceRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// No primary key is declared, so several rows can share the same competenceID and
            /// levelDesID.
            /// </summary>
            public string Interpretation { get { return Get<string>("Interpretation"); } set { Set("Interpretation", value); } }
            public int competenceID { get { return Get<int>("competenceID"); } set { Set("competenceID", value); } }
            public int levelDesID { get { return Get<int>("levelDesID"); } set { Set("levelDesID", value); } }
        }

        public class dtJobPositionRequerimentDataTable : TypedTable<dtJobPositionRequerimentRow>
        {
            /// <summary>
            /// Three columns: requeriment and competenceName as strings, and rango as decimal.
            /// </summary>
            public dtJobPositionRequerimentDataTable() : base("dtJobPositionRequeriment", "requeriment", typeof(string), "competenceName", typeof(string), "rango", typeof(decimal)) { }

            public dtJobPositionRequerimentRow NewdtJobPositionRequerimentRow() { return (dtJobPositionRequerimentRow)NewRow(); }

            public void AdddtJobPositionRequerimentRow(dtJobPositionRequerimentRow row) { Rows.Add(row); }
        }

        public class dtJobPositionRequerimentRow : TypedRow
        {
            internal dtJobPositionRequerimentRow(DataRowBuilder builder) : base(builder) { }

            public string requeriment { get { return Get<string>("requeriment"); } set { Set("requeriment", value); } }
            public string competenceName { get { return Get<string>("competenceName"); } set { Set("competenceName", value); } }
            /// <summary>
            /// Reads 0m when unset.
            /// </summary>
            public decimal rango { get { return Get<decimal>("rango"); } set { Set("rango", value); } }
        }

        public class dtRecomendationCompetenceDataTable : TypedTable<dtRecomendationCompetenceRow>
        {
            /// <summary>
            /// Three columns: competenceID and levelDesID as ints, then recomendation as string.
            /// </summary>
            public dtRecomendationCompetenceDataTable() : base("dtRecomendationCompetence", "competenceID", typeof(int), "levelDesID", typeof(int), "recomendation", typeof(string)) { }

            public dtRecomendationCompetenceRow NewdtRecomendationCompetenceRow() { return (dtRecomendationCompetenceRow)NewRow(); }

            public void AdddtRecomendationCompetenceRow(dtRecomendationCompetenceRow row) { Rows.Add(row); }
        }

        public class dtRecomendationCompetenceRow : TypedRow
        {
            internal dtRecomendationCompetenceRow(DataRowBuilder builder) : base(builder) { }

            public int competenceID { get { return Get<int>("competenceID"); } set { Set("competenceID", value); } }
            public int levelDesID { get { return Get<int>("levelDesID"); } set { Set("levelDesID", value); } }
            /// <summary>
            /// Reads null when unset. Duplicate id pairs are allowed, because no key is declared.
            /// </summary>
            public string recomendation { get { return Get<string>("recomendation"); } set { Set("recomendation", value); } }
        }

        public class dtSectionsDataTable : TypedTable<dtSectionsRow>
        {
            /// <summary>
            /// Two bool columns, acciones and interpretacion.
            /// </summary>
            public dtSectionsDataTable() : base("dtSections", "acciones", typeof(bool), "interpretacion", typeof(bool)) { }

            public dtSectionsRow NewdtSectionsRow() { return (dtSectionsRow)NewRow(); }

            public void AdddtSectionsRow(dtSectionsRow row) { Rows.Add(row); }
        }

        public class dtSectionsRow : TypedRow
        {
            internal dtSectionsRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// On a new row that was never set, both acciones and interpretacion read false.
            /// Get&lt;bool&gt; returns default for DBNull.
            /// </summary>
            public bool acciones { get { return Get<bool>("acciones"); } set { Set("acciones", value); } }
            public bool interpretacion { get { return Get<bool>("interpretacion"); } set { Set("interpretacion", value); } }
        }
    }
}
