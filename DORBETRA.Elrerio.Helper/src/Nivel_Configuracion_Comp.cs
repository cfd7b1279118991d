/*
 * Data class linking id_empresa, id_nivel_organizacional and id_configuracion_comp with a nullable
 * bit_activa flag, plus virtual references to both related rows.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Nivel_Configuracion_Comp
    {
        public int id_empresa { get; set; }
        public int id_nivel_organizacional { get; set; }
        public int id_configuracion_comp { get; set; }
        public Nullable<bool> bit_activa { get; set; }
    
        public virtual Empresa_Nivel_Org Empresa_Nivel_Org { get; set; }
        public virtual Configuracion_Comp Configuracion_Comp { get; set; }
    }
}
