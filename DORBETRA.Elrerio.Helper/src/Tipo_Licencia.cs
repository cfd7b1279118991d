/*
 * License type catalog with a name and a code that owns the Contratos using it; the collection
 * starts empty.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Tipo_Licencia
    {
        public Tipo_Licencia()
        {
            this.Contratos = new HashSet<Contratos>();
        }
    
        public int id_tipo_licencia { get; set; }
        public string licencia { get; set; }
        public string codigo { get; set; }
    
        public virtual ICollection<Contratos> Contratos { get; set; }
    }
}
