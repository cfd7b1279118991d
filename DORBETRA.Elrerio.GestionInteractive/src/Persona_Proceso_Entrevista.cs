/*
 * Joins one Persona_Proceso to one Entrevista and stamps a registration time. It has no id of its
 * own, only the two keys and their references.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public partial class Persona_Proceso_Entrevista
    {
        public int id_persona_proceso { get; set; }
        public int id_entrevista { get; set; }
        public System.DateTime fecha_registro { get; set; }
    
        public virtual Entrevista Entrevista { get; set; }
        public virtual Persona_Proceso Persona_Proceso { get; set; }
    }
}
