namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Psicometric front info
    /// </summary>
    public class ReportPsiFrontInfo
    {
        /// <summary>
        /// Birthdayyear
        /// </summary>
        public int Ano { get; set; }
        /// <summary>
        /// Scholarship
        /// </summary>
        public string Esc { get; set; }
        /// <summary>
        /// Institution
        /// </summary>
        public string Ins { get; set; }
        /// <summary>
        /// Bachelor
        /// </summary>
        public string Car { get; set; }
        /// <summary>
        /// last enterprise
        /// </summary>
        public string Emp { get; set; }
        /// <summary>
        /// Last position
        /// </summary>
        public string UPu { get; set; }
        /// <summary>
        /// Date
        /// </summary>
        public string Fec { get; set; }
        /// <summary>
        /// POsition
        /// </summary>
        public string Pto { get; set; }
        /// <summary>
        /// Test
        /// </summary>
        public string Pru { get; set; }
        /// <summary>
        /// lenguaje
        /// </summary>
        public string Lan { get; set; }
        /// <summary>
        /// YIELD
        /// </summary>
        public string Ren { get; set; }
        /// <summary>
        /// Score
        /// </summary>
        public string Exc { get; set; }
        /// <summary>
        /// Clasification
        /// </summary>
        public string Cla { get; set; }
        /// <summary>
        /// RGB
        /// </summary>
        public string RGB { get; set; }
        /// <summary>
        /// Color
        /// </summary>
        public string Col { get; set; }
        /// <summary>
        /// AVG
        /// </summary>
        public string PCt { get; set; }
        /// <summary>
        /// AVG VACANCY
        /// </summary>
        public string PVt { get; set; }
        /// <summary>
        /// IS EVENT
        /// </summary>
        public string Bev { get; set; }
    }
}
