/*
 * A plain row with no behaviour. It carries, for each competence variable, the person's result,
 * the conversion range, the weight, the prorated weight, and the variable and competence scores.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Resultado_Competencia_Persona_Save_SP_Result
    {
        public int id_var_competencia { get; set; }
        public string Competencia { get; set; }
        public string codigo { get; set; }
        public string Prueba { get; set; }
        public string Var1 { get; set; }
        public string Var2 { get; set; }
        /// <summary>
        /// Every numeric column here is nullable, so code that reads these rows must allow for
        /// missing results or weights.
        /// </summary>
        public Nullable<int> Resultado_Persona { get; set; }
        public Nullable<int> Rango_Conversion { get; set; }
        public Nullable<decimal> Peso { get; set; }
        public Nullable<decimal> Peso_Prorrateado { get; set; }
        public Nullable<decimal> Resultado_Var { get; set; }
        public Nullable<decimal> Resultado_Comp { get; set; }
    }
}
