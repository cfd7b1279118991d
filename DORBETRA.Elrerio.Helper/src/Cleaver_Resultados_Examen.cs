namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Data row tying an exam result id to a person process, with its percentile and percentage
    /// values as doubles.
    /// </summary>
    public class Cleaver_Resultados_Examen
    {
        public long id_resultado_examen_persona { get; set; }
        public int id_persona_proceso { get; set; }
        public double percentil_valor { get; set; }
        public double porcentaje_valor { get; set; }
    }
}
