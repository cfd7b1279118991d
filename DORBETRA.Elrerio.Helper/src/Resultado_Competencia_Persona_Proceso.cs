/*
 * Holds one competence result of a person's process: the competence variable, its value and
 * performance, and the optional profile and vacancy involved.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Resultado_Competencia_Persona_Proceso
    {
        public int id_resultado_comp_persona { get; set; }
        public int id_persona_proceso { get; set; }
        public int id_var_competencia { get; set; }
        public Nullable<bool> clave { get; set; }
        public decimal valor { get; set; }
        public Nullable<decimal> rango_perfil { get; set; }
        public Nullable<int> id_vacante { get; set; }
        public Nullable<int> id_perfil { get; set; }
        public decimal rendimiento { get; set; }
        /// <summary>
        /// Both navigation properties are virtual, so Entity Framework can load the related rows
        /// lazily.
        /// </summary>
        public virtual Persona_Proceso Persona_Proceso { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
    }
}
