/*
 * Declares the contract for a section-level capture control inside a test. Section text and the
 * question data are pushed in by the handler. The identifiers and SaveTime can be read and
 * written. The control offers GetValueAnswer, SaveAnswers and CountAnswers so a caller can collect
 * and persist answers.
 */
using System;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IRavenCaptureTasksView
    {
        string SectionTitle {set;}
        string SectionShortInstructions {set;}
        string SectionLongInstructions { set; }


        void QuestionsAnswersRaven(object data);
        int NumberOfQuestions { get; set; }
        int SectionPosition { get; set; }
        bool PageIsPostBack { get; }
        int LanguageID { get;  }
        long ExamID { get; }
        int SectionID { set; get; }
        int TestID { set; get; }
        int PersonProcessID { set; get; }
        string SaveTime { set; get; }
        bool Has_Comp { get; }


        string[] GetValueAnswer(string questionPos);
        /// <summary>
        /// The flag tells the implementation whether this save also finishes the test rather than
        /// being an intermediate save.
        /// </summary>
        void SaveAnswers(Boolean bFinish);
        /// <summary>
        /// Returns how many answers are currently captured, which a caller can compare with
        /// NumberOfQuestions.
        /// </summary>
        int CountAnswers();

        string KeyCode { get; }
  
    }
}
