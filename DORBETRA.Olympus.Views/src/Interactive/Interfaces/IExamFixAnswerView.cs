/*
 * Declares an exam view that binds questions, options and answers saved from an incomplete
 * attempt. It holds an autosave interval and a decimal time limit in minutes, and reads an answer
 * back as one string by field name plus a boolean flag.
 */
using System.Data;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
	public interface IExamFixAnswerView : InteractiveBaseView
    {
		string CandidateName { set; }
		string TestNofX { set; }
		string PageTitle { set; }
		string TestShortInstructions { set; }
		int MaxAnswers { get; set; }
		int NumberOfQuestions { get; set; }
		int AutoSaveMiutes { get; set; }
		decimal TimeManagementMiutes { get; set; }
		int RowsPerColumn { get; set; }
        bool Has_Comp { get; }
		void QuestionsAnswersBind(DataTable questionsData, 
                                  DataTable questionsAnswers,
                                  DataTable incompleteExamAnswers);
		string GetValue(string fieldName, bool more);
		DataTable QuestionList { get; set; }

		/// <summary>
		/// Redirecciona a la página principal
		/// </summary>
		/// <param name="message"></param>
		void AlreadyFinished(string message);
    }
}
