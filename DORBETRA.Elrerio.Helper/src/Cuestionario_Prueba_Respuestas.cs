/*
 * Holds one answer text for a question, tied to a psychometric variable.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class Cuestionario_Prueba_Respuestas
    {
        public int id_pregunta_respuesta { get; set; }
        public int id_pregunta { get; set; }
        public int id_var_psicometrica { get; set; }
        public string respuesta { get; set; }
    }
}
