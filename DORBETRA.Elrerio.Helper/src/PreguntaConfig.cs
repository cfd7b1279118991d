/*
 * Holds the settings for one test question, keyed by id_pregunta_prueba: instruction and
 * supported-character ids, the campos, suma and maximo_caracteres counts, three flags, and the
 * related Instruccion, Preguntas_prueba and CaracterSoportado objects.
 */
namespace DORBETRA.Elrerio.Helper.Models {
    public class PreguntaConfig {
        public int id_pregunta_prueba { get; set; }
        public int id_instruccion { get; set; }
        public int id_caracter_soportado { get; set; }
        public int campos { get; set; }
        public int suma { get; set; }
        /// <summary>
        /// No range is checked here, so zero or negative counts are stored as given.
        /// </summary>
        public int maximo_caracteres { get; set; }
        public bool mostrar_respuestas { get; set; }
        public bool requerido { get; set; }
        public bool especial { get; set; }
        
        public virtual Instruccion Instruccion { get; set; }
        public virtual Preguntas_prueba Preguntas_prueba { get; set; }
        public virtual CaracterSoportado CaracterSoportado { get; set; }
    }
}
