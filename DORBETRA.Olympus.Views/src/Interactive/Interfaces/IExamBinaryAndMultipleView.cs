/*
 * Declares an exam view that labels the two binary choices through write-only true and false
 * words. It binds questions with their answers, reads answers back per field as string arrays, and
 * exposes the time spent as read-only.
 */
using System.Data;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
	public interface IExamBinaryAndMultipleView : InteractiveBaseView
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
