/*
 * Carries a competency result row with names, the person's result, conversion range, weight,
 * prorated weight, and variable and competency results, keyed by Competencia.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Resultado_Competencias_Save_SP_Result
    {
        [Key]
        public string Competencia { get; set; }
        /// <summary>
        /// Its ten properties match Resultado_Competencias_Save_SP1_Result one for one, so a row of
        /// one maps field for field onto the other.
        /// </summary>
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
