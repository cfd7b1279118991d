using System;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Cover info
    /// </summary>
    public class ReportFrontInfo
    {
        /// <summary>
        /// Birthdatr
        /// </summary>
        public DateTime? BirthDay { get; set; }
        /// <summary>
        /// Anio 
        /// </summary>
        public string Ano { get; set; }
        /// <summary>
        /// Scholarship
        /// </summary>
        public string Esc { get; set; }
        /// <summary>
        /// institution
        /// </summary>
        public string Ins { get; set; }
        /// <summary>
        /// Bachelor
        /// </summary>
        public string Car { get; set; }
        /// <summary>
        /// Last enterprise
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
        /// Position
        /// </summary>
        public string Pto { get; set; }
        /// <summary>
        /// Tests
        /// </summary>
        public string Pru { get; set; }
        /// <summary>
        /// Tests to presented
        /// </summary>
        public string PruF { get; set; }
        /// <summary>
        /// Languajes
        /// </summary>
        public string[] Lan { get; set; }
        /// <summary>
        /// Yield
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
        /// Average
        /// </summary>
        public string RBo { get; set; }
        /// <summary>
        /// Average Vacancy
        /// </summary>
        public string SRb { get; set; }
    }
}
