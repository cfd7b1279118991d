/*
 * Keeps an interview competency's profile, person, cap, excess and performance values as nullable
 * decimals, with no references to other records.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Resultados_Entrevista_Competencia
    {
        [Key]
        public int id_entrevista_competencia { get; set; }
        public Nullable<decimal> valor_perfil { get; set; }
        public Nullable<decimal> valor_persona { get; set; }
        public Nullable<decimal> tope { get; set; }
        public Nullable<decimal> exceso { get; set; }
        public Nullable<decimal> rendimiento { get; set; }
    }
}
