/*
 * Plain data holder for one row of a psi indicator report, with public get and set properties only
 * and no logic.
 */
namespace Model.Clases
{
    public class ReportPsiIndicadores
    {
        public string abv { get; set; }
        public string rdm { get; set; }
        public string dtec { get; set; }
        public string ci { get; set; }
        public string efi { get; set; }
        public string peso { get; set; }
        public string ags { get; set; }
        public string rcp { get; set; }
        /// <summary>
        /// iep is the only property typed int; every other property holds a string.
        /// </summary>
        public int iep { get; set; }
        public string cls { get; set; }
        public string aci { get; set; }
        public string err { get; set; }
        public string ajt { get; set; }
    }
}
