/*
 * Declares an exam view that binds questions with their answer options. It reads each answer back
 * by field name and response number as a string array, and reports an already finished exam
 * through AlreadyFinished.
 */
using System.Data;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
	public interface IExamAllportAnswerView : InteractiveBaseView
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
		bool HasFinished { get; set; }
		/// <summary>
		/// Settable here, unlike the read-only TimeAnsweredSpent of the binary exam views.
		/// </summary>
		int TimeAnsweredSpent { get; set; }
		int TimeRegistred { get; set; }
        bool Has_Comp { get; }
		
		void QuestionsAnswersBind(DataTable questionsData, 
                                  DataTable questionsAnswers);
		string[] GetValue(string fieldName, int iRespNum);
		DataTable QuestionList { get; set; }
		void AlreadyFinished(string message);
    }
}
