/*
 * Answer option of a prueba question, with optional text, image-url text ids and position. It
 * links to its question, its config, its value rows and its Allport variable rows.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    using System.Collections.Generic;
    
    public class Respuestas_prueba
    {
        /// <summary>
        /// Both collections start as empty HashSets, so callers can add to or enumerate them
        /// without a null check. A HashSet also keeps the same instance only once.
        /// </summary>
        public Respuestas_prueba()
        {
            this.Respuestas_valores = new HashSet<Respuestas_valores>();
            this.Respuesta_Variable_Allport = new HashSet<Respuesta_Variable_Allport>();
        }
    
        public int id_respuestas_prueba { get; set; }
        public int id_preguntas_prueba { get; set; }
        public Nullable<long> id_texto { get; set; }
        public Nullable<int> posicionamiento { get; set; }
        public Nullable<long> id_texto_url_imagen { get; set; }
    
        public virtual Preguntas_prueba Preguntas_prueba { get; set; }
        public virtual RespuestaConfig RespuestaConfig { get; set; }
        public virtual ICollection<Respuestas_valores> Respuestas_valores { get; set; }
        public virtual ICollection<Respuesta_Variable_Allport> Respuesta_Variable_Allport { get; set; }
    }
}
