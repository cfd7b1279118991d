/*
 * Describes one competence result row: the competence, test and variables it comes from, the
 * person's raw result, a conversion range, weights and computed results, with every number
 * nullable so a missing value stays apart from zero.
 */
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class CompetencesResult
    {
        /// <summary>
        /// The Key attribute marks this id as the entity key for frameworks that read data
        /// annotations, since its name does not follow the usual Id naming convention.
        /// </summary>
        [Key]
        public int id_var_competencia { get; set; }
        public string Competencia { get; set; }
        public string codigo { get; set; }
        public string Prueba { get; set; }
        public string Var1 { get; set; } 
        public string Var2 { get; set; }
        public int? Resultado_Persona { get; set; }
        public int? Rango_Conversion { get; set; }
        public decimal? Peso { get; set; }
        public decimal? Peso_Prorrateado { get; set; }
        public decimal? Resultado_Var { get; set; }
        public decimal? Resultado_Comp { get; set; }
    }
}
