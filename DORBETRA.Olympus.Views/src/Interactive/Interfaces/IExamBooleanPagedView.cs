using System.Data;
using DORBETRA.Olympus.Views.Interactive.Delegates;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
	/// <summary>
	/// Interface para la prueba de opción binaria paginada
	/// </summary>
	public interface IExamBooleanPagedView:InteractiveBaseView
	{
		/// <summary>
		/// Nombre del candidato
		/// </summary>
		string CandidateName { set; }

		/// <summary>
		/// El progreso de la prueba
		/// </summary>
		string TestProgress { set; }

		/// <summary>
		/// La descripción de la prueba
		/// </summary>
		string TestDescription { set; }

		/// <summary>
		/// Prueba por resolver
		/// </summary>
        string TestAbbreviation { get; set; }

		/// <summary>
		/// Instrucciones cortas
		/// </summary>
		string ShortInstructions { set; }

		/// <summary>
		/// El mensaje de respuesta falsa
		/// </summary>
		string BinaryWordFalse { set; }

		/// <summary>
		/// El mensaje de respuesta verdadera
		/// </summary>
		string BinaryWordTrue { set; }

		/// <summary>
		/// El número máximo de respuestas que tendrá la examinado
		/// </summary>
		int MaxAnswers { get; set; }

		/// <summary>
		/// El número de preguntas que tendrá la prueba
		/// </summary>
		int NumberOfQuestions { get; set; }

		/// <summary>
		/// Número de filas por columna que tendrá la prueba
		/// </summary>
		int RowsPerColumn { get; set; }

		/// <summary>
		/// El tiempo que se tardó en responder
		/// </summary>
		int TimeAnsweredSpent { get; }

		/// <summary>
		/// Tiempo en el que se autoguardará la prueba
		/// </summary>
        int AutoSaveMinutes { get; set; }

		/// <summary>
		/// El número de páginas que se mostrarán
		/// </summary>
		int PagesToShow { get; set; }

		/// <summary>
		/// La pregunta inicial desde donde se comienza a mostrar
		/// </summary>
		int InitialQuestion { get; set; }

		/// <summary>
		/// Número De Preguntas por página
		/// </summary>
		int QuestionForPage { get; set; }

        /// <summary>
        /// Tiempo en minutos para trabajar.
        /// </summary>
        int TimeToWork { get; set; }

        /// <summary>
        /// Duración en minutos de la prueba
        /// </summary>
        decimal SectionTimeMinutes { get; set; }

        /// <summary>
        /// How many questions on the page are still unanswered. The presenter may check it before
        /// the test finishes.
        /// </summary>
        int EmptyQuestions { get; set; }

		/// <summary>
		/// Indica si terminó la examinado
		/// </summary>
		bool HasFinished { get; set; }
		
		/// <summary>
		/// Lista de preguntas de cada página
		/// </summary>
		DataTable dtQuestions { get; set; }
        /// <summary>
        /// Para indicar si la empresa tiene acceso al módulo de Competencias
        /// </summary>
        bool Has_Comp { get; }
        /// <summary>
        /// Realizar el bindeo de las preguntas y las respuestas
        /// </summary>
        /// <param name="questions"></param>
        /// <param name="answers"></param>
        void QuestionsAndAnswersBind(DataTable questions, DataTable answers);
		/// <summary>
		/// Regresa el valor de cierta respuesta
		/// </summary>
        /// <param name="questionID"></param>
		/// <returns></returns>
        string[] GetValueAnswer(string questionID);
		#region Events
		/// <summary>
		/// Evento AutoSave de la página
		/// </summary>
		event SaveAnswersHandler SaveAnswers;
		#endregion
	}
}
