/*
 * Declares the contract for another test-capture page, with the same shape as the other capture
 * views. Identifiers and layout settings travel as get/set properties. The question set is
 * supplied through QuestionsAnswers. Save and activation are raised as events for the handler.
 */
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using System.Data;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IPPVCaptureView : IBaseView
    {
        event CaptureSaveHandler CaptureSaveHandler;

        /// <summary>
        /// Activation reuses the general SaveHandler delegate type rather than a dedicated one.
        /// </summary>
        event SaveHandler ActivateTestHandler;

        int TestID
        {
            get;
            set;
        }

        int SectionID
        {
            get;
            set;
        }


        int ExamID
        {
            get;
            set;
        }

        int QuestionnarieID
        {
            get;
            set;
        }


        int PersonProcessID
        {
            get;
            set;
        }

        string CandidateName
        {
            set;
        }

        /// <summary>
        /// Read-only postback flag lets the handler skip reloading questions on postbacks.
        /// </summary>
        bool PageIsPostBack
        {
            get;
        }

        bool ShowUnlockButton { set; }

        int Calculated_Times { set; get; }

        int VacantID { get; set; }

        int AutoSaveMinutes
        {
            get;
            set;
        }

        int RowsPerColumn
        {
            get;
            set;
        }


        int MaxAnswer
        {
            get;
            set;
        }

        int NumberOfQuestions
        {
            get;
            set;
        }

        string TestTitle
        {
            get;
            set;
        }

        string SectionTitle
        {
            get;
            set;
        }

        string SectionShortInstructions
        {
            set;
        }

        string SectionLongInstructiones
        {
            get;
            set;
        }

        /// <summary>
        /// The questions parameter is untyped, so the view must know the concrete type the handler
        /// supplies.
        /// </summary>
        void QuestionsAnswers(object questionsData, DataTable answersData);

        void SetDisable();

        void DisableAll();

        void SetEnabled();

        void ShowMessage();

        /// <summary>
        /// Returns every value captured for the named field.
        /// </summary>
        string[] GetValueAnswer(string fieldName);
    }
}
