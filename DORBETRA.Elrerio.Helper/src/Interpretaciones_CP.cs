/*
 * Picks a text by clasificacion within an optional decimal range for a given baremo, with no
 * object references.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Interpretaciones_CP
    {
        public int id_interpretacion { get; set; }
        public string clasificacion { get; set; }
        /// <summary>
        /// Both range bounds are nullable and their order is not checked here.
        /// </summary>
        public Nullable<decimal> rango_inferior { get; set; }
        public Nullable<decimal> rango_superior { get; set; }
        public int id_texto { get; set; }
        public int id_baremo { get; set; }
    }
}
