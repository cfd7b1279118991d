/*
 * Test type catalog whose name is stored in tipo_prueba1, grouping Prueba rows in a set that
 * starts empty.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Tipo_Prueba
    {
        public Tipo_Prueba()
        {
            this.Prueba = new HashSet<Prueba>();
        }
    
        public int id_tipo_prueba { get; set; }
        public string tipo_prueba1 { get; set; }
    
        public virtual ICollection<Prueba> Prueba { get; set; }
    }
}
