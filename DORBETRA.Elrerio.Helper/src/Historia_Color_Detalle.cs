/*
 * Snapshot of a colour range entry: names, a colour string, nullable limits and flags, bounded by
 * two required DateTime values and linked to Color_Detalle and Rango_Color.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Historia_Color_Detalle
    {
        public int id_historia_color_detalle { get; set; }
        public Nullable<int> id_color { get; set; }
        public Nullable<int> id_rango_color { get; set; }
        public Nullable<int> rango { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        public string color { get; set; }
        public string nombre_color { get; set; }
        /// <summary>
        /// lim_inf and lim_sup are independent nullable ints, and nothing here keeps them in order
        /// or requires both to be set.
        /// </summary>
        public Nullable<int> lim_inf { get; set; }
        public Nullable<int> lim_sup { get; set; }
        public Nullable<int> excedente { get; set; }
        public Nullable<bool> bit_excluido { get; set; }
        public Nullable<bool> bit_excedido { get; set; }
        /// <summary>
        /// Both bounds are non-nullable, so an instance built without setting them holds
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime inicio_historico { get; set; }
        public System.DateTime fin_historico { get; set; }
    
        public virtual Color_Detalle Color_Detalle { get; set; }
        public virtual Rango_Color Rango_Color { get; set; }
    }
}
