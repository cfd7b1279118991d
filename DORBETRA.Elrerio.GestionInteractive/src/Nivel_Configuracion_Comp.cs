/*
 * Marks one configuration as active or not for a specific company and organizational level pair.
 */
using System;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Nivel_Configuracion_Comp
    {
        public int id_empresa { get; set; }
        public int id_nivel_organizacional { get; set; }
        public int id_configuracion_comp { get; set; }
        public Nullable<bool> bit_activa { get; set; }
    
        public virtual Empresa_Nivel_Org Empresa_Nivel_Org { get; set; }
    }
}
