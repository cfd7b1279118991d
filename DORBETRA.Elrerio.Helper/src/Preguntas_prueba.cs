/*
 * A test question that belongs to a Cuestionario. It holds optional text ids, a type, a position,
 * a demo flag, a section id and raw image bytes, plus its answers, its PreguntaConfig and related
 * sections. The constructor fills both collections with empty HashSets, so new objects can take
 * items at once. There are two section links, the single Seccion_Cuestionario and the
 * Seccion_Cuestionario1 collection, and this class does not keep them in step.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models {
    public class Preguntas_prueba {
        public Preguntas_prueba() {
            this.Respuestas_prueba = new HashSet<Respuestas_prueba>();
            Seccion_Cuestionario1 = new HashSet<Seccion_Cuestionario>();
        }
    
        public int id_preguntas_prueba { get; set; }
        public int id_cuestionario { get; set; }
        public Nullable<long> id_texto { get; set; }
        public Nullable<int> id_tipo_pregunta { get; set; }
        public Nullable<int> posicionamiento { get; set; }
        public Nullable<bool> isDemo { get; set; }
        public Nullable<long> id_texto_url_imagen { get; set; }
        public Nullable<int> id_seccion_cuestionario { get; set; }
        public byte[] imagen { get; set; }
        
        public virtual Cuestionario Cuestionario { get; set; }
        public virtual Seccion_Cuestionario Seccion_Cuestionario { get; set; }
        public virtual ICollection<Respuestas_prueba> Respuestas_prueba { get; set; }
        public virtual PreguntaConfig PreguntaConfig { get; set; }
        public virtual Tipo_pregunta Tipo_pregunta { get; set; }
        public virtual ICollection<Seccion_Cuestionario> Seccion_Cuestionario1 { get; set; }
        public virtual Texto Texto { get; set; }
    }
}
