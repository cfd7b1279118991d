using System;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Report competences
    /// </summary>
    public class ReportAdmTalCompByLevelDes
    {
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
    }
}
