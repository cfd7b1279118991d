/*
 * Stores one comment by a person on a request, with its registration date and references to both
 * the request and the person.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Requisicion_Comentarios
    {
        [Key]
        public int id_requisicion_comentario { get; set; }
        public int id_requisicion { get; set; }
        public int id_persona { get; set; }
        public string comentario { get; set; }
        /// <summary>
        /// This date is non-nullable, so a date that was never set holds default(DateTime).
        /// </summary>
        public System.DateTime fecha_registro { get; set; }

        public virtual Requisicion Requisicion { get; set; }
        public virtual Persona Persona { get; set; }
    }
}
