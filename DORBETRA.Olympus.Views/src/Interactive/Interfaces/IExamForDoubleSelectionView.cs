/*
 * Declares a double-selection exam view that, like the series view, reads answers by question and
 * answer position passed as strings and returns string arrays. It has no binary labels and exposes
 * the time spent as read-only.
 */
using System.Data;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    public interface IExamForDoubleSelectionView : InteractiveBaseView
    {
        string CandidateName { set; }
        string TestNofX { set; }
        string PageTitle { set; }
        string TestShortInstructions { set; }
        string TimeToWork { get; set; }
        decimal SectionTimeMinutes { get; set; }
        int MaxAnswers { get; set; }
        int NumberOfQuestions { get; set; }
        int RowsPerColumn { get; set; }
        int TimeAnsweredSpent { get; }
        bool Has_Comp { get; }
        void QuestionsAnswersBind(DataTable questionsData, DataTable questionsAnswers);
        string[] GetValueAnswer(string questionPos, string answerPos);
    }
}
