/*
 * Page-level capture contract that takes the test title, identifiers and an AutoSaveMiutes value.
 * It binds question data together with a sections DataTable and a separate evaluations table, and
 * raises SaveBarsitCapture and UnlockExam for a subscriber to act on.
 */
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IBarsitCaptureView:IBaseView
    {
        string TestTitle { set; }
        int AutoSaveMiutes { get; set; }
        int TestID { get; set; }
        long ExamID { get; set; }                        
        int QuestionarieID { get; set; }
        int PersonProcessID { get; set; }
        bool PageIsPostBack { get; }
        string CandidateName { set; }

        bool ShowUnlockButton { get; set; }

        int Calculated_Times { get; set; }
        int VacantID { get; set; }

        void SetDisable();

        void QuestionsAnswersBarsit(object questionsData, System.Data.DataTable sections);
        void EvaluationsBind(System.Data.DataTable data);

        event BarsitCaptureSaveHandler SaveBarsitCapture;        
        event UnlockExamHandler UnlockExam;
    }
}
