/*
 * Capture-page contract whose caller sets identifiers, layout counts and section texts, binds
 * questions and answers through QuestionsAnswersCP, and reads answers back by field name. The
 * caller switches the page between states with SetDisable, DisableAll, SetEnabled and ShowMessage.
 * Its three events cover save, activation and auto-save.
 */
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface ICPCaptureView : IBaseView
    {        
        int TestID      { get; set; }
        int SectionID   { get; set; }
        /// <summary>
        /// ExamID is an int here, while the other capture views here declare it as long, so values
        /// shared with them must fit in an int.
        /// </summary>
        int ExamID      { get; set; }
        int QuestionarieID { get; set; }

        int PersonProcessID { get; set; }        

        string CandidateName { set;}
        string CandidateSex { get;set;}
        bool PageIsPostBack { get; }
        bool ShowUnlockButton   { set; }
        
        int Calculated_Times { get; set; }
        int VacantID { get; set; }
        int AutoSaveMiutes { get; set; }
        int RowsPerColumn   { get; set; }
        int MaxAnswer       { get; set; }
        int NumberOfQuestions { get; set; }
         
        string TestTitle { get; set; }
        string SectionTitle { get; set; }
        string SectionShortInstructions { set; }
        string SectionLongInstructiones { get; set; }

        void QuestionsAnswersCP(object questionsData, System.Data.DataTable aswersData);

        void SetDisable();
        void DisableAll();
        void SetEnabled();
        void ShowMessage();


        string[] GetValueAnswer(string fieldName);

        event CPCaptureSaveHandler CPCaptureSaveHandler;
        event CPActivateTestHandler CPActivateTestHandler;
        event CPCaptureAutoSaveHandler CPCaptureAutoSaveHandler;
    }
}
