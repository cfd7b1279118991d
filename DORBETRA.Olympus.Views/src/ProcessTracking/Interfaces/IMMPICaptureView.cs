/*
 * Declares the contract for a test-capture page. The page exposes identifiers, timing and layout
 * settings through properties, receives questions and answers through QuestionsAnswersMMPI, and
 * raises save, autosave and activation events for its handler. Identifier properties have both
 * accessors, so the handler can set them on load and read them back when an event fires.
 * Display-only values such as CandidateName and SectionShortInstructions are write-only.
 */
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using System.Data;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IMMPICaptureView : IBaseView
    {
        /// <summary>
        /// Explicit save, test activation and timed autosave each get a separate event, so a
        /// handler can treat them differently.
        /// </summary>
        event MMPICaptureSaveHandler MMPICaptureSaveHandler;

        event MMPIActivateTestHandler MMPIActivateTestHandler;

        event MMPICaptureAutoSaveHandler MMPICaptureAutoSaveHandler;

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

        int QuestionarieID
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

        string CandidateSex
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only, so the handler can tell a first load from a postback and avoid re-binding
        /// questions over the candidate's answers.
        /// </summary>
        bool PageIsPostBack
        {
            get;
        }

        bool ShowUnlockButton { set; }

        /// <summary>
        /// Has both accessors, so a handler can write an elapsed-time figure and read it back on
        /// the next request.
        /// </summary>
        int Calculated_Times { set; get; }

        /// <summary>
        /// Interval used together with the autosave event above; its unit is taken from the member
        /// name only.
        /// </summary>
        int AutoSaveMiutes
        {
            get;
            set;
        }

        /// <summary>
        /// RowsPerColumn, MaxAnswer and NumberOfQuestions together describe the question grid
        /// layout the page renders.
        /// </summary>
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

        string SaveTime { set; get; }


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

        int VacantID { get; set; }

        /// <summary>
        /// Questions arrive as an untyped object, so the implementation must cast to whatever the
        /// handler actually passes; answers arrive as a DataTable.
        /// </summary>
        void QuestionsAnswersMMPI(object questionsData, DataTable aswersData);

        void SetDisable();

        void DisableAll();

        void SetEnabled();

        void ShowTime(string value);

        void ShowMessage();

        /// <summary>
        /// Returns an array rather than one value, so a single field can carry several selected
        /// answers.
        /// </summary>
        string[] GetValueAnswer(string fieldName);
    }
}
