/*
 * A company's competency band from rango_inf to rango_sup with a descriptor, plus the
 * interpretations that use it. Nothing enforces rango_inf <= rango_sup. With adjacent bands
 * 1.0–2.0 and 2.0–3.0, a score of 2.0 matches both if callers test both ends inclusively.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System.Collections.Generic;
    
    public partial class Rango_Competencia
    {
        public Rango_Competencia()
        {
            this.Interpretacion_Competencias = new HashSet<Interpretacion_Competencias>();
        }
    
        public int id_rango_competencia { get; set; }
        public int id_empresa { get; set; }
        public decimal rango_inf { get; set; }
        public decimal rango_sup { get; set; }
        public string descriptor { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Interpretacion_Competencias> Interpretacion_Competencias { get; set; }
    }
}
