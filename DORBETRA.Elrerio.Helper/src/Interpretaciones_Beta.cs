/*
 * Interpretation for a test, optional variable and rango, pointing to an optional long text id,
 * with Var_Psicometricas and Prueba references.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Interpretaciones_Beta
    {
        /// <summary>
        /// The key keeps the spelling id_interpetaciones.
        /// </summary>
        public int id_interpetaciones { get; set; }
        public int id_prueba { get; set; }
        public Nullable<int> id_var_psicometrica { get; set; }
        public Nullable<int> rango { get; set; }
        public Nullable<long> id_texto { get; set; }
    
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
        public virtual Prueba Prueba { get; set; }
    }
}
