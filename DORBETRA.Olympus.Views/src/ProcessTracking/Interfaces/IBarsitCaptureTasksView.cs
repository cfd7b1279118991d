/*
 * Per-section capture contract that does not extend IBaseView. Callers set section texts, bind
 * question data, read answers back by question position through several GetValueAnswer variants,
 * and then count the answers or ask the control to save them itself.
 */
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IBarsitCaptureTasksView
    {
        string SectionTitle { set; }
        string SectionShortInstructions { set; }
        string SectionLongInstructions { set; }

        void QuestionsAnswersBarsit(object data);

        int NumberOfQuestions { get; set; }
        int SectionPosition { get; set; }
        bool PageIsPostBack { get; }
        int LanguageID { get; }
        long ExamID { get; }
        string[] GetValueAnswer(string questionPos);
        string[] GetValueAnswer2Types(string questionPos);
        string[] GetValueAnswerB(string questionPos);
        /// <summary>
        /// Takes a single answer letter and returns an integer; the mapping is left to the
        /// implementer.
        /// </summary>
        int GetRespValueAnswer(string letter);

        void SaveAnswers();
        int CountAnswers();

        int SectionID { get; set; }
        string KeyCode { get; }
        bool ShowUnlockSectionButton { set; }
    }
}
