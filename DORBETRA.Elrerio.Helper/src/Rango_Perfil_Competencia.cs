/*
 * Stores a company's descriptor for one profile value and the competency interpretations tied to
 * it. It holds a single perfil value instead of a lower and an upper bound.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Rango_Perfil_Competencia
    {
        public Rango_Perfil_Competencia()
        {
            // The set starts empty, so interpretations can be added to a new instance without a
            // null check.
            this.Interpretacion_Competencias = new HashSet<Interpretacion_Competencias>();
        }

        [Key]
        public int id_rango_perfil_competencia { get; set; }
        public int id_empresa { get; set; }
        public decimal perfil { get; set; }
        public string descriptor { get; set; }

        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Interpretacion_Competencias> Interpretacion_Competencias { get; set; }
    }
}
