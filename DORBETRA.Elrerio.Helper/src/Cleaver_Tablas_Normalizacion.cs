namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Data row of a normalisation table: a size and its percentage, a variable value, an optional
    /// variable id and a calculation type id.
    /// </summary>
    public class Cleaver_Tablas_Normalizacion
    {
        public int id_cleaver_normalizacion_tablas { get; set; }
        public double tamano { get; set; }
        public double porcentaje_tamano { get; set; }
        public int variable_valor { get; set; }
        public Nullable<int> id_var_psicometrica { get; set; }
        public int id_tipo_calculo_cleaver { get; set; }
        /// <summary>
        /// Related psychometric variable row, matching id_var_psicometrica.
        /// </summary>
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
    }
}
