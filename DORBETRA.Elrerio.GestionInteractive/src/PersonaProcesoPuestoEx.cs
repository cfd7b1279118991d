/*
 * Links a person, a position and an optional Persona_Proceso through keys and references, with a
 * terminado flag and an error text. Its own id is a long, while the keys it points to are ints.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public partial class PersonaProcesoPuestoEx
    {
        public long id_persona_proceso_puesto { get; set; }
        public int id_persona { get; set; }
        public int id_puesto { get; set; }
        public Nullable<int> id_persona_proceso { get; set; }
        public bool terminado { get; set; }
        public string error { get; set; }
    
        public virtual Persona_Proceso Persona_Proceso { get; set; }
        public virtual Puesto Puesto { get; set; }
        public virtual Persona Persona { get; set; }
    }
}
