/*
 * Links a person to a position with a long id, optionally through a Persona_Proceso, and holds a
 * terminado flag and an error string.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class PersonaProcesoPuestoEx
    {
        public long id_persona_proceso_puesto { get; set; }
        public int id_persona { get; set; }
        public int id_puesto { get; set; }
        /// <summary>
        /// Because this id is nullable, the Persona_Proceso reference can legitimately be null.
        /// </summary>
        public Nullable<int> id_persona_proceso { get; set; }
        public Boolean terminado { get; set; }
        public String error { get; set; }
        public virtual Puesto Puesto { get; set; }
        public virtual Persona_Proceso Persona_Proceso { get; set; }
        public virtual Persona Persona { get; set; }
    }
}
