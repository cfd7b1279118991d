/*
 * Holds a color-range setup for a company and an organizational level, with its detail rows and
 * two history collections. The constructor fills all three collections, so callers can add to them
 * straight away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Rango_Color
    {
        public Rango_Color()
        {
            // The sets start empty rather than null, so Add works on a new instance without a null
            // check. These classes do not override Equals, so a set drops only a repeated
            // reference, not two rows with equal values.
            this.Historia_Rango_Color = new HashSet<Historia_Rango_Color>();
            this.Color_Detalle = new HashSet<Color_Detalle>();
            this.Historia_Color_Detalle = new HashSet<Historia_Color_Detalle>();
        }

        [Key]
        public int id_rango_color { get; set; }
        /// <summary>
        /// Every field except the key is nullable, so each bit_ flag has three states: true, false
        /// and unset.
        /// </summary>
        public Nullable<int> id_empresa { get; set; }
        public Nullable<int> id_nivel_organizacional { get; set; }
        public Nullable<int> num_rangos { get; set; }
        public Nullable<bool> bit_tope { get; set; }
        public Nullable<bool> bit_activo { get; set; }
        public Nullable<bool> bit_psicometria { get; set; }
        public Nullable<bool> bit_default { get; set; }
        public Nullable<int> id_persona_crea { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual Empresa_Nivel_Org Empresa_Nivel_Org { get; set; }
        public virtual ICollection<Historia_Rango_Color> Historia_Rango_Color { get; set; }
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
        public virtual ICollection<Color_Detalle> Color_Detalle { get; set; }
        public virtual ICollection<Historia_Color_Detalle> Historia_Color_Detalle { get; set; }
    }
}
