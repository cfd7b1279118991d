using System;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Info for mmpi report
    /// </summary>
    public class IntMMPI
    {
        /// <summary>
        /// Var 1 
        /// </summary>
        public string var1 { get; set; }
        /// <summary>
        /// Range 1 order 1
        /// </summary>
        public int? rango1 { get; set; }
        /// <summary>
        /// Text range 1
        /// </summary>
        public string textorango1 { get; set; }
        /// <summary>
        /// Var 2
        /// </summary>
        public string var2 { get; set; }
        /// <summary>
        /// Range of var 2
        /// </summary>
        public int? rango2 { get; set; }
        /// <summary>
        /// Text of range 2
        /// </summary>
        public string textorango2 { get; set; }
        /// <summary>
        ///  Interpretation of var 1 and range 1
        /// </summary>
        public string interpretacion { get; set; }
        /// <summary>
        /// Type of interpretation
        /// </summary>
        public string tipo { get; set; }
    }
}
