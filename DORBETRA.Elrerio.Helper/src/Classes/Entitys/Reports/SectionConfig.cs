namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Report section config
    /// </summary>
    public class SectionConfig
    {
        /// <summary>
        /// Performance secction
        /// </summary>
        public bool POR { get; set; }
        /// <summary>
        /// Graph section
        /// </summary>
        public bool GRA { get; set; }
        /// <summary>
        /// Indicators section
        /// </summary>
        public bool IDP { get; set; }
        /// <summary>
        /// lifo indicators section
        /// </summary>
        public bool IDLP { get; set; }
        /// <summary>
        /// Admin tlnt section
        /// </summary>
        public bool ACC { get; set; }
        /// <summary>
        /// Admin Tlnt curses section
        /// </summary>
        public bool CUR { get; set; }
        /// <summary>
        /// Admin tlnt technical 
        /// </summary>
        public bool CURT { get; set; }
    }
}
