namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Info fro report person pdf
    /// </summary>
    public class ReportPersonInfo
    {
        /// <summary>
        /// Person id
        /// </summary>
        public int pid { get; set; }
        /// <summary>
        /// Person process id
        /// </summary>
        public long ppi { get; set; }
        /// <summary>
        /// Job process id
        /// </summary>
        public int jpi { get; set; }
        /// <summary>
        /// Level organizational id
        /// </summary>
        public int? loi { get; set; }
        /// <summary>
        /// Kept as a plain int, so an unset value reads as 0.
        /// </summary>
        public int ptp { get; set; }
        /// <summary>
        /// Vacancy id
        /// </summary>
        public int vid { get; set; }
        /// <summary>
        /// Is event
        /// </summary>
        public bool iev { get; set; }
        /// <summary>
        /// Person
        /// </summary>
        public string pfn
        {
            // Built on every read from the four name parts and never stored, so setting the parts
            // is the only way to change it.
            get
            {
                // Blank optional parts add no extra space: "Ana", null, "Ruiz", "Paz" gives "Ana
                // Ruiz Paz", and "Ana", "Luz", "Ruiz", "" gives "Ana Luz Ruiz". A null first name
                // or first last name formats as empty, so with both null the result is a single
                // space.
                return string.Format("{0}{1} {2}{3}"
                                            , this.pnf
                                            , string.IsNullOrEmpty(this.pns) ? string.Empty : " " + this.pns
                                            , this.pnl
                                            , string.IsNullOrEmpty(this.pnls) ? string.Empty : " " + this.pnls);
            }
        }
        /// <summary>
        /// First name
        /// </summary>
        public string pnf { get; set; }
        /// <summary>
        /// Second name
        /// </summary>
        public string pns { get; set; }
        /// <summary>
        /// First last name
        /// </summary>
        public string pnl { get; set; }
        /// <summary>
        /// Second last name
        /// </summary>
        public string pnls { get; set; }
        /// <summary>
        /// Job position name
        /// </summary>
        public string jpn { get; set; }
        /// <summary>
        /// Gender
        /// </summary>
        public string gen { get; set; }
        /// <summary>
        /// Photo of person
        /// </summary>
        public byte[] photo { get; set; }
    }
}
