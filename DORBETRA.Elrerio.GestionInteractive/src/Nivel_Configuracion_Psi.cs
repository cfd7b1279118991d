/*
 * Marks a Configuracion_Psi entry as active or not for a company and organizational level pair,
 * linking to both records.
 */
using System;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Nivel_Configuracion_Psi
    {
        public int id_empresa { get; set; }
        public int id_nivel_organizacional { get; set; }
        public int id_configuracion_psi { get; set; }
        public Nullable<bool> bit_activa { get; set; }
    
        public virtual Configuracion_Psi Configuracion_Psi { get; set; }
        public virtual Empresa_Nivel_Org Empresa_Nivel_Org { get; set; }
    }
}
