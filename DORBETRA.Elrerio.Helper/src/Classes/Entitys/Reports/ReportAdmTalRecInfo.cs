namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Recoemndations
    /// </summary>
    public class ReportAdmTalRecInfo
    {
        /// <summary>
        /// Id var competence
        /// </summary>
        public int vci { get; set; }
        /// <summary>
        /// New description id
        /// </summary>
        public int ndi { get; set; }
        /// <summary>
        /// Text
        /// </summary>
        public string tex { get; set; }
    }
}
