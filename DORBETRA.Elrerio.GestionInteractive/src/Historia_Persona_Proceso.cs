/*
 * Holds one history row of a person's process state: position, vacancy, recruiter and two status
 * ids. Its start and end dates are both required.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public partial class Historia_Persona_Proceso
    {
        public int id_historia_persona_proceso { get; set; }
        /// <summary>
        /// Nullable, so a history row may exist without a linked Persona_Proceso.
        /// </summary>
        public Nullable<int> id_persona_proceso { get; set; }
        public Nullable<int> id_puesto { get; set; }
        public int id_vacante { get; set; }
        public Nullable<int> id_reclutador { get; set; }
        public int id_estatus_persona { get; set; }
        public int id_estatus_proceso { get; set; }
        public System.DateTime fecha_registro { get; set; }
        public System.DateTime inicio_historico { get; set; }
        public System.DateTime fin_historico { get; set; }
    
        public virtual Persona_Proceso Persona_Proceso { get; set; }
        public virtual Persona Persona { get; set; }
    }
}
