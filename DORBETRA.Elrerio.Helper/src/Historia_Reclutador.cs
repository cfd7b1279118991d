/*
 * Snapshot assigning a recruiter and person to a vacancy, with start and goal dates, required
 * bounds and optional counts.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Historia_Reclutador
    {
        public int id_historia_reclutador { get; set; }
        public int id_reclutador { get; set; }
        public int id_persona { get; set; }
        public int id_vacante { get; set; }
        /// <summary>
        /// fecha_inicio and fecha_meta are required, and nothing here checks that one comes before
        /// the other.
        /// </summary>
        public System.DateTime fecha_inicio { get; set; }
        public System.DateTime fecha_meta { get; set; }
        public System.DateTime inicio_historico { get; set; }
        public System.DateTime fin_historico { get; set; }
        /// <summary>
        /// Nothing here keeps recursos_contratados at or below recursos_asignados.
        /// </summary>
        public Nullable<int> recursos_asignados { get; set; }
        public Nullable<int> recursos_contratados { get; set; }
    
        public virtual Reclutador Reclutador { get; set; }
        public virtual Vacante Vacante { get; set; }
    }
}
