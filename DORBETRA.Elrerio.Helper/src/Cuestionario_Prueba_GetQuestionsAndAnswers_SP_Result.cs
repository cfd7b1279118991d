/*
 * Carries one row from the questions-and-answers procedure: question id and text, variable id,
 * letter, answer text and valorchar_lifo.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class Cuestionario_Prueba_GetQuestionsAndAnswers_SP_Result
    {
        public int id_pregunta { get; set; }
        public string pregunta { get; set; }
        public int id_var_psicometrica { get; set; }
        public string letra { get; set; }
        public string respuesta { get; set; }
        public string valorchar_lifo { get; set; }
    }
}
