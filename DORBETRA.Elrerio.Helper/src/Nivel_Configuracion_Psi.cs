/*
 * Data class with the same shape as Nivel_Configuracion_Comp, but pointing at Configuracion_Psi
 * through id_configuracion_psi instead.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Nivel_Configuracion_Psi
    {
        public int id_empresa { get; set; }
        public int id_nivel_organizacional { get; set; }
        public int id_configuracion_psi { get; set; }
        public Nullable<bool> bit_activa { get; set; }
    
        public virtual Empresa_Nivel_Org Empresa_Nivel_Org { get; set; }
        public virtual Configuracion_Psi Configuracion_Psi { get; set; }
    }
}
