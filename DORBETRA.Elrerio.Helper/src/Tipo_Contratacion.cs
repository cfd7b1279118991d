/*
 * Hiring type catalog referenced by Requisicion rows; the constructor gives it an empty
 * Requisicion set.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Tipo_Contratacion
    {
        public Tipo_Contratacion()
        {
            this.Requisicion = new HashSet<Requisicion>();
        }
    
        public int id_tipo_contratacion { get; set; }
        public string contratacion { get; set; }
    
        public virtual ICollection<Requisicion> Requisicion { get; set; }
    }
}
