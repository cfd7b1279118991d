/*
 * Snapshot of a person's state in a hiring process: vacancy, optional post and recruiter, person
 * and process status ids, the registration date and two required bounds.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Historia_Persona_Proceso
    {
        /// <summary>
        /// id_historia_persona_proceso identifies the copy, while id_persona_proceso points back to
        /// the live record and may be null.
        /// </summary>
        public int id_historia_persona_proceso { get; set; }
        public Nullable<int> id_persona_proceso { get; set; }
        public Nullable<int> id_puesto { get; set; }
        public int id_vacante { get; set; }
        public Nullable<int> id_reclutador { get; set; }
        /// <summary>
        /// Two separate status ids are kept, and only Estatus_Persona has a matching reference
        /// here.
        /// </summary>
        public int id_estatus_persona { get; set; }
        public int id_estatus_proceso { get; set; }
        public System.DateTime fecha_registro { get; set; }
        public System.DateTime inicio_historico { get; set; }
        public System.DateTime fin_historico { get; set; }
    
        public virtual Estatus_Persona Estatus_Persona { get; set; }
        public virtual Persona_Proceso Persona_Proceso { get; set; }
        public virtual Persona Persona { get; set; }
    }
}
