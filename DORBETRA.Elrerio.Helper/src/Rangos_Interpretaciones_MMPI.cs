/*
 * Names a score span, rango_inferior to rango_superior, for a given tipo. It also references a
 * Texto, and both bounds may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Rangos_Interpretaciones_MMPI
    {
        [Key]
        public int id_rango { get; set; }
        public string tipo { get; set; }
        public Nullable<int> rango_inferior { get; set; }
        public Nullable<int> rango_superior { get; set; }
        public Nullable<long> id_texto { get; set; }

        public virtual Texto Texto { get; set; }
    }
}
