/*
 * Declares the contract for a section-level capture control. Section text and the question data
 * are pushed in by the handler. The control offers two answer getters, a letter-to-value lookup,
 * saving and counting. It also raises UnlockSection when a section unlock is requested.
 */
namespace View.ProcessTracking.Interfaces.Candidates
{
    public interface IWonderlicCaptureTaskView
    {
        string SectionTitle {set;}
        string SectionShortInstructions {set;}
        string SectionLongInstructions { set; }

        void QuestionsAnswersWonderlic(object data);
        int NumberOfQuestions { get; set; }
        int SectionPosition { get; set; }
        bool PageIsPostBack { get; }
        int LanguageID { get;  }
        long ExamID { get; }
        int SectionID { set; get; }


        /// <summary>
        /// GetValueAnswer and GetValueAnswerB read two separate answer sets for one question
        /// position.
        /// </summary>
        string[] GetValueAnswer(string questionPos);
        string[] GetValueAnswerB(string questionPos);

        /// <summary>
        /// Turns an answer letter into its integer response value.
        /// </summary>
        int GetRespValueAnswer(string letter);

        void SaveAnswers();

        int CountAnswers();
      
        bool ShowUnlockSectionButton { set; }

        event DORBETRA.Olympus.Views.ProcessTracking.Delegates.UnlockSectionHandler UnlockSection;

        string KeyCode { get; }
        
    }
}
