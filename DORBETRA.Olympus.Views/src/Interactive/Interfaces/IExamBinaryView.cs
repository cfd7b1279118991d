/*
 * Declares a binary-answer exam view. NumberOfQuestions and RowsPerColumn set the question layout,
 * TimeToWork is a string while SectionTimeMinutes is a decimal, and answers are read back per
 * field as string arrays.
 */
using System.Data;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
	public interface IExamBinaryView : InteractiveBaseView
    {
		string CandidateName { set; }
		string TestNofX { set; }
		string PageTitle { set; }
		string TestShortInstructions { set; }
		string TimeToWork { get; set; }
		string BinaryWordFalse { set; }
		string BinaryWordTrue { set; }
		int MaxAnswers { get; set; }
		int NumberOfQuestions { get; set; }
		decimal SectionTimeMinutes { get; set; }
		int RowsPerColumn { get; set; }
		int TimeAnsweredSpent { get; }
        bool Has_Comp { get; }
		
		void QuestionsAnswersBind(DataTable questionsData, 
                                  DataTable questionsAnswers);
		string[] GetValueAnswer(string fieldName);
    }
}
