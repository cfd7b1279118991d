/*
 * Records one reading assigned to a person process for a competence at a given organizational and
 * development level, with its registration date. None of its columns is nullable.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Resultado_Lectura_Persona_Proceso
    {
        public int id_resultado_lectura { get; set; }
        public int id_persona_proceso { get; set; }
        public int id_lectura { get; set; }
        public int id_var_competencia { get; set; }
        public int id_nivel_organizacional { get; set; }
        public int id_nivel_desarrollo { get; set; }
        public System.DateTime fecha_registro { get; set; }
    }
}
