/*
 * Gives a company a named band of competency scores, running from rango_inf to rango_sup, with its
 * descriptor and the interpretations that use it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Rango_Competencia
    {
        public Rango_Competencia()
        {
            this.Interpretacion_Competencias = new HashSet<Interpretacion_Competencias>();
        }

        [Key]
        public int id_rango_competencia { get; set; }
        public int id_empresa { get; set; }
        /// <summary>
        /// Both bounds are required decimals, so a bound that was never set reads as 0 rather than
        /// null.
        /// </summary>
        public decimal rango_inf { get; set; }
        public decimal rango_sup { get; set; }
        public string descriptor { get; set; }

        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Interpretacion_Competencias> Interpretacion_Competencias { get; set; }
    }
}
