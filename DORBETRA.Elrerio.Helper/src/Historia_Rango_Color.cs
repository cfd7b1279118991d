/*
 * Snapshot of a colour range setting for a company and organizational level: range count, four
 * optional flags, creator and creation date, with required bounds. It refers to Empresa_Nivel_Org
 * and Rango_Color.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Historia_Rango_Color
    {
        public int id_historia_rango_color { get; set; }
        public Nullable<int> id_rango_color { get; set; }
        /// <summary>
        /// id_empresa and id_nivel_organizacional are both nullable, yet together they back the
        /// single Empresa_Nivel_Org reference.
        /// </summary>
        public Nullable<int> id_empresa { get; set; }
        public Nullable<int> id_nivel_organizacional { get; set; }
        /// <summary>
        /// num_rangos is not checked against any Historia_Color_Detalle rows.
        /// </summary>
        public Nullable<int> num_rangos { get; set; }
        public Nullable<bool> bit_tope { get; set; }
        public Nullable<bool> bit_activo { get; set; }
        public Nullable<bool> bit_psicometria { get; set; }
        public Nullable<bool> bit_default { get; set; }
        public Nullable<int> id_persona_crea { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
        public System.DateTime inicio_historico { get; set; }
        public System.DateTime fin_historico { get; set; }
    
        public virtual Empresa_Nivel_Org Empresa_Nivel_Org { get; set; }
        public virtual Rango_Color Rango_Color { get; set; }
    }
}
