/*
 * Settings for one question: field count, a sum, a character limit and three flags, keyed by
 * id_pregunta_prueba. Preguntas_prueba holds a single PreguntaConfig and this holds a single
 * Preguntas_prueba, so the object link is one-to-one. Every value is non-nullable, so a new
 * instance starts at 0 and false.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public partial class PreguntaConfig
    {
        public int id_pregunta_prueba { get; set; }
        public int id_instruccion { get; set; }
        public int id_caracter_soportado { get; set; }
        public int campos { get; set; }
        public int suma { get; set; }
        public int maximo_caracteres { get; set; }
        public bool mostrar_respuestas { get; set; }
        public bool requerido { get; set; }
        public bool especial { get; set; }
    
        public virtual CaracterSoportado CaracterSoportado { get; set; }
        public virtual Instruccion Instruccion { get; set; }
        public virtual Preguntas_prueba Preguntas_prueba { get; set; }
    }
}
