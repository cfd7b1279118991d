/*
 * Links a Persona_Proceso id to a nullable bilingue flag, in which null stays distinct from false.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Persona_Proceso_Bilingue
    {
        public int id_persona_proceso_bilingue { get; set; }
        public int id_persona_proceso { get; set; }
        public Boolean? bilingue { get; set; }

        public virtual Persona_Proceso Persona_Proceso { get; set; }
    }
}
