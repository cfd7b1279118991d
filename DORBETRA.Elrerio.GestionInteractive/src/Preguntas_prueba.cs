/*
 * One question of a questionnaire. It holds keys for its questionnaire, text, type, section and
 * image text, a position, a demo flag and raw image bytes, plus its answers and an optional
 * PreguntaConfig. The constructor starts Respuestas_prueba empty so answers can be added at once.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Preguntas_prueba
    {
        public Preguntas_prueba()
        {
            this.Respuestas_prueba = new HashSet<Respuestas_prueba>();
        }
    
        public int id_preguntas_prueba { get; set; }
        public int id_cuestionario { get; set; }
        /// <summary>
        /// id_texto and id_texto_url_imagen are both nullable long text keys, but there is only one
        /// Texto reference, so the image text key has no object here.
        /// </summary>
        public Nullable<long> id_texto { get; set; }
        public Nullable<int> id_tipo_pregunta { get; set; }
        public Nullable<int> posicionamiento { get; set; }
        /// <summary>
        /// isDemo is three-state, so null must be treated explicitly rather than assumed false.
        /// </summary>
        public Nullable<bool> isDemo { get; set; }
        public Nullable<long> id_texto_url_imagen { get; set; }
        public Nullable<int> id_seccion_cuestionario { get; set; }
        public byte[] imagen { get; set; }
    
        public virtual Cuestionario Cuestionario { get; set; }
        public virtual Seccion_Cuestionario Seccion_Cuestionario { get; set; }
        public virtual Texto Texto { get; set; }
        public virtual Tipo_pregunta Tipo_pregunta { get; set; }
        public virtual ICollection<Respuestas_prueba> Respuestas_prueba { get; set; }
        public virtual PreguntaConfig PreguntaConfig { get; set; }
    }
}
