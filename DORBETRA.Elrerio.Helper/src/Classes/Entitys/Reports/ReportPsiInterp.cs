using System;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// psicometric interpretationst
    /// </summary>
    public class ReportPsiInterp
    {
        /// <summary>
        /// Abreviatura
        /// </summary>
        public string abv { get; set; }
        /// <summary>
        /// Category
        /// </summary>
        public string categoria { get; set; }
        /// <summary>
        /// Text
        /// </summary>
        public string texto { get; set; }
        /// <summary>
        /// Type
        /// </summary>
        public string tipo { get; set; }
    }
}
