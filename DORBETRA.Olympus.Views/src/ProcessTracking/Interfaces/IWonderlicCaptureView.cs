/*
 * Declares the page-level contract for a sectioned test. The handler sets identifiers and supplies
 * questions and sections through QuestionsAnswersWonderlic. The page raises SaveWonderlicCapture
 * and UnlockExam.
 */
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using System.Data;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IWonderlicCaptureView : IBaseView
    {
        event WonderlicCaptureSaveHandler SaveWonderlicCapture;
        event UnlockExamHandler UnlockExam;

        string TestTitle { set; }
        int AutoSaveMiutes { set; get; }
        int TestID { set; get; }
        int PersonProcessID { set; get; }
  
        long ExamID { set; get; }
        int QuestionarieID { get; set; }
        bool PageIsPostBack { get; }
        string CandidateName { set; }
        int VacantID { get; set; }
        void SetDisable();
   
        /// <summary>
        /// Questions arrive untyped and sections as a DataTable.
        /// </summary>
        void QuestionsAnswersWonderlic(object questionsData, DataTable sections);

        bool ShowUnlockButton { set; get; }

        int Calculated_Times { set; get; }

        bool Has_Comp { get; }

    }
}
