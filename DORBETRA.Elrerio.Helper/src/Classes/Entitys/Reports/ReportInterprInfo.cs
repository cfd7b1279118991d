namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Interpretations
    /// </summary>
    public class ReportInterprInfo
    {
        /// <summary>
        /// Categori
        /// </summary>
        public int cat { get; set; }
        /// <summary>
        /// text
        /// </summary>
        public string tex { get; set; }
        /// <summary>
        /// Value
        /// </summary>
        public decimal val { get; set; }
    }
}
