/*
 * Links one Puesto to one Configuracion_Psi by their int ids, with a nullable bit_activa flag.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class Puesto_Configuracion_Psi
    {
        public int id_Puesto { get; set; }
        public int id_configuracion_psi { get; set; }
        public Nullable<bool> bit_activa { get; set; }
    
        public virtual Puesto Puesto { get; set; }
        public virtual Configuracion_Psi Configuracion_Psi { get; set; }
    }
}
