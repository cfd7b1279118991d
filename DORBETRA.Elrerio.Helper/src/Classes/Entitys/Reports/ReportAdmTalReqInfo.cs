namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Value for ReportAdmTalReqInfo
    /// </summary>
    public class ReportAdmTalReqInfo
    {
        /// <summary>
        /// VAr competence
        /// </summary>
        public int vci { get; set; }
        /// <summary>
        /// Text of competence
        /// </summary>
        public string tex { get; set; }
        /// <summary>
        /// valor
        /// </summary>
        public decimal val { get; set; }
    }
}
