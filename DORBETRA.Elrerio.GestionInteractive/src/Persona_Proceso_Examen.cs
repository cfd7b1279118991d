/*
 * Joins a Persona_Proceso to an Examen_persona, whose key is a long, and adds a registration time
 * and a bit_retomado flag. It has no id of its own.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public partial class Persona_Proceso_Examen
    {
        public int id_persona_proceso { get; set; }
        public long id_examen_persona { get; set; }
        public System.DateTime fecha_registro { get; set; }
        public bool bit_retomado { get; set; }
    
        public virtual Examen_persona Examen_persona { get; set; }
        public virtual Persona_Proceso Persona_Proceso { get; set; }
    }
}
