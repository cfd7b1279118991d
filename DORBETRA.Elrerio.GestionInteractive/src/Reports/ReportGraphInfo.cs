/*
 * Plain data holder for report graph values. Several numeric fields are nullable, so a missing
 * value stays distinct from zero.
 */
using System.Web;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    public class ReportGraphInfo
    {
        public int vci { get; set; }
        public decimal? ran { get; set; }
        public bool cen { get; set; }
        public int? cla { get; set; }
        public int? vpf { get; set; }
        public int? vpr { get; set; }
        public string nom { get; set; }
        public int tipo { get; set; }
        public int? bas { get; set; }
        public string cod { get; set; }
    }
}
