/*
 * Per-section capture contract that also carries candidate and company ids; like the other task
 * views, it does not extend IBaseView. Callers bind data through QuestionsAnswersMMPI, read
 * answers through the GetValueAnswer overloads, GetValueAnswerB or GetSquareValues, and then
 * count, save or disable.
 */
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IMMPICaptureTaskView 
    {        
        string SectionTitle { set; }
        string SectionShortInstructions { set; }
        string SectionLongInstructions { set; }
       
        int CandidateID { get; set; }
        int CompanyID { get; set; }
        string CandidateName { get; set; }
        int QuestionarieID { get; set; }

        void QuestionsAnswersMMPI(object data);
       
        int NumberOfQuestions { get; set; }
        int SectionPosition { get; set; }
        bool PageIsPostBack { get; }
        int LanguageID { get; }
        long ExamID { get; }

        string[] GetValueAnswer(string questionPos);
        string[] GetValueAnswerB(string questionPos);
        /// <summary>
        /// This overload takes answerPos and nanswers in addition to the question position.
        /// </summary>
        string[] GetValueAnswer(string questionPos, string answerPos, int nanswers);
        int GetRespValueAnswer(string letter);

        string[][] GetSquareValues();

        void SaveAnswers();
        int CountAnswers();

        void SetDisable();
    }
}
