using System;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Massive report
    /// </summary>
    public class MassiveReport
    {
        /// <summary>
        /// File name to temp file
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// Vacancy id to compare
        /// </summary>
        public int VacancyId { get; set; }
        /// <summary>
        /// Job position id to event
        /// </summary>
        public int JobPositionId { get; set; }
        /// <summary>
        /// Id level to calculate
        /// </summary>
        public int OrgLevelId { get; set; }
        /// <summary>
        /// Empresa id to calculate
        /// </summary>
        public int CalculateCompanyId { get; set; }
        /// <summary>
        /// Report date
        /// </summary>
        public DateTime ReportDate { get; set; }
        /// <summary>
        /// Person info
        /// </summary>
        public ReportPersonInfo PersonInfo { get; set; }
        /// <summary>
        /// Front info
        /// </summary>
        public ReportFrontInfo FrontInfo { get; set; }
        /// <summary>
        /// Graph info
        /// </summary>
        public ReportGraphInfo[] GraphInfo { get; set; }
        /// <summary>
        /// Interpretations
        /// </summary>
        public ReportInterprInfo[] Interpretations { get; set; }
        /// <summary>
        /// Administrative talent competence by description
        /// </summary>
        public ReportAdmTalCompByLevelDes[] AdmTalCompByLevelDes { get; set; }
        /// <summary>
        /// Administrative talent form request
        /// </summary>
        public ReportAdmTalReqInfo[] AdmTalReqInfo { get; set; }
        /// <summary>
        /// Administrative talent interpretations
        /// </summary>
        public ReportAdmTalIntInfo[] AdmTalIntInfo { get; set; }
        /// <summary>
        /// Administrative talent recomendations
        /// </summary>
        public ReportAdmTalRecInfo[] AdmTalRecInfo { get; set; }
        /// <summary>
        /// Administrative talent curses
        /// </summary>
        public ReportAdmTalCurInfo[] AdmTalCurInfo { get; set; }
        /// <summary>
        /// Administrative talent programs
        /// </summary>
        public ReportAdmTalCurInfo[] AdmTalProgInfo { get; set; }
        /// <summary>
        /// Administrative talent technical curses
        /// </summary>
        public ReportAdmTalCurTechInfo[] AdmTalTecInfo { get; set; }
        /// <summary>
        /// Exception in massive report
        /// </summary>
        public Exception Exception { get; set; }
    }
}
