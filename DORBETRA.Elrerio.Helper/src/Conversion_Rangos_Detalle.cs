/*
 * Holds one detail row of a range conversion: lower and upper bounds, a rango_comp value, and
 * optional links to a test range and to two psychometric variables.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Conversion_Rangos_Detalle
    {
        public int id_conversion_rangos_detalle { get; set; }
        /// <summary>
        /// The parent id is nullable here, although the parent's own key is a plain int.
        /// </summary>
        public Nullable<int> id_conversion_rangos { get; set; }
        public Nullable<int> id_rango_prueba { get; set; }
        public Nullable<int> rango_inf { get; set; }
        public Nullable<int> rango_sup { get; set; }
        public Nullable<int> rango_comp { get; set; }
        public Nullable<int> id_var_psicometrica_sobre { get; set; }
        public Nullable<int> id_var_psicometrica_entre { get; set; }
    
        public virtual Conversion_Rangos Conversion_Rangos { get; set; }
        public virtual Rangos_Prueba Rangos_Prueba { get; set; }
    }
}
