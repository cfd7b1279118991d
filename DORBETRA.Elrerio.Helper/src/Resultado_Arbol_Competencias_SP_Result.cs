/*
 * Returns one row per competency and variable pair, with names, code, the person's result,
 * conversion range, weight, prorated weight, and the variable and competency results.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Resultado_Arbol_Competencias_SP_Result
    {
        /// <summary>
        /// Keyed by id_var_competencia, so rows of one competency share a key value.
        /// </summary>
        [Key]
        public int id_var_competencia { get; set; }
        public string Competencia { get; set; }
        public string codigo { get; set; }
        public string Prueba { get; set; }
        public string Var1 { get; set; }
        public string Var2 { get; set; }
        public Nullable<int> Resultado_Persona { get; set; }
        public Nullable<int> Rango_Conversion { get; set; }
        public Nullable<decimal> Peso { get; set; }
        public Nullable<decimal> Peso_Prorrateado { get; set; }
        public Nullable<decimal> Resultado_Var { get; set; }
        public Nullable<decimal> Resultado_Comp { get; set; }
    }
}
