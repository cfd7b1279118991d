/*
 * Describes one row of a normalization table: a size and its percentage mapped to an integer
 * variable value, tied to a calculation type and optionally to a psychometric variable.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public class Cleaver_Tablas_Normalizacion
    {
        public int id_cleaver_normalizacion_tablas { get; set; }
        public double tamano { get; set; }
        public double porcentaje_tamano { get; set; }
        public int variable_valor { get; set; }
        /// <summary>
        /// Null when the row has no psychometric variable.
        /// </summary>
        public Nullable<int> id_var_psicometrica { get; set; }
        public int id_tipo_calculo_cleaver { get; set; }
    
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
    }
}
