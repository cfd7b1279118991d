/*
 * Builds a DataSet named dsEvaluateInterpretations with seven tables whose columns mirror the
 * declared public properties of their row classes. Most columns are strings. dtCompetenceByLevel,
 * dtRecomendationCompetence and dtInterpretationCompetence share the int columns competenceID and
 * levelDesID. The class declares no relations or keys, so pairing rows across those tables by ID
 * is left to the code that reads them. Rows are made by a New...Row method, filled through
 * properties that read and write the column of the same name, and attached by the matching
 * Add...Row method.
 */
using System;
using System.Data;

namespace DORBETRA.Elrerio.Helper.CrystalReports.DataSets
{
    /// <summary>
    /// Typed data set that the dsEvaluateInterpretations report layouts read.
    /// </summary>
    public class dsEvaluateInterpretations : DataSet
    {
        public dsEvaluateInterpretations()
        {
            DataSetName = "dsEvaluateInterpretations";
            Tables.Add(dtGeneralInfo = new dtGeneralInfoDataTable());
            Tables.Add(dtCompetenceByLevel = new dtCompetenceByLevelDataTable());
            Tables.Add(dtRecomendationCompetence = new dtRecomendationCompetenceDataTable());
            Tables.Add(dtJobPositionRequeriment = new dtJobPositionRequerimentDataTable());
            Tables.Add(dtInterpretationCompetence = new dtInterpretationCompetenceDataTable());
            Tables.Add(dtCompetenceToLevelDes = new dtCompetenceToLevelDesDataTable());
            // The seven Tables.Add calls run in order. Adding a table whose name is already in the
            // set throws, so each name passed to the TypedTable base constructor must stay unique.
            Tables.Add(dtSections = new dtSectionsDataTable());
        }

        /// <summary>
        /// These get-only properties are set once in the constructor. Removing a table from Tables
        /// does not clear its property, which keeps pointing at the detached table.
        /// </summary>
        public dtGeneralInfoDataTable dtGeneralInfo { get; }
        public dtCompetenceByLevelDataTable dtCompetenceByLevel { get; }
        public dtRecomendationCompetenceDataTable dtRecomendationCompetence { get; }
        public dtJobPositionRequerimentDataTable dtJobPositionRequeriment { get; }
        public dtInterpretationCompetenceDataTable dtInterpretationCompetence { get; }
        public dtCompetenceToLevelDesDataTable dtCompetenceToLevelDes { get; }
        public dtSectionsDataTable dtSections { get; }

        public class dtGeneralInfoDataTable : TypedTable<dtGeneralInfoRow>
        {
            public dtGeneralInfoDataTable() : base("dtGeneralInfo") { }
            /// <summary>
            /// The cast cannot fail, because NewRow asks TypedTable for a row built as
            /// dtGeneralInfoRow. The returned row is not yet in Rows.
            /// </summary>
            public dtGeneralInfoRow NewdtGeneralInfoRow() => (dtGeneralInfoRow)NewRow();
            public void AdddtGeneralInfoRow(dtGeneralInfoRow row) => Rows.Add(row);
        }

        public class dtGeneralInfoRow : TypedRow
        {
            /// <summary>
            /// TypedTable builds rows by finding this DataRowBuilder constructor through
            /// reflection, so changing its parameters stops NewdtGeneralInfoRow from creating rows.
            /// </summary>
            internal dtGeneralInfoRow(DataRowBuilder rb) : base(rb) { }
            public string perfilName { get => Get<string>(); set => Set(value); }
            public string personaName { get => Get<string>(); set => Set(value); }
            public string PositionRequirements { get => Get<string>(); set => Set(value); }
            public string ProfileRequirements { get => Get<string>(); set => Set(value); }
            public string PositionRequires { get => Get<string>(); set => Set(value); }
            public string ProfilePositionOf { get => Get<string>(); set => Set(value); }
            public string MustHaveQualities { get => Get<string>(); set => Set(value); }
            public string ToCapitalize { get => Get<string>(); set => Set(value); }
            public string ToDevelop { get => Get<string>(); set => Set(value); }
            public string ToIntensify { get => Get<string>(); set => Set(value); }
            public string FeedbackResults { get => Get<string>(); set => Set(value); }
            public string FeedbackResultsInfo { get => Get<string>(); set => Set(value); }
            public string FeedbackResultsTitle { get => Get<string>(); set => Set(value); }
            public string Appreciable { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// esEmpresa is the only non-string column in this row, and it reads false if left
            /// unset.
            /// </summary>
            public bool esEmpresa { get => Get<bool>(); set => Set(value); }
        }

