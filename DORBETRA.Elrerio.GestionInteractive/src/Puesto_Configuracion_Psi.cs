/*
 * Links a Puesto to a Configuracion_Psi with a three-state bit_activa, where null differs from
 * false. It carries no id of its own.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public partial class Puesto_Configuracion_Psi
    {
        public int id_Puesto { get; set; }
        public int id_configuracion_psi { get; set; }
        public Nullable<bool> bit_activa { get; set; }
    
        public virtual Puesto Puesto { get; set; }
        public virtual Configuracion_Psi Configuracion_Psi { get; set; }
    }
}
