/*
 * Assigns a person as recruiter on a vacancy, with a start date, a target date and counts of
 * resources assigned and hired. It also holds the plazas handled and two history collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Reclutador
    {
        public Reclutador()
        {
            // The three collections start empty, so plazas and history can be added to a new
            // recruiter without null checks.
            this.Historia_Reclutador = new HashSet<Historia_Reclutador>();
            this.Historia_Reclutador_Plazas = new HashSet<Historia_Reclutador_Plazas>();
            this.Reclutador_Plazas = new HashSet<Reclutador_Plazas>();
        }

        [Key]
        public int id_reclutador { get; set; }
        public int id_persona { get; set; }
        public int id_vacante { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so a date that was never set holds default(DateTime) rather
        /// than null.
        /// </summary>
        public System.DateTime fecha_inicio { get; set; }
        public System.DateTime fecha_meta { get; set; }
        /// <summary>
        /// These counts are nullable, so null means the count was not recorded, which is distinct
        /// from 0.
        /// </summary>
        public Nullable<int> recursos_asignados { get; set; }
        public Nullable<int> recursos_contratados { get; set; }
        
        public virtual ICollection<Historia_Reclutador> Historia_Reclutador { get; set; }
        public virtual ICollection<Historia_Reclutador_Plazas> Historia_Reclutador_Plazas { get; set; }
        public virtual Vacante Vacante { get; set; }
        public virtual ICollection<Reclutador_Plazas> Reclutador_Plazas { get; set; }
        public virtual Persona Persona { get; set; }
    }
}
