namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Indicators for ReportPsiIndicadores
    /// </summary>
    public class ReportPsiIndicadores
    {
        /// <summary>
        /// Abreviatura
        /// </summary>
        public string abv { get; set; }
        /// <summary>
        /// Yield
        /// </summary>
        public string rdm { get; set; }
        /// <summary>
        /// Date answered
        /// </summary>
        public string dtec { get; set; }
        /// <summary>
        /// IC
        /// </summary>
        public string ci { get; set; }
        /// <summary>
        /// Efficiency
        /// </summary>
        public string efi { get; set; }
        /// <summary>
        /// Weigth
        /// </summary>
        public string peso { get; set; }
        /// <summary>
        /// Agresivity
        /// </summary>
        public string ags { get; set; }
        /// <summary>
        /// Recepetiviti
        /// </summary>
        public string rcp { get; set; }
        /// <summary>
        /// Prioridad
        /// </summary>
        public int iep { get; set; }
        /// <summary>
        /// Clasification
        /// </summary>
        public string cls { get; set; }
        /// <summary>
        /// Hits
        /// </summary>
        public string aci { get; set; }
        /// <summary>
        /// Errors
        /// </summary>
        public string err { get; set; }
        /// <summary>
        /// Adjust
        /// </summary>
        public string ajt { get; set; }
    }
}
