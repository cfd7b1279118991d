/*
 * Declares the contract for a section-level capture control. Section text and the question data
 * are pushed in by the handler. The control offers two answer getters, a letter-to-value lookup,
 * saving and counting. It also raises UnlockSection when a section unlock is requested.
 */
namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface ITermanCaptureTasksView
    {
        string SectionTitle {set;}
        string SectionShortInstructions {set;}
        string SectionLongInstructions { set; }

        void QuestionsAnswersTerman(object data);
        int NumberOfQuestions { get; set; }
        int SectionPosition { get; set; }
        bool PageIsPostBack { get; }
        int LanguageID { get;  }
        long ExamID { get; }
        int SectionID { set; get; }


        /// <summary>
        /// GetValueAnswer and GetValueAnswerB read two separate answer sets for the same question
        /// position.
        /// </summary>
        string[] GetValueAnswer(string questionPos);
        string[] GetValueAnswerB(string questionPos);

        /// <summary>
        /// Converts an answer letter to its integer response value.
        /// </summary>
        int GetRespValueAnswer(string letter);

        void SaveAnswers();

        int CountAnswers();
      
        /// <summary>
        /// Write-only, so the handler decides when the section unlock button appears.
        /// </summary>
        bool ShowUnlockSectionButton { set; }

        /// <summary>
        /// Uses the fully qualified delegate name because this file imports no delegates namespace.
        /// </summary>
        event DORBETRA.Olympus.Views.ProcessTracking.Delegates.UnlockSectionHandler UnlockSection;

        string KeyCode { get; }
        
    }
}
