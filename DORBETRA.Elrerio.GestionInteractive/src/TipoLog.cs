/*
 * Entity with an int key, a nombre and a codigo, plus the Logueo rows that refer to it.
 */
using System.Collections.Generic;
using System.Web;
using System.Data.Entity;
using DORBETRA.Elrerio.GestionInteractive.Controllers;
using DORBETRA.Elrerio.GestionInteractive.CrystalReports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class TipoLog
    {
        public TipoLog()
        {
            // Starts empty rather than null, so a new TipoLog can take Logueo rows straight away.
            this.Logueo = new HashSet<Logueo>();
        }

        public int id_tipo_log { get; set; }
        public string nombre { get; set; }
        public string codigo { get; set; }
    
        public virtual ICollection<Logueo> Logueo { get; set; }
    }
}
