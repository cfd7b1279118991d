/*
 * Stores a status keyed by the string estatus, with a display nombre. The constructor starts both
 * related sets empty. Puesto_Temporal also keeps a string estatus of the same type.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class Puesto_Temporal_Estatus
    {
        public Puesto_Temporal_Estatus()
        {
            this.Historia_Puesto_Temporal = new HashSet<Historia_Puesto_Temporal>();
            this.Puesto_Temporal = new HashSet<Puesto_Temporal>();
        }
    
        public string estatus { get; set; }
        public string nombre { get; set; }
    
        public virtual ICollection<Historia_Puesto_Temporal> Historia_Puesto_Temporal { get; set; }
        public virtual ICollection<Puesto_Temporal> Puesto_Temporal { get; set; }
    }
}
