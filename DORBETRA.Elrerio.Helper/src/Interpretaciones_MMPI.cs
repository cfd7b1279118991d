/*
 * Interpretation keyed on two variables, each with its own optional integer range, pointing to
 * three optional long text ids.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Interpretaciones_MMPI
    {
        public int id_interpretacion { get; set; }
        /// <summary>
        /// Each variable id pairs with the range fields that share its suffix, 1 or 2, and none of
        /// the bounds is ordered or required here.
        /// </summary>
        public Nullable<int> id_var_psicometrica1 { get; set; }
        public Nullable<int> rango_inferior1 { get; set; }
        public Nullable<int> rango_superior1 { get; set; }
        public Nullable<int> id_var_psicometrica2 { get; set; }
        public Nullable<int> rango_inferior2 { get; set; }
        public Nullable<int> rango_superior2 { get; set; }
        /// <summary>
        /// id_texto_Interpretacion covers the combined result, while id_texto_Rango1 and
        /// id_texto_Rango2 are separate text ids for each range.
        /// </summary>
        public Nullable<long> id_texto_Interpretacion { get; set; }
        public Nullable<long> id_texto_Rango1 { get; set; }
        public Nullable<long> id_texto_Rango2 { get; set; }
        public Nullable<int> id_baremo { get; set; }
    
        /// <summary>
        /// Var_Psicometricas and Var_Psicometricas1 are two references of the same type, and the
        /// code does not show which id each follows.
        /// </summary>
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
        public virtual Var_Psicometricas Var_Psicometricas1 { get; set; }
    }
}
