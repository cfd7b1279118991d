/*
 * An interview scheduled for one person, with flags for invalid, active and dashboard. It links
 * through collections to the process rows and the competence rows that use it, and through single
 * references to its final result and its person.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public partial class Entrevista
    {
        /// <summary>
        /// Starts both collections empty, so related rows can be added without a null check.
        /// </summary>
        public Entrevista()
        {
            this.Persona_Proceso_Entrevista = new HashSet<Persona_Proceso_Entrevista>();
            this.Entrevista_VarCompetencias = new HashSet<Entrevista_VarCompetencias>();
        }
    
        public int id_entrevista { get; set; }
        public int id_persona { get; set; }
        public System.DateTime fecha_creacion { get; set; }
        public System.DateTime fecha_programada { get; set; }
        public bool bit_invalido { get; set; }
        public bool bit_activo { get; set; }
        public bool bit_dashboard { get; set; }
    
        public virtual ICollection<Persona_Proceso_Entrevista> Persona_Proceso_Entrevista { get; set; }
        public virtual ICollection<Entrevista_VarCompetencias> Entrevista_VarCompetencias { get; set; }
        public virtual Resultado_Final_Entrevista Resultado_Final_Entrevista { get; set; }
        public virtual Persona Persona { get; set; }
    }
}
