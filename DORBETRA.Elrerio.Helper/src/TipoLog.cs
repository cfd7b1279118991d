/*
 * Log type catalog with a name and a code. Its Logueo set starts empty, so new types need no null
 * check.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class TipoLog
    {
        public TipoLog()
        {
            this.Logueo = new HashSet<Logueo>();
        }
    
        public int id_tipo_log { get; set; }
        public string nombre { get; set; }
        public string codigo { get; set; }
    
        public virtual ICollection<Logueo> Logueo { get; set; }
    }
}
