/*
 * Gathers the parts of one person's company report into settable properties: the person, the
 * company front-page data, and arrays of graph, interpretation and talent-administration sections.
 * Every property is a plain get/set over its own backing field, with no validation and no copying.
 * Callers therefore share any array they assign, and every property starts as null until it is
 * set.
 */
namespace Model.Clases
{
    public class CompanyMasiveReportInfo
    {
        private ReportPersonInfo _personInfo;
        public ReportPersonInfo PersonInfo
        {
            get { return _personInfo; }
            set { _personInfo = value; }
        }

        private ReportCompFrontInfo _frontInfo;
        /// <summary>
        /// Exposed under the name FrontInfoCompany and typed as ReportCompFrontInfo, which is the
        /// part that differs from the evaluation variant.
        /// </summary>
        public ReportCompFrontInfo FrontInfoCompany
        {
            get { return _frontInfo; }
            set { _frontInfo = value; }
        }

        private ReportGraphInfo[] _graphInfo;
        public ReportGraphInfo[] GraphInfo
        {
            get { return _graphInfo; }
            set { _graphInfo = value; }
        }

        private ReportInterprInfo[] _interpr;
        public ReportInterprInfo[] Interpretations
        {
            get { return _interpr; }
            set { _interpr = value; }
        }

        private ReportAdmTalCompByLevelDes[] _admTalCompByLevelDes;
        public ReportAdmTalCompByLevelDes[] AdmTalCompByLevelDes
        {
            get { return _admTalCompByLevelDes; }
            set { _admTalCompByLevelDes = value; }
        }

        private ReportAdmTalReqInfo[] _admTalReqInfo;
        public ReportAdmTalReqInfo[] AdmTalReqInfo
        {
            get { return _admTalReqInfo; }
            set { _admTalReqInfo = value; }
        }

        private ReportAdmTalIntInfo[] _admTalIntInfo;
        public ReportAdmTalIntInfo[] AdmTalIntInfo
        {
            get { return _admTalIntInfo; }
            set { _admTalIntInfo = value; }
        }

        private ReportAdmTalRecInfo[] _admTalRecInfo;
        public ReportAdmTalRecInfo[] AdmTalRecInfo
        {
            get { return _admTalRecInfo; }
            set { _admTalRecInfo = value; }
        }

        private ReportAdmTalCurInfo[] _admTalCurInfo;
        public ReportAdmTalCurInfo[] AdmTalCurInfo
        {
            get { return _admTalCurInfo; }
            set { _admTalCurInfo = value; }
        }

        /// <summary>
        /// AdmTalProgInfo uses the same ReportAdmTalCurInfo element type as AdmTalCurInfo but keeps
        /// its own field, so setting one leaves the other unchanged.
        /// </summary>
        private ReportAdmTalCurInfo[] _admTalProgInfo;
        public ReportAdmTalCurInfo[] AdmTalProgInfo
        {
            get { return _admTalProgInfo; }
            set { _admTalProgInfo = value; }
        }

        private ReportAdmTalCurTechInfo[] _admTalTecInfo;
        public ReportAdmTalCurTechInfo[] AdmTalTecInfo
        {
            get { return _admTalTecInfo; }
            set { _admTalTecInfo = value; }
        }
    }
}
