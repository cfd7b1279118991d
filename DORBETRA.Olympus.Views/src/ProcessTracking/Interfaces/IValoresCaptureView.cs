/*
 * Declares the contract for a two-section test-capture page. The handler sets identifiers for both
 * sections, the layout values and the section text, and it binds questions and answers through
 * QuestionsAnswersBind. The page raises SaveValoresCapture and UnlockExam.
 */
using System;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using System.Data;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IValoresCaptureView : IBaseView
    {
        event ValoresCaptureSaveHandler SaveValoresCapture;
        event UnlockExamHandler UnlockExam;

        int TestID { set; get; }
        bool PageIsPostBack { get; }
        int SectionID { set; get; }
        /// <summary>
        /// The second section keeps its own id, and FirstQuestionSection2 marks where its questions
        /// start in the shared numbering.
        /// </summary>
        int SectionID2 { set; get; }
        int RowsPerColumn { set; get; }
        int MaxAnswer { set; get; }
        int NumberOfQuestions { set; get; }
        bool ShowUnlockButton { set; }
        int Calculated_Times { set; get; }
        int PersonProcessID { set; get; }
        int AutoSaveMiutes { set; get; }
        int SectionPosition { set; get; }
        int FirstQuestionSection2 { set; get; }
        long ExamID { set; get; }
        int QuestionarieID { get; set; }
 
        string TestTitle { set; }
        string SectionTitle { set; }
        string CandidateName { set; }
        int VacantID { get; set; }
        bool Has_Comp { get; }

        string SectionShortInstructions { set; }
        string SectionLongInstructions { set; }

        void QuestionsAnswersBind(object questionsData, DataTable answersData);
        /// <summary>
        /// The Boolean chooses which of two answer sets to read for the position.
        /// </summary>
        string[] GetValueAnswer(string questionPos, Boolean isMore);

        void SetDisable();
    }
}
