/*
 * Holds one record as plain auto-properties with no logic of its own. Every member is a string
 * except tipo, so an unset object has null strings and a tipo of 0.
 */
namespace Model.Clases
{
    public class ReportPsiGraphInfo
    {
        public string abv { get; set; }
        /// <summary>
        /// tipo is the only value-typed member here, so it can never be null and reads 0 until
        /// assigned.
        /// </summary>
        public int tipo { get; set; }
        public string ivp { get; set; }
        public string val { get; set; }
        public string clv { get; set; }
        public string tcc { get; set; }
        public string pvl { get; set; }
        public string pev { get; set; }
        public string cod { get; set; }
        public string tyc { get; set; }
        public string perf { get; set; }
        public string perc { get; set; }
        public string rgo { get; set; }
        public string trg { get; set; }
        public string pvp { get; set; }
        public string pvpe { get; set; }
        public string pcl { get; set; }
        public string tlf { get; set; }
        public string med { get; set; }
        public string met { get; set; }
        public string pcv { get; set; }
    }
}
