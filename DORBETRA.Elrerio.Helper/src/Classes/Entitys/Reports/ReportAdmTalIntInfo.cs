namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Interpretations
    /// </summary>
    public class ReportAdmTalIntInfo
    {
        /// <summary>
        /// Competnece id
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
