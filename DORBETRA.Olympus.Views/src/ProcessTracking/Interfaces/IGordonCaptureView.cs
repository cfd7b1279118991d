/*
 * Capture-page contract for a test with two sections. It carries a second section id, position,
 * title and short instructions, and binds each section through QuestionsAnswersBind and
 * QuestionsAnswersBind2 with question data and a DataTable of answers. Answers are read back by
 * question position, and SaveGordonCapture and UnlockExam are raised for a subscriber.
 */
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IGordonCaptureView : IBaseView
    {
        int TestID      { get; set; }
        int SectionID   { get; set; }
        int SectionID2  { get; set; }
        int PersonProcessID { get; set; }
        bool ShowUnlockButton { set; }
        int Calculated_Times { get; set; }
        long ExamID      { get; set; }
        int QuestionarieID { get; set; }
        string CandidateName { set; }
        int VacantID { get; set; }

        void QuestionsAnswersBind(object questionsData, System.Data.DataTable answersData);
        void QuestionsAnswersBind2(object questionsData, System.Data.DataTable answersData);

        void SetDisable();

        event GordonCaptureSaveHandler SaveGordonCapture;

        bool PageIsPostBack { get; }

        int RowsPerColumn   { get; set; }
        int MaxAnswer       { get; set; }

        int NumberOfQuestions { get; set; }

        int AutoSaveMiutes { get; set; }
        int SectionPosition { get; set; }
        int SectionPosition2 { get; set; }
        /// <summary>
        /// FirstQuestionSection2 is a plain int; the interface does not tie it to NumberOfQuestions
        /// or check its range.
        /// </summary>
        int FirstQuestionSection2 { get; set; }

        string TestTitle { set; }
        string SectionTitle { set; }
        string SectionTitle2 { set; }
        string SectionShortInstructions { set; }
        string SectionShortInstructions2 { set; }
        string SectionLongInstructions { set;}

        string[] GetValueAnswer(string questionPos, bool isMore);

        event UnlockExamHandler UnlockExam;
    }
}
