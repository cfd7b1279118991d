/*
 * A flat result row that pairs one question (id, position, description, type id) with a single
 * answer (id, description, position), instead of four A to D columns.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models {
    public class Preguntas_Prueba_GetMissingPPVQuestions_SP_Result {
        public int id { get; set; }
        public Nullable<int> id_preguntas_prueba { get; set; }
        public Nullable<int> posicionamiento_pregunta { get; set; }
        public string pregunta_descripcion { get; set; }
        public Nullable<int> id_respuestas_prueba { get; set; }
        public string respuesta_descripcion { get; set; }
        public Nullable<int> posicionamiento_respuesta { get; set; }
        public Nullable<int> id_tipo_pregunta { get; set; }
    }
}
