/*
 * Temporary competency result for one user and persona_proceso. It holds the value and perfil
 * range for one Var_Competencias, plus optional vacante, perfil and rendimiento.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Temporal_Resultado_Competencia_Persona
    {
        public long id_temporal_resultado { get; set; }
        public int id_usuario { get; set; }
        public int id_persona_proceso { get; set; }
        public int id_var_competencia { get; set; }
        /// <summary>
        /// clave is required here, unlike the nullable clave in Temporal_Resultado_examen_persona.
        /// </summary>
        public bool clave { get; set; }
        public decimal valor { get; set; }
        public decimal rango_perfil { get; set; }
        public Nullable<int> id_vacante { get; set; }
        public Nullable<int> id_perfil { get; set; }
        public Nullable<decimal> rendimiento { get; set; }
    
        public virtual Usuario Usuario { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
    }
}
