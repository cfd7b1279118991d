/*
 * A segment row tied to one Empresa through id_empresa. The constructor starts its Puesto set
 * empty, so callers can add to it without a null check.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Segmento
    {
        public Segmento()
        {
            this.Puesto = new HashSet<Puesto>();
        }
    
        public int id_segmento { get; set; }
        public int id_empresa { get; set; }
        public string nombre { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Puesto> Puesto { get; set; }
    }
}
