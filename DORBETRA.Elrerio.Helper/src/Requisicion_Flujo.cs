/*
 * Records one step in a request's flow: a sender, an optional recipient, a status, authorize and
 * read flags, and a date.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Requisicion_Flujo
    {
        [Key]
        public int id_requisicion_flujo { get; set; }
        public int id_requisicion { get; set; }
        public int id_persona_remitente { get; set; }
        public Nullable<int> id_persona_destinatario { get; set; }
        public int id_estatus { get; set; }
        /// <summary>
        /// Both flags are plain bools, so a new step starts with both set to false.
        /// </summary>
        public bool bit_autoriza { get; set; }
        public bool bit_leido { get; set; }
        public System.DateTime fecha_registro { get; set; }
        
        public virtual Estatus_Requisicion Estatus_Requisicion { get; set; }
        public virtual Requisicion Requisicion { get; set; }
        /// <summary>
        /// Persona and Persona1 have the same type. No attribute here says which of
        /// id_persona_remitente or id_persona_destinatario each one follows.
        /// </summary>
        public virtual Persona Persona { get; set; }
        public virtual Persona Persona1 { get; set; }
    }
}
