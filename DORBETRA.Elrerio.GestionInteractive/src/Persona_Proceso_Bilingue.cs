/*
 * Records a three-state bilingue flag for one Persona_Proceso, where null stays distinct from
 * false.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public partial class Persona_Proceso_Bilingue
    {
        public int id_persona_proceso_bilingue { get; set; }
        public int id_persona_proceso { get; set; }
        public Nullable<bool> bilingue { get; set; }
    
        public virtual Persona_Proceso Persona_Proceso { get; set; }
    }
}
