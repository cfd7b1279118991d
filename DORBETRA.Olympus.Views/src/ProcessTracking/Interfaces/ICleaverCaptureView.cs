/*
 * Capture-page contract where callers set identifiers, layout counts, an AutoSaveMiutes value and
 * section texts. They bind questions with a DataTable of answers through QuestionsAnswersBind and
 * read each answer back by question position. Most display texts are write-only.
 * SaveCleaverCapture and UnlockExam are raised for a subscriber to handle.
 */
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface ICleaverCaptureView : IBaseView
    {
        int TestID      { get; set; }
        int SectionID   { get; set; }
        long ExamID      { get; set; }
        int QuestionarieID { get; set; }

        string CandidateName { set; }
        int PersonProcessID { get; set; }

        bool PageIsPostBack { get; }

        bool ShowUnlockButton   { set; }

        int Calculated_Times { get; set; }
        int VacantID { get; set; }

        int RowsPerColumn   { get; set; }
        int MaxAnswer       { get; set; }

        int NumberOfQuestions { get; set; }

        int AutoSaveMiutes { get; set; }
        int SectionPosition { get; set; }

        string TestTitle { set; }
        string SectionTitle { set; }
        string SectionShortInstructions { set; }
        string SectionLongInstructions { set;}
        bool Has_Comp { get; }

        /// <summary>
        /// The question is addressed by position, passed as a string. The implementer decides how
        /// isMore affects the returned array.
        /// </summary>
        string[] GetValueAnswer(string questionPos, bool isMore);

        void SetDisable();

        void QuestionsAnswersBind(object questionsData, System.Data.DataTable answersData);

        event CleaverCaptureSaveHandler SaveCleaverCapture;
        event UnlockExamHandler UnlockExam;
    }
}
