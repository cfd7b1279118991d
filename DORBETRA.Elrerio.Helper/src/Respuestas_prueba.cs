/*
 * Describes one answer option of a question, with its text, position and image text ids. It
 * gathers the values and variable mappings attached to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{

    public class Respuestas_prueba
    {
        public Respuestas_prueba()
        {
            // The three collections start empty, so child rows can be added without null checks.
            // RespuestaConfig is not set here and stays null until assigned.
            this.Respuestas_valores = new HashSet<Respuestas_valores>();
            this.Respuesta_Variable_Allport = new HashSet<Respuesta_Variable_Allport>();
            this.Respuesta_Variable_MMPI = new HashSet<Respuesta_Variable_MMPI>();
        }
    
        [Key]
        public int id_respuestas_prueba { get; set; }
        public int id_preguntas_prueba { get; set; }
        public Nullable<long> id_texto { get; set; }
        public Nullable<int> posicionamiento { get; set; }
        public Nullable<long> id_texto_url_imagen { get; set; }
    
        public virtual Preguntas_prueba Preguntas_prueba { get; set; }
        public virtual ICollection<Respuestas_valores> Respuestas_valores { get; set; }
        public virtual ICollection<Respuesta_Variable_Allport> Respuesta_Variable_Allport { get; set; }
        public virtual ICollection<Respuesta_Variable_MMPI> Respuesta_Variable_MMPI { get; set; }
        /// <summary>
        /// This is a single reference, not a collection, and RespuestaConfig is keyed by an answer
        /// id.
        /// </summary>
        public virtual RespuestaConfig RespuestaConfig { get; set; }
    }
}
