/*
 * Declares a series-completion exam view with no binary labels. Answers are read back by question
 * position and answer position, both passed as strings, and each lookup returns a string array.
 */
using System.Data;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
	public interface IExamCompleteSeriesView : InteractiveBaseView
    {
		string CandidateName { set; }
		string TestNofX { set; }
		string PageTitle { set; }
		string TestShortInstructions { set; }
		string TimeToWork { get; set; }
		int MaxAnswers { get; set; }
		int NumberOfQuestions { get; set; }
		decimal SectionTimeMinutes { get; set; }
		int RowsPerColumn { get; set; }
		int TimeAnsweredSpent { get; }
        bool Has_Comp { get; }
		void QuestionsAnswersBind(DataTable questionsData, 
                                  DataTable questionsAnswers);
		string[] GetValueAnswer(string questionPos, string answerPos);
    }
}
