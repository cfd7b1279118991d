using System.Data;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    /// <summary>
    /// Control for square completion questions. It does not derive from InteractiveBaseView.
    /// </summary>
    public interface ICompleteSquareControl
    {
        /// <summary>
        /// Recupera del Ajax Control Toolkit el ID de la pregunta seleccionada
        /// </summary>
        int QuestionID { get; set; }

        /// <summary>
        /// Flag para saber si la página es Postback
        /// </summary>
        bool PageIsPostBack { get; }

        /// <summary>
        /// Enlaza las preguntas y respuestas a la página
        /// </summary>
        /// <param name="TableObject"></param>
        void TableBind(DataTable TableObject);
    }
}
