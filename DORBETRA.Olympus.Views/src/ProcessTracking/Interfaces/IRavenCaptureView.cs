/*
 * Declares the page-level contract for a sectioned test. Identifiers travel as get/set properties.
 * Questions, sections and a time string arrive together through QuestionsAnswersRaven. UnlockExam
 * is raised when the page asks for the exam to be unlocked.
 */
using System;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using System.Data;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IRavenCaptureView : IBaseView
    {
        event UnlockExamHandler UnlockExam;
        string TestTitle { set; }
        int AutoSaveMiutes {set;get;}
        int TestID { set; get; }
        int PersonProcessID { set; get; }
   
        /// <summary>
        /// Receives the questions, the section table and a time value in one call, so the page can
        /// render sections and timing together.
        /// </summary>
        void QuestionsAnswersRaven(object questionsData, DataTable sections, String time);
        void SetDisable();
        /// <summary>
        /// Unlike in some other capture views, this flag has a getter too, so the handler can read
        /// whether the unlock button is shown.
        /// </summary>
        bool ShowUnlockButton { set; get; }
        int Calculated_Times { set; get; }
        long ExamID { set; get; }
        int QuestionarieID { get; set; }
        bool PageIsPostBack { get; }
        string CandidateName { set; }
        int VacantID { get; set; }

    }
}
