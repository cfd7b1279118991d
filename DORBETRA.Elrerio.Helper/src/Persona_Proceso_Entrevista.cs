/*
 * Join record linking a Persona_Proceso to an Entrevista by their ids, stamped with a required
 * registration DateTime and carrying no id of its own.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Persona_Proceso_Entrevista
    {
        public int id_persona_proceso { get; set; }
        public int id_entrevista { get; set; }
        public System.DateTime fecha_registro { get; set; }

        public virtual Entrevista Entrevista { get; set; }
        public virtual Persona_Proceso Persona_Proceso { get; set; }
    }
}
