/*
 * A flat result row holding one question (id, position, description) and four answer options, A to
 * D. Each option is an answer id plus a position. Every field except id is nullable, so any option
 * can be absent.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models {
    public class Preguntas_Prueba_GetMissingLifoQuestions_SP_Result {
        public int id { get; set; }
        public Nullable<int> id_pregunta_prueba { get; set; }
        public Nullable<int> posicion_pregunta { get; set; }
        public string pregunta_descripcion { get; set; }
        public Nullable<int> id_respuesta_A { get; set; }
        public Nullable<int> posicion_A { get; set; }
        public Nullable<int> id_respuesta_B { get; set; }
        public Nullable<int> posicion_B { get; set; }
        public Nullable<int> id_respuesta_C { get; set; }
        public Nullable<int> posicion_C { get; set; }
        public Nullable<int> id_respuesta_D { get; set; }
        public Nullable<int> posicion_D { get; set; }
    }
}
