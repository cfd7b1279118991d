/*
 * Per-section capture contract with a single GetValueAnswer. Callers set section texts, bind data
 * through QuestionsAnswersBeta, read answers by question position, then call CountAnswers or
 * SaveAnswers.
 */
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IBetaCaptureTasksView
    {
        string SectionTitle { set; }
        string SectionShortInstructions { set; }
        string SectionLongInstructions { set; }

        void QuestionsAnswersBeta(object data);

        int NumberOfQuestions { get; set; }
        int SectionPosition { get; set; }
        bool PageIsPostBack { get; }
        int LanguageID { get; }
        long ExamID { get; }
        int SectionID { get; set; }

        string KeyCode { get; }
        string[] GetValueAnswer(string questionPos);

        void SaveAnswers();
        int CountAnswers();
    }
}
