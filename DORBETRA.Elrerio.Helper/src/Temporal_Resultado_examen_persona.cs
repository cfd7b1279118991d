/*
 * Temporary result for each variable of an exam. For one Examen_persona and Var_Psicometricas it
 * keeps the raw value, the person and perfil ranges, the caps, the percentile and the answered and
 * correct counts. It also keeps selector ids such as the cleaver and lifo calculation types,
 * baremo and nivel organizacional.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Temporal_Resultado_examen_persona
    {
        public long id_temporal_resultado { get; set; }
        /// <summary>
        /// Only id_examen_persona and id_var_psicometrica are required; every other column is
        /// nullable, so readers must handle missing values.
        /// </summary>
        public Nullable<int> id_usuario { get; set; }
        public Nullable<long> id_resultado_examen_persona { get; set; }
        public long id_examen_persona { get; set; }
        public int id_var_psicometrica { get; set; }
        public Nullable<int> valor { get; set; }
        public Nullable<int> rango_persona { get; set; }
        /// <summary>
        /// valor_tope and tope are two separate columns; nothing here ties one to the other.
        /// </summary>
        public Nullable<int> valor_tope { get; set; }
        public Nullable<bool> clave { get; set; }
        public Nullable<int> percentil { get; set; }
        public Nullable<int> id_perfil { get; set; }
        public Nullable<int> id_tipo_calculo_cleaver { get; set; }
        public Nullable<int> rango_perfil { get; set; }
        public Nullable<int> tope { get; set; }
        public Nullable<int> preguntas_contestadas { get; set; }
        public Nullable<int> aciertos { get; set; }
        public Nullable<int> id_nivel_organizacional { get; set; }
        public Nullable<int> id_baremo { get; set; }
        public Nullable<int> id_vacante { get; set; }
        /// <summary>
        /// aciertos_totales is a decimal while aciertos is an int, so the total can hold fractions.
        /// </summary>
        public Nullable<decimal> aciertos_totales { get; set; }
        public Nullable<int> id_tipo_calculo_lifo { get; set; }
        public Nullable<int> id_persona_proceso { get; set; }
        public Nullable<int> id_cuestionario { get; set; }
        public Nullable<int> id_tipo_prueba { get; set; }
    
        public virtual Examen_persona Examen_persona { get; set; }
        public virtual Usuario Usuario { get; set; }
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
        public virtual Lifo_Tipo_Calculo Lifo_Tipo_Calculo { get; set; }
    }
}
