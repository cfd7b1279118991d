namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Data row linking two Cleaver zone ids and two psychometric variable ids (sobre and entre)
    /// with two percentile-difference bounds, plus an optional interpretation text id and an
    /// optional priority.
    /// </summary>
    public class Cleaver_Reglas_Interpretacion
    {
        public int id_cleaver_reglas_interpretacion { get; set; }
        public int id_cleaver_zona1 { get; set; }
        public int id_cleaver_zona2 { get; set; }
        public int id_var_psicometrica_sobre { get; set; }
        public int id_var_psicometrica_entre { get; set; }
        public double diferencia_percentil_mayor_a { get; set; }
        public double diferencia_percentil_menor_a { get; set; }
        public Nullable<long> interpretacion_id_texto { get; set; }
        public Nullable<int> prioridad { get; set; }
    }
}
