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
            Tables.Add(dtSections = new dtSectionsDataTable());
        }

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
            public dtGeneralInfoRow NewdtGeneralInfoRow() => (dtGeneralInfoRow)NewRow();
            public void AdddtGeneralInfoRow(dtGeneralInfoRow row) => Rows.Add(row);
        }

        public class dtGeneralInfoRow : TypedRow
        {
            internal dtGeneralInfoRow(DataRowBuilder rb) : base(rb) { }
        }

        public class dtCompetenceByLevelDataTable : TypedTable<dtCompetenceByLevelRow>
        {
            public dtCompetenceByLevelDataTable() : base("dtCompetenceByLevel") { }
            public dtCompetenceByLevelRow NewdtCompetenceByLevelRow() => (dtCompetenceByLevelRow)NewRow();
            public void AdddtCompetenceByLevelRow(dtCompetenceByLevelRow row) => Rows.Add(row);
        }

        public class dtCompetenceByLevelRow : TypedRow
        {
            internal dtCompetenceByLevelRow(DataRowBuilder rb) : base(rb) { }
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
        }
    }
}
