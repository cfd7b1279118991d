/*
 * Holds one X-axis label entry. SetXLabels matches Column against "R1", "R2" and so on, and draws
 * Value.
 */
using System.Web;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    public class RangesPsiList
    {
        public string Code { get; set; }
        public string Column { get; set; }
        public string Value { get; set; }
        public int Id { get; set; }
    }
}
