/*
 * Stores one development course recorded for a person's process, with its organizational level,
 * company, course name, description and registration date. It has no navigation properties.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Resultado_Curso_Desarrollo_Personal
    {
        public int id_resultado_curso { get; set; }
        public int id_persona_proceso { get; set; }
        public int id_curso_desarrollo { get; set; }
        public int id_nivel_organizacional { get; set; }
        public int id_empresa { get; set; }
        public string nombre_curso { get; set; }
        public string descripcion { get; set; }
        public System.DateTime fecha_registro { get; set; }
    }
}
