/*
 * A status with a numeric id and a label, together with the Proceso_Reporte rows that carry it;
 * that collection starts as an empty set.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models {
    public class Proceso_Reporte_Estatus {
        public Proceso_Reporte_Estatus() {
            this.Proceso_Reporte = new HashSet<Proceso_Reporte>();
        }
        public int id_estatus { get; set; }
        public string estatus { get; set; }
        public virtual ICollection<Proceso_Reporte> Proceso_Reporte { get; set; }
    }
}
