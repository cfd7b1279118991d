/*
 * Declares what a test-capture page must expose. Callers set identifiers, titles, instructions and
 * layout counts, bind question and answer data through QuestionsAnswersALL or
 * QuestionsAnswersALL2, read entered answers back per question, and subscribe to three events.
 * Write-only members such as CandidateName cannot be read back through this contract.
 */
using System.Data;

using DORBETRA.Olympus.Views.ProcessTracking.Delegates;



namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IAllportCaptureView:IBaseView
    {
        int TestID { get; set; }
        int SectionID { get; set; }
        int Section2ID { get; set; }
        long ExamID { get; set; }
        int QuestionarieID { get; set; }
        int PersonProcessID { get; set; }
        string CandidateName { set; }
        string CandidateSex { get; set; }

        bool PageIsPostBack { get; }
        bool ShowUnlockButton { set; }

        int Calculated_Times { get; set; }

        int RowsPerColumn { get; set; }
        int MaxAnswer           { get; set; }

        int NumberOfQuestions { get; set; }

        string TestTitle { get; set; }
        string SectionTitle { get; set; }
        string SectionShortInstructions { set; }
        string SectionLongInstructiones { get; set; }

        int VacantID { get; set; }
        bool Has_Comp { get; }

        void QuestionsAnswersALL(object questionsData, DataTable aswersData);
        void QuestionsAnswersALL2(object questionsData, DataTable aswersData);

        /// <summary>
        /// Answers come back as string arrays keyed by the question identifier. The array length
        /// and the role of isMore are fixed by the implementer.
        /// </summary>
        string[] GetValueAnswer(string questionID, bool isMore);
        string[] GetValueAnswerFourFields(string questionID, string Field);

        void SetDisable();

        event ALLPORTCaptureSaveHandler ALLPORTCaptureSaveHandler;
        event ALLPORTIActivateTestHandler ALLPORTActivateTestHandler;
        event ALLPORTICaptureAutoSaveHandler ALLPORTCaptureAutoSaveHandler;
    }
}