        public class dtCompetenceByLevelDataTable : TypedTable<dtCompetenceByLevelRow>
        {
            public dtCompetenceByLevelDataTable() : base("dtCompetenceByLevel") { }
            public dtCompetenceByLevelRow NewdtCompetenceByLevelRow() => (dtCompetenceByLevelRow)NewRow();
            /// <summary>
            /// Each call appends one row. Nothing here checks competenceID or levelDesID, so
            /// duplicate or zero IDs are accepted.
            /// </summary>
            public void AdddtCompetenceByLevelRow(dtCompetenceByLevelRow row) => Rows.Add(row);
        }

        public class dtCompetenceByLevelRow : TypedRow
        {
            internal dtCompetenceByLevelRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// competenceID and levelDesID are int columns. With no key declared, the table accepts
            /// several rows with the same pair of values.
            /// </summary>
            public int competenceID { get => Get<int>(); set => Set(value); }
            public string competenceName { get => Get<string>(); set => Set(value); }
            public int levelDesID { get => Get<int>(); set => Set(value); }
            public string levelDesName { get => Get<string>(); set => Set(value); }
            public string definition { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// rango and valor are decimal columns. Set boxes the decimal as given, and Get unboxes
            /// it as decimal, which matches the column type TypedTable created from the property
            /// type.
            /// </summary>
            public decimal rango { get => Get<decimal>(); set => Set(value); }
            public decimal valor { get => Get<decimal>(); set => Set(value); }
            /// <summary>
            /// Each string column below is independent per row. Get returns null for any column
            /// left unset, and Set stores DBNull for null.
            /// </summary>
            public string ActionsTip { get => Get<string>(); set => Set(value); }
            public string Actions { get => Get<string>(); set => Set(value); }
            public string CompetencesTo { get => Get<string>(); set => Set(value); }
            public string CompetenceCapitalize { get => Get<string>(); set => Set(value); }
            public string CompetenceDevelop { get => Get<string>(); set => Set(value); }
            public string CompetenceStrength { get => Get<string>(); set => Set(value); }
            public string CompetenceTip { get => Get<string>(); set => Set(value); }
            public string Definitions { get => Get<string>(); set => Set(value); }
            public string ResultsInterpretation { get => Get<string>(); set => Set(value); }
            public string DevelopRecommendation { get => Get<string>(); set => Set(value); }
            public string OutstandingSkills { get => Get<string>(); set => Set(value); }
            public string SkillsTo { get => Get<string>(); set => Set(value); }
            public string Results { get => Get<string>(); set => Set(value); }
            public string CompetenceDevelopRecommendation { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// A property named To gives a column named To. Because Get and Set use the caller's
            /// member name, renaming the property also renames the column.
            /// </summary>
            public string To { get => Get<string>(); set => Set(value); }
            public string SkillCapitalize { get => Get<string>(); set => Set(value); }
            public string SkillAverage { get => Get<string>(); set => Set(value); }
            public string SkillIncrement { get => Get<string>(); set => Set(value); }
            public string SkillRecomendation { get => Get<string>(); set => Set(value); }
            public string SkillSectionRecommendation { get => Get<string>(); set => Set(value); }
        }

        public class dtRecomendationCompetenceDataTable : TypedTable<dtRecomendationCompetenceRow>
        {
            public dtRecomendationCompetenceDataTable() : base("dtRecomendationCompetence") { }
            public dtRecomendationCompetenceRow NewdtRecomendationCompetenceRow() => (dtRecomendationCompetenceRow)NewRow();
            public void AdddtRecomendationCompetenceRow(dtRecomendationCompetenceRow row) => Rows.Add(row);
        }

        public class dtRecomendationCompetenceRow : TypedRow
        {
            internal dtRecomendationCompetenceRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// These are the same int pair as in dtCompetenceByLevel, and equal values in these
            /// columns are the only link between the tables.
            /// </summary>
            public int competenceID { get => Get<int>(); set => Set(value); }
            /// <summary>
            /// A row added without setting these reads 0 for both IDs.
            /// </summary>
            public int levelDesID { get => Get<int>(); set => Set(value); }
            public string recomendation { get => Get<string>(); set => Set(value); }
        }

        public class dtJobPositionRequerimentDataTable : TypedTable<dtJobPositionRequerimentRow>
        {
            public dtJobPositionRequerimentDataTable() : base("dtJobPositionRequeriment") { }
            public dtJobPositionRequerimentRow NewdtJobPositionRequerimentRow() => (dtJobPositionRequerimentRow)NewRow();
            public void AdddtJobPositionRequerimentRow(dtJobPositionRequerimentRow row) => Rows.Add(row);
        }

        public class dtJobPositionRequerimentRow : TypedRow
        {
            internal dtJobPositionRequerimentRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// rango here is decimal, like dtCompetenceByLevel.rango, while requeriment and
            /// competenceName are text. This table has no competenceID column.
            /// </summary>
            public string requeriment { get => Get<string>(); set => Set(value); }
            public string competenceName { get => Get<string>(); set => Set(value); }
            public decimal rango { get => Get<decimal>(); set => Set(value); }
        }

        public class dtInterpretationCompetenceDataTable : TypedTable<dtInterpretationCompetenceRow>
        {
            public dtInterpretationCompetenceDataTable() : base("dtInterpretationCompetence") { }
            public dtInterpretationCompetenceRow NewdtInterpretationCompetenceRow() => (dtInterpretationCompetenceRow)NewRow();
            public void AdddtInterpretationCompetenceRow(dtInterpretationCompetenceRow row) => Rows.Add(row);
        }

        public class dtInterpretationCompetenceRow : TypedRow
        {
            internal dtInterpretationCompetenceRow(DataRowBuilder rb) : base(rb) { }
            public int competenceID { get => Get<int>(); set => Set(value); }
            public int levelDesID { get => Get<int>(); set => Set(value); }
            public string Interpretation { get => Get<string>(); set => Set(value); }
        }

        public class dtCompetenceToLevelDesDataTable : TypedTable<dtCompetenceToLevelDesRow>
        {
            public dtCompetenceToLevelDesDataTable() : base("dtCompetenceToLevelDes") { }
            public dtCompetenceToLevelDesRow NewdtCompetenceToLevelDesRow() => (dtCompetenceToLevelDesRow)NewRow();
            public void AdddtCompetenceToLevelDesRow(dtCompetenceToLevelDesRow row) => Rows.Add(row);
        }

        public class dtCompetenceToLevelDesRow : TypedRow
        {
            internal dtCompetenceToLevelDesRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// These are three string columns with no int IDs, so the code here does not tie rows
            /// in this table to any competence row.
            /// </summary>
            public string competenceCapitalizar { get => Get<string>(); set => Set(value); }
            public string competenceReforzar { get => Get<string>(); set => Set(value); }
            public string competenceDesarrollar { get => Get<string>(); set => Set(value); }
        }

        public class dtSectionsDataTable : TypedTable<dtSectionsRow>
        {
            public dtSectionsDataTable() : base("dtSections") { }
            public dtSectionsRow NewdtSectionsRow() => (dtSectionsRow)NewRow();
            public void AdddtSectionsRow(dtSectionsRow row) => Rows.Add(row);
        }

        public class dtSectionsRow : TypedRow
        {
            internal dtSectionsRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// These are two bool columns. A row added without setting them reads false for both,
            /// the same as setting false explicitly.
            /// </summary>
            public bool interpretacion { get => Get<bool>(); set => Set(value); }
            public bool acciones { get => Get<bool>(); set => Set(value); }
        }
    }
}
