/*
 * Data class mapping a nullable score range, rango_inf to rango_sup, for a Prueba and
 * Var_Psicometricas to a normalized score.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Normalizacion_Beta
    {
        public int id_normalizacion_beta { get; set; }
        public Nullable<int> id_prueba { get; set; }
        /// <summary>
        /// All range values are nullable, so either bound may be missing.
        /// </summary>
        public Nullable<int> rango_inf { get; set; }
        public Nullable<int> rango_sup { get; set; }
        public Nullable<int> puntuacion_normailzada { get; set; }
        public Nullable<int> id_var_psicometrica { get; set; }
    
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
        public virtual Prueba Prueba { get; set; }
    }
}
