/*
 * Declares an exam view that binds questions, answer options and answers already saved from an
 * incomplete attempt. It reads each answer back as a single string keyed by field name and letter.
 * AlreadyFinished handles an exam that was already completed.
 */
using System.Data;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
	public interface IExamAnswerSetView : InteractiveBaseView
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
        void AlreadyFinished(string message);
        void QuestionsAnswersBind(DataTable questionsData, DataTable questionsAnswers, DataTable incompleteExamAnswers);
        string GetValue(string fieldName, string letter);
        DataTable QuestionList { get; set; }
	}
}
