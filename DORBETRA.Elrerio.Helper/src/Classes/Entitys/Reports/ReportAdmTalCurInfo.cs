using System;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Curses info
    /// </summary>
    public class ReportAdmTalCurInfo
    {
        /// <summary>
        /// Course id
        /// </summary>
        public int cid { get; set; }
        /// <summary>
        /// Var competence
        /// </summary>
        public int vci { get; set; }
        /// <summary>
        /// New description id
        /// </summary>
        public int ndi { get; set; }
        /// <summary>
        /// Value
        /// </summary>
        public decimal val { get; set; }
        /// <summary>
        /// Range
        /// </summary>
        public decimal? ran { get; set; }
        /// <summary>
        /// Order
        /// </summary>
        public int? ord { get; set; }
        /// <summary>
        /// Type curse program
        /// </summary>
        public int pri { get; set; }
        /// <summary>
        /// Course provider
        /// </summary>
        public string prov { get; set; }
        /// <summary>
        /// Student headquarter name
        /// </summary>
        public string sede { get; set; }
        /// <summary>
        /// Link
        /// </summary>
        public string lnk { get; set; }
        /// <summary>
        /// Is rocomended
        /// </summary>
        public bool conCurso { get; set; }
        /// <summary>
        /// Name of description competence
        /// </summary>
        public string nnd { get; set; }
    }
}
