/*
 * Plain data classes that only carry values through public auto-properties; none has methods,
 * constructors or attributes, so every property starts at its type's default (null for strings,
 * arrays and nullable types, 0 for int and decimal, false for bool) until a caller sets it.
 * Several classes reuse the same property names with the same types, such as vci, ndi, tex, val
 * and ran, so values can be copied between them one to one.
 */
using System.Data.Linq.Mapping;

namespace Model.Clases
{
    public class ReportCompFrontEvaluateInfo
    {
        public string Ano { get; set; }
        public string Car { get; set; }
        public string Fec { get; set; }
    }

    public class ReportCompFrontInfo
    {
        public string Ano { get; set; }
        public string Esc { get; set; }
        public string Ins { get; set; }
        public string Car { get; set; }
        public string Emp { get; set; }
        public string UPu { get; set; }
        public string Fec { get; set; }
        public string Pto { get; set; }
        public string Pru { get; set; }
        /// <summary>
        /// Lan is the only array member in these classes; it stays null until assigned, so code
        /// that reads it must check for null before indexing or looping over it.
        /// </summary>
        public string[] Lan { get; set; }
        public string Ren { get; set; }
        public string Exc { get; set; }
        public string Cla { get; set; }
        public string RGB { get; set; }
        public string Col { get; set; }
        public string RBo { get; set; }
        public string SRb { get; set; }
    }

    public class ReportGraphInfo
    {
        public int vci { get; set; }
        public int icv { get; set; }
        /// <summary>
        /// ran, cla, vpf, vpr and bas are nullable while vci, icv and tipo are not, so an unset
        /// value here stays null instead of reading as zero.
        /// </summary>
        public decimal? ran { get; set; }
        public bool cen { get; set; }
        public int? cla { get; set; }
        public int? vpf { get; set; }
        public int? vpr { get; set; }
        public string nom { get; set; }
        public int tipo { get; set; }
        public int? bas { get; set; }
    }

    public class ReportInterprInfo
    {
        public int cat { get; set; }
        public string tex { get; set; }
        public decimal val { get; set; }
    }

    public class ReportAdmTalReqInfo
    {
        public int vci { get; set; }        
        public string tex { get; set; }
        public decimal val { get; set; }
    }

    public class ReportAdmTalCompByLevelDes
    {
        public int vci { get; set; }        
        public int ndi { get; set; }
        public decimal val { get; set; }
        public decimal? ran { get; set; }        
    }

    /// <summary>
    /// Has exactly the same three properties, with the same types, as ReportAdmTalRecInfo, so
    /// either class can be filled from the same source values.
    /// </summary>
    public class ReportAdmTalIntInfo
    {
        public int vci { get; set; }
        public int ndi { get; set; }
        public string tex { get; set; }
    }

    public class ReportAdmTalRecInfo
    {
        public int vci { get; set; }
        public int ndi { get; set; }
        public string tex { get; set; }
    }

    public class ReportAdmTalCurInfo
    {
        public int cid { get; set; }
        public int vci { get; set; }
        public int ndi { get; set; }
        public decimal val { get; set; }
        public decimal? ran { get; set; }
        public int? ord { get; set; }
        public int pri { get; set; }
        public string prov { get; set; }
        public string sede { get; set; }
        public string lnk { get; set; }
        public bool conCurso { get; set; }
        public string nnd { get; set; }
    }

    /// <summary>
    /// Its four properties match cid, prov, sede and lnk in ReportAdmTalCurInfo by name and type.
    /// </summary>
    public class ReportAdmTalCurTechInfo
    {
        public int cid { get; set; }
        public string prov { get; set; }
        public string sede { get; set; }
        public string lnk { get; set; }
    }

    public class TestsForEvaluate
    {
        public int prueba_requerida { get; set; }
        public string descripcion { get; set; }
        public int prueba_presentada { get; set; }
        public bool cleaver_plano { get; set; }
    }
}
