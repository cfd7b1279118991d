/*
 * Declares eight view contracts for exam pages, one per answer layout, each extending
 * InteractiveBaseView. In every contract the presenter writes display text through write-only
 * properties and sets session figures such as question count, maximum answers and rows per column
 * through read-write properties. It then hands question and answer rows to QuestionsAnswersBind
 * and reads the candidate's choices back through GetValueAnswer, or GetValue in the last contract.
 * Because the display text members have no getter, a presenter cannot read them back from the view
 * and has to keep its own copy. Two contracts also expose a SaveAnswers event of type
 * SaveAnswersHandler for handlers to attach to.
 */
using System;
using System.Data;
using DORBETRA.Olympus.Views.Interactive.Delegates;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    /// <summary>
    /// Unlike most of the exam contracts here, this one carries AutoSaveMiutes and
    /// TimeManagementMiutes as well as SectionTimeMinutes, so an implementation holds three
    /// separate timing values.
    /// </summary>
    public interface IExamLetterSelection : InteractiveBaseView
    {
        string CandidateName { set; }
        string TestNofX { set; }
        string PageTitle { set; }
        string TestShortInstructions { set; }
        /// <summary>
        /// TimeToWork is a string rather than a number, and unlike the text members above it is
        /// also readable, so a presenter can read back what was shown.
        /// </summary>
        String TimeToWork { get; set; }        

        //Session information to control the exam time
        int AutoSaveMiutes { get; set; }
        decimal TimeManagementMiutes { get; set; }
        int MaxAnswers { get; set; }
        int NumberOfQuestions { get; set; }
        decimal SectionTimeMinutes { get; set; }
        int RowsPerColumn { get; set; }
        /// <summary>
        /// TimeAnsweredSpent is get-only here, so the presenter can read this figure from the view
        /// but not set it; IExamPicturesPageView and IExamSeriesView make it settable.
        /// </summary>
        int TimeAnsweredSpent { get; }

        /// <summary>
        /// Has_Comp is read-only, so its value comes from the view's own state and cannot be pushed
        /// in by the presenter.
        /// </summary>
        bool Has_Comp { get; }
        /// <summary>
        /// Questions and their answer options arrive as two separate DataTable arguments, which
        /// leaves any matching of answers to questions to the implementation.
        /// </summary>
        void QuestionsAnswersBind(DataTable questionsData, DataTable questionsAnswers);
        /// <summary>
        /// The result is a string array rather than a single string, so one field can yield several
        /// answer values.
        /// </summary>
        string[] GetValueAnswer(string fieldName);        

    }

    /// <summary>
    /// Declares the same members as IExamLetterSelection except AutoSaveMiutes and
    /// TimeManagementMiutes.
    /// </summary>
    public interface IExamMultipleSelectionView : InteractiveBaseView
    {
        string CandidateName { set; }
        string TestNofX { set; }
        string PageTitle { set; }
        string TestShortInstructions { set; }
        String TimeToWork { get; set; }
        
        //Session information to control the exam time
        int MaxAnswers { get; set; }
        int NumberOfQuestions { get; set; }
        decimal SectionTimeMinutes { get; set; }
        int RowsPerColumn { get; set; }
        int TimeAnsweredSpent { get; }

        bool Has_Comp { get; }
        void QuestionsAnswersBind(DataTable questionsData, DataTable questionsAnswers);
        string[] GetValueAnswer(string fieldName);

    }


    /// <summary>
    /// Adds GetSquareValues and changes GetValueAnswer so that it locates answers by a question
    /// position, an answer position and a count instead of by a field name.
    /// </summary>
    public interface IExamNumericAndSquareView : InteractiveBaseView
    {
        string CandidateName { set; }
        string TestNofX { set; }
        string PageTitle { set; }
        string TestShortInstructions { set; }
        String TimeToWork { get; set; }        

        //Session information to control the exam time
        int MaxAnswers { get; set; }
        int NumberOfQuestions { get; set; }
        decimal SectionTimeMinutes { get; set; }
        int RowsPerColumn { get; set; }
        int TimeAnsweredSpent { get; }

        bool Has_Comp { get; }
        void QuestionsAnswersBind(DataTable questionsData, DataTable questionsAnswers);
        /// <summary>
        /// Both positions arrive as strings rather than ints, so an implementation that indexes
        /// controls by them has to parse them first.
        /// </summary>
        string[] GetValueAnswer(string questionPos, string answerPos, int nanswers);

        /// <summary>
        /// The jagged result lets each inner array have its own length, so a caller should check
        /// each row's Length instead of assuming a rectangular grid.
        /// </summary>
        string[][] GetSquareValues();
    }


    /// <summary>
    /// Declares exactly the same member set as IExamMultipleSelectionView.
    /// </summary>
    public interface IExamNumericView : InteractiveBaseView
    {
        string CandidateName { set; }
        string TestNofX { set; }
        string PageTitle { set; }
        string TestShortInstructions { set; }
        String TimeToWork { get; set; }
        
        //Session information to control the exam time
        int MaxAnswers { get; set; }
        int NumberOfQuestions { get; set; }
        decimal SectionTimeMinutes { get; set; }
        int RowsPerColumn { get; set; }
        int TimeAnsweredSpent { get; }

        bool Has_Comp { get; }
        void QuestionsAnswersBind(DataTable questionsData, DataTable questionsAnswers);
        string[] GetValueAnswer(string fieldName);        
    }


    /// <summary>
    /// Makes TimeAnsweredSpent settable and adds InitialQuestion, RegisteredTimeExam, HasFinished
    /// and AutoSaveMinutes, so the presenter can write timing and progress state into the view as
    /// well as read it.
    /// </summary>
    public interface IExamPicturesPageView : InteractiveBaseView
    {
        string CandidateName { set; }
        string TestNofX { set; }
        string PageTitle { set; }
        string TestShortInstructions { set; }
        String TimeToWork { get; set; }

        /// <summary>
        /// ValidTopAnswerNumber is a read-write string, so any numeric comparison has to parse it
        /// on the caller's side.
        /// </summary>
        String ValidTopAnswerNumber { get; set; }

        //Session information to control the exam time
        int MaxAnswers { get; set; }
        int NumberOfQuestions { get; set; }
        int RowsPerColumn { get; set; }
        int InitialQuestion { get; set; }
        int AutoSaveMinutes { get; set; }
        int TimeAnsweredSpent { get; set; }
        int RegisteredTimeExam { get; set; }
        decimal SectionTimeMinutes { get; set; }

        //Pictures
        System.Collections.Generic.List<byte[]> Pictures { set; }

        bool HasFinished { get; set; }
        bool Has_Comp { get; }
        void QuestionsAnswersBind(DataTable questionsData, DataTable questionsAnswers);
        /// <summary>
        /// Here GetValueAnswer is keyed by a question ID rather than by a field name.
        /// </summary>
        string[] GetValueAnswer(string questionID);        

        //Events
        event SaveAnswersHandler SaveAnswers;
    }


    /// <summary>
    /// GetValueAnswer takes a question position and an answer position as two strings, without the
    /// count argument that IExamNumericAndSquareView uses.
    /// </summary>
    public interface IExamSeriesAndImageView : InteractiveBaseView
    {
        string CandidateName { set; }
        string TestNofX { set; }
        string PageTitle { set; }
        string TestShortInstructions { set; }
        String TimeToWork { get; set; }
        
        //Session information to control the exam time
        int MaxAnswers { get; set; }
        int NumberOfQuestions { get; set; }
        decimal SectionTimeMinutes { get; set; }
        int RowsPerColumn { get; set; }
        int TimeAnsweredSpent { get; }

        bool Has_Comp { get; }
        void QuestionsAnswersBind(DataTable questionsData, DataTable questionsAnswers);
        string[] GetValueAnswer(string questionPos, string answerPos);        
    }


    public interface IExamSeriesView : InteractiveBaseView
    {
        string CandidateName { set; }
        string TestNofX { set; }
        string PageTitle { set; }
        string TestShortInstructions { set; }
        String TimeToWork { get; set; }

        //Session information to control the exam time
        int MaxAnswers { get; set; }
        int NumberOfQuestions { get; set; }
        int RowsPerColumn { get; set; }
        int AutoSaveMinutes { get; set; }
        int TimeAnsweredSpent { get; set; }
        int RegisteredTimeExam { get; set; }
        decimal SectionTimeMinutes { get; set; }        
        bool HasFinished { get; set; }
        bool Has_Comp { get; }

        /// <summary>
        /// All three arguments share the DataTable type, so passing questions, series and answers
        /// in the wrong order still compiles and only shows up at run time.
        /// </summary>
        void QuestionsAnswersBind(DataTable questionsData, DataTable questionsSeriesData, DataTable questionsAnswers);
        string[] GetValueAnswer(string questionID);
        //Events
        event SaveAnswersHandler SaveAnswers;
    }


    /// <summary>
    /// This contract has no TimeToWork, SectionTimeMinutes or TimeAnsweredSpent; its timing members
    /// are AutoSaveMiutes and TimeManagementMiutes.
    /// </summary>
    public interface IExamValoresAnswerView : InteractiveBaseView
    {
        string CandidateName { set; }
        string TestNofX { set; }
        string PageTitle { set; }
        string TestShortInstructions { set; }        

        //Session information to control the exam time
        int MaxAnswers { get; set; }
        int NumberOfQuestions { get; set; }
        int AutoSaveMiutes { get; set; }
        decimal TimeManagementMiutes { get; set; }
        int RowsPerColumn { get; set; }

        bool HasFinished { get; set; }
        bool Has_Comp { get; }

        /// <summary>
        /// A third DataTable, incompleteExamAnswers, follows the questions and answers; because all
        /// three share one type, swapping them compiles without complaint.
        /// </summary>
        void QuestionsAnswersBind(DataTable questionsData, DataTable questionsAnswers, DataTable incompleteExamAnswers);
        /// <summary>
        /// GetValue takes the place of GetValueAnswer here and adds a bool more flag, whose effect
        /// is left to the implementation.
        /// </summary>
        string[] GetValue(string fieldName, bool more);
        /// <summary>
        /// QuestionList is readable and writable, so a presenter can store a question table on the
        /// view and read it back later.
        /// </summary>
        DataTable QuestionList
        {
            get;
            set;
        }
        void AlreadyFinished(string message);
    }
}
