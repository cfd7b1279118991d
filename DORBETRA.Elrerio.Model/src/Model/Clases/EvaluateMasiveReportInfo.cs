/*
 * Holds the same report sections as CompanyMasiveReportInfo, but with ReportCompFrontEvaluateInfo
 * front-page data exposed as FrontInfoEvaluate and with no AdmTalProgInfo section. Each property
 * is a plain get/set over its own field. Nothing is validated or copied, so an assigned array is
 * shared with the caller, and every property stays null until set.
 */
namespace Model.Clases
{
    public class EvaluateMasiveReportInfo
    {
        private ReportPersonInfo _personInfo;
        public ReportPersonInfo PersonInfo
        {
            get { return _personInfo; }
            set { _personInfo = value; }
        }

        private ReportCompFrontEvaluateInfo _frontInfo;
        /// <summary>
        /// The only property whose type differs from the company variant: the front-page data comes
        /// from ReportCompFrontEvaluateInfo.
        /// </summary>
        public ReportCompFrontEvaluateInfo FrontInfoEvaluate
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
        /// Last section array; AdmTalCurInfo and this array have different element types.
        /// </summary>
        private ReportAdmTalCurTechInfo[] _admTalTecInfo;
        public ReportAdmTalCurTechInfo[] AdmTalTecInfo
        {
            get { return _admTalTecInfo; }
            set { _admTalTecInfo = value; }
        }
    }
}
