/*
 * Records a request to fill a position: its creator, contract type, registration and target dates,
 * resource count, salary, benefits, requirements and justification. It also holds its comments,
 * flow steps and linked vacancies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Requisicion
    {
        public Requisicion()
        {
            // The three collections start empty, so comments, flow steps and vacancies can be
            // added to a new request at once.
            this.Requisicion_Comentarios = new HashSet<Requisicion_Comentarios>();
            this.Requisicion_Flujo = new HashSet<Requisicion_Flujo>();
            this.Vacante = new HashSet<Vacante>();
        }

        [Key]
        public int id_requisicion { get; set; }
        public int id_puesto { get; set; }
        public int id_persona_crea { get; set; }
        public Nullable<int> id_tipo_contratacion { get; set; }
        public System.DateTime fecha_registro { get; set; }
        public System.DateTime fecha_meta { get; set; }
        /// <summary>
        /// no_recursos is a required int, so a value that was never set reads as 0. sueldo is
        /// stored as text, not as a number.
        /// </summary>
        public int no_recursos { get; set; }
        public string sueldo { get; set; }
        public string prestaciones { get; set; }
        public string requerimientos { get; set; }
        public string justificacion { get; set; }

        public virtual Puesto Puesto { get; set; }
        public virtual ICollection<Requisicion_Comentarios> Requisicion_Comentarios { get; set; }
        public virtual ICollection<Requisicion_Flujo> Requisicion_Flujo { get; set; }
        public virtual Tipo_Contratacion Tipo_Contratacion { get; set; }
        public virtual ICollection<Vacante> Vacante { get; set; }
        public virtual Persona Persona { get; set; }
    }
}
