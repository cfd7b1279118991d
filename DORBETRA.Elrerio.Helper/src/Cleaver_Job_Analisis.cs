namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Data row mapping the decimal range rango_inf to rango_sup onto an optional decimal factor.
    /// </summary>
    public class Cleaver_Job_Analisis
    {
        public decimal rango_inf { get; set; }
        public decimal rango_sup { get; set; }
        public Nullable<decimal> factor { get; set; }
    }
}
