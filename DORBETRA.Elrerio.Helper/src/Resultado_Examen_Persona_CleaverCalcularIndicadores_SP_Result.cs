/*
 * A flat row shape for Cleaver indicator results of an exam in a process. It carries value, range,
 * cap, percentile, hits, answered questions, and the profile, level, norm and vacancy keys, with
 * no behaviour.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Resultado_Examen_Persona_CleaverCalcularIndicadores_SP_Result
    {
        public long id_resultado_examen_persona { get; set; }
        public long id_examen_persona { get; set; }
        public int id_persona_proceso { get; set; }
        public int id_var_psicometrica { get; set; }
        public Nullable<int> valor { get; set; }
        public Nullable<int> rango_persona { get; set; }
        public Nullable<int> valor_tope { get; set; }
        public Nullable<bool> clave { get; set; }
        /// <summary>
        /// The percentile here is a nullable whole number.
        /// </summary>
        public Nullable<int> percentil { get; set; }
        public Nullable<int> id_perfil { get; set; }
        /// <summary>
        /// The calculation type tells the result kinds apart. The flat-profile check in the reports
        /// reads only type 3, the Total results.
        /// </summary>
        public Nullable<int> id_tipo_calculo_cleaver { get; set; }
        public Nullable<int> rango_perfil { get; set; }
        public Nullable<int> tope { get; set; }
        public Nullable<int> preguntas_contestadas { get; set; }
        public Nullable<int> aciertos { get; set; }
        public Nullable<int> id_nivel_organizacional { get; set; }
        public Nullable<int> id_baremo { get; set; }
        public Nullable<int> id_vacante { get; set; }
        public Nullable<decimal> aciertos_totales { get; set; }
        /// <summary>
        /// Every column after the three keys and id_var_psicometrica is nullable, so any indicator
        /// can come back empty.
        /// </summary>
        public Nullable<int> id_tipo_calculo_lifo { get; set; }
    }
}
