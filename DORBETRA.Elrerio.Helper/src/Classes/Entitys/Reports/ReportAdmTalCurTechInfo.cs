namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Technical curses
    /// </summary>
    public class ReportAdmTalCurTechInfo
    {
        /// <summary>
        /// Course id
        /// </summary>
        public int cid { get; set; }
        /// <summary>
        /// Curse provider
        /// </summary>
        public string prov { get; set; }
        /// <summary>
        ///  Student headquarter name
        /// </summary>
        public string sede { get; set; }
        /// <summary>
        /// Link
        /// </summary>
        public string lnk { get; set; }
    }
}
