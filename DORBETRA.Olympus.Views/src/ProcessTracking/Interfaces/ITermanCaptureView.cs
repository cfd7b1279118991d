/*
 * Declares the page-level contract for a sectioned test. The handler sets identifiers and supplies
 * questions and sections through QuestionsAnswersTerman. The page raises SaveTermanCapture and
 * UnlockExam.
 */
using System.Data;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface ITermanCaptureView : IBaseView
    {
        event TermanCaptureSaveHandler SaveTermanCapture;
        event UnlockExamHandler UnlockExam;
 
        string TestTitle { set; }
        int AutoSaveMiutes { set; get; }
        int TestID { set; get; }
        int PersonProcessID { set; get; }
  
        long ExamID { set; get; }
        int QuestionarieID { get; set; }
        /// <summary>
        /// Read-only postback flag so the handler can skip reloading questions on postbacks.
        /// </summary>
        bool PageIsPostBack { get; }
        string CandidateName { set; }
        int VacantID { get; set; }
        void SetDisable();
   
        void QuestionsAnswersTerman(object questionsData, DataTable sections);

        bool ShowUnlockButton { set; get; }

        int Calculated_Times { set; get; }

        /// <summary>
        /// Read-only flag the page exposes to its handler.
        /// </summary>
        bool Has_Comp { get; }

    }
}
