/*
 * Join record linking a Persona_Proceso to an Examen_persona through a long exam id, with a
 * required registration DateTime and a bit_retomado flag that defaults to false.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Persona_Proceso_Examen
    {
        public int id_persona_proceso { get; set; }
        public long id_examen_persona { get; set; }
        public System.DateTime fecha_registro { get; set; }
        public bool bit_retomado { get; set; }

        public virtual Examen_persona Examen_persona { get; set; }
        public virtual Persona_Proceso Persona_Proceso { get; set; }
    }
}
