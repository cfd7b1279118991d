/*
 * Record linking a Persona_Proceso, a vacancy and two user ids, with a required registration time,
 * a nullable modification time, and a collection of document links that the constructor starts
 * empty.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Persona_Usuario
    {
        public Persona_Usuario()
        {
            this.Persona_Usuario_documentos = new HashSet<Persona_Usuario_documentos>();
        }

        public int id_persona_Usuario { get; set; }
        public int id_persona_proceso { get; set; }
        /// <summary>
        /// There are two user ids and two Usuario references, and this class does not state which
        /// reference follows which id, so check the mapping before relying on Usuario versus
        /// Usuario1.
        /// </summary>
        public int id_usuario { get; set; }
        public int id_usuario_comparte { get; set; }
        public int id_vacante { get; set; }
        public System.DateTime fecha_registro { get; set; }
        public Nullable<System.DateTime> fecha_Modifica { get; set; }
        public virtual Usuario Usuario { get; set; }
        public virtual Usuario Usuario1 { get; set; }
        public virtual ICollection<Persona_Usuario_documentos> Persona_Usuario_documentos { get; set; }
        public virtual Vacante Vacante { get; set; }
        public virtual Persona_Proceso Persona_Proceso { get; set; }
    }
}
