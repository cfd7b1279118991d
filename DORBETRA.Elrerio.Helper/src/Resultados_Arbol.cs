/*
 * Stores a competency tree result for a user, profile, process and sequence number. It pairs up to
 * two psychometric variables with values and zones, plus ranges, weights and the variable's
 * result.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Resultados_Arbol
    {
        [Key]
        public int id_resultado_arbol { get; set; }
        public Nullable<int> id_usuario { get; set; }
        public Nullable<int> id_perfil { get; set; }
        public Nullable<int> id_persona_proceso { get; set; }
        public Nullable<int> consecutivo { get; set; }
        public Nullable<int> id_var_competencia { get; set; }
        public Nullable<int> id_tipo_prueba { get; set; }
        /// <summary>
        /// Each variable comes as a set: id_var_psicometrica1 with valor1 and zona1, and
        /// id_var_psicometrica2 with valor2 and zona2. The values are doubles, while the weights
        /// are decimals.
        /// </summary>
        public Nullable<int> id_var_psicometrica1 { get; set; }
        public Nullable<double> valor1 { get; set; }
        public Nullable<int> id_var_psicometrica2 { get; set; }
        public Nullable<double> valor2 { get; set; }
        public Nullable<int> zona1 { get; set; }
        public Nullable<int> zona2 { get; set; }
        public Nullable<int> rango_persona { get; set; }
        public Nullable<int> rango_comp { get; set; }
        public Nullable<decimal> peso { get; set; }
        public Nullable<int> id_rango_prueba { get; set; }
        public Nullable<decimal> peso_prorrateado { get; set; }
        public Nullable<decimal> resultado_variable { get; set; }
    }
}
