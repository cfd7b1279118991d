/*
 * Stores a status as an int id and a description. It references Historia_Puesto and two separate
 * Puesto sets. The constructor starts all three sets empty, so items can be added without null
 * checks.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class Puesto_Estatus
    {
        public Puesto_Estatus()
        {
            this.Historia_Puesto = new HashSet<Historia_Puesto>();
            this.Puesto = new HashSet<Puesto>();
            this.Puesto1 = new HashSet<Puesto>();
        }
    
        public int id_estatus_puesto { get; set; }
        public string descripcion_estatus_puesto { get; set; }
    
        public virtual ICollection<Historia_Puesto> Historia_Puesto { get; set; }
        public virtual ICollection<Puesto> Puesto { get; set; }
        public virtual ICollection<Puesto> Puesto1 { get; set; }
    }
}
