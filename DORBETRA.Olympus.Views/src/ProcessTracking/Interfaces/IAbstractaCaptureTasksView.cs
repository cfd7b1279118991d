/*
 * Declares the contract for a view of one section of an Abstracta capture. Write-only members set
 * the section title and instructions, and read-write members hold the section position, id,
 * question count and booklet. Read-only members give the language, the exam and the postback
 * state. Answer helpers return selected answers as string arrays, a value for a letter, a square
 * grid and an answer count. SaveAnswers takes and returns nothing, and UnlockSection lets the
 * section raise an unlock request.
 */
#region Using directives

using System;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
#endregion
namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IAbstractaCaptureTasksView
    {
        #region (Methods)

        string SectionTitle
        {
            set;
        }

        string SectionShortInstructions
        {
            set;
        }

        string SectionLongInstructions
        {
            set;
        }

        void QuestionsAnswersAbstracta(Object data);

        int NumberOfQuestions
        {
            get;
            set;
        }

        int SectionPosition
        {
            get;
            set;
        }

        bool PageIsPostBack
        {
            get;
        }

        int LanguageID
        {
            get;
        }

        long ExamID
        {
            get;
        }

        int SectionID
        {
            get;
            set;
        }
         
        string Cuadernillo
        {
            get;
            set;
        }

        string[] GetValueAnswer(string questionPos);
        /// <summary>
        /// GetValueAnswerB has the same signature as GetValueAnswer, so callers pick between them
        /// by name, not by overload.
        /// </summary>
        string[] GetValueAnswerB(string questionPos);
        
        /// <summary>
        /// This overload adds an answer position and an answer count to the question position, so
        /// it can return values for a given answer within a question.
        /// </summary>
        string[] GetValueAnswer(string questionPos, string answerPos, int nanswers);
        
        int GetRespValueAnswer(string letter);
        
        /// <summary>
        /// GetSquareValues returns a jagged array, so each row may have a different length.
        /// </summary>
        string[][] GetSquareValues();
		
		void SaveAnswers();

        int CountAnswers();

        bool ShowUnlockSectionButton
        {
            set;
        }
        #endregion

        #region (Events)

        event UnlockSectionHandler UnlockSection;
        
        #endregion
    }
}
