/*
 * Capture-page contract where callers set identifiers, layout counts and section texts, bind
 * questions and answers through a single QuestionsAnswersBind call, and read answers back by
 * question position and an int posicion. SaveLifoCapture and UnlockExam are raised for a
 * subscriber to handle.
 */
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface ILifoCaptureView : IBaseView
    {
        int TestID      { get; set; }
        int SectionID   { get; set; }
        int SectionID2  { get; set; }
        bool ShowUnlockButton { set; }
        int Calculated_Times { get; set; }
        int PersonProcessID { get; set; }
        long ExamID      { get; set; }
        int QuestionarieID { get; set; }
        string CandidateName { set; }

        void QuestionsAnswersBind(object questionsData, System.Data.DataTable answersData);

        void SetDisable();

        event LifoCaptureSaveHandler SaveLifoCapture;
        event UnlockExamHandler UnlockExam;

        bool PageIsPostBack { get; }

        int RowsPerColumn   { get; set; }
        int MaxAnswer       { get; set; }

        int NumberOfQuestions { get; set; }

        int AutoSaveMiutes { get; set; }
        int SectionPosition { get; set; }
        int FirstQuestionSection2 { get; set; }

        string TestTitle { set; }
        string SectionTitle { set; }
        int VacantID { get; set; }

        bool Has_Comp { get; }

        string SectionShortInstructions { set; }
        string SectionLongInstructions { set;}

        /// <summary>
        /// Unlike the other capture views, the second argument is an int instead of a bool flag;
        /// its meaning is set by the implementer.
        /// </summary>
        string[] GetValueAnswer(string questionPos, int posicion);
    }
}
