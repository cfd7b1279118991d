/*
 * Page-level contract that takes identifiers, title and candidate name, binds question data with a
 * sections DataTable through QuestionsAnswersBeta, and raises SaveBetaCapture and UnlockExam.
 */
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IBetaCaptureView:IBaseView
    {
        string TestTitle { set; }
        int AutoSaveMiutes { get; set; }
        int TestID { get; set; }
        long ExamID { get; set; }                        
        int QuestionarieID { get; set; }
        int PersonProcessID { get; set; }
        bool PageIsPostBack { get; }
        string CandidateName { set; }

        int VacantID { get; set; }

        /// <summary>
        /// ShowUnlockButton is readable here, so callers can query its current state as well as set
        /// it.
        /// </summary>
        bool ShowUnlockButton { get; set; }

        int Calculated_Times { get; set; }

        void SetDisable();

        void QuestionsAnswersBeta(object questionsData, System.Data.DataTable sections);

        event BetaCaptureSaveHandler SaveBetaCapture;        
        event UnlockExamHandler UnlockExam;
    }
}
