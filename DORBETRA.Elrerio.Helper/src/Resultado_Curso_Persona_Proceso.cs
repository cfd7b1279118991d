/*
 * Links a person's process to a course chosen for a competence variable, organizational level and
 * development level, with its registration date.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Resultado_Curso_Persona_Proceso
    {
        public int id_resultado_curso { get; set; }
        public int id_persona_proceso { get; set; }
        public int id_curso { get; set; }
        public int id_var_competencia { get; set; }
        public int id_nivel_organizacional { get; set; }
        public int id_nivel_desarrollo { get; set; }
        /// <summary>
        /// orden is the only optional column. Every key on this row is required.
        /// </summary>
        public Nullable<int> orden { get; set; }
        public System.DateTime fecha_registro { get; set; }
        /// <summary>
        /// The virtual navigation properties let Entity Framework load the related course, levels,
        /// process and competence on access.
        /// </summary>
        public virtual Curso Curso { get; set; }
        public virtual Nivel_Desarrollo Nivel_Desarrollo { get; set; }
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
        public virtual Persona_Proceso Persona_Proceso { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
    }
}
