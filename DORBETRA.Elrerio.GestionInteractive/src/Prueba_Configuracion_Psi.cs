/*
 * Attaches a Prueba to a Configuracion_Psi with an optional decimal peso. A null peso differs from
 * 0, so any sum over weights must decide how to treat it.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public partial class Prueba_Configuracion_Psi
    {
        public int id_configuracion_psi { get; set; }
        public int id_prueba { get; set; }
        public Nullable<decimal> peso { get; set; }
    
        public virtual Configuracion_Psi Configuracion_Psi { get; set; }
        public virtual Prueba Prueba { get; set; }
    }
}
