/*
 * Stores one technical course recorded for a person's process and position within a company. The
 * course name and description are kept on the row itself, next to the course key.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Resultado_Curso_Tecnico_Proceso
    {
        public int id_resultado_curso { get; set; }
        public int id_persona_proceso { get; set; }
        public int id_curso_tecnico { get; set; }
        public int id_puesto { get; set; }
        public int id_empresa { get; set; }
        public string nombre_curso { get; set; }
        public string descripcion { get; set; }
        public System.DateTime fecha_registro { get; set; }
        /// <summary>
        /// The virtual navigation properties reach the course, company, process and position rows.
        /// </summary>
        public virtual Curso_Tecnico Curso_Tecnico { get; set; }
        public virtual Empresa Empresa { get; set; }
        public virtual Persona_Proceso Persona_Proceso { get; set; }
        public virtual Puesto Puesto { get; set; }
    }
}
