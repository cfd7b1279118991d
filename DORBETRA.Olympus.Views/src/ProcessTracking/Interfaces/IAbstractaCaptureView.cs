/*
 * Declares the contract for an Abstracta test capture page built on IBaseView. It receives
 * questions together with a DataTable of sections. It exposes the test, protocol, person process,
 * exam, questionnaire and vacancy ids, plus the autosave minutes, the calculation count and the
 * unlock-button state. SetDisable and both events take no arguments, so handlers of the save and
 * unlock-exam events read what they need from these properties.
 */
#region Using directives

using System;
using System.Data;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
#endregion
namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IAbstractaCaptureView : IBaseView
    {
        #region (Methods)

            string TestTitle {set;}

            /// <summary>
            /// The questions arrive as an untyped object, while the sections are a DataTable, so
            /// caller and implementer must agree on the question data's type.
            /// </summary>
            void QuestionsAnswersAbstracta(Object questionsData, DataTable sections);

        #endregion

        #region (Properties)
            int AutoSaveMiutes
            {
                get;
                set;
            }

            int TestID
            {
                get;
                set;
            }

            int ProtocolID
            {
                get;
                set;
            }

            int PersonProcessID
            {
                get;
                set;
            }
        
            bool ShowUnlockButton
            {
                get;
                set;
            }

            int Calculated_Times
            {
                get;
                set;
            }

            /// <summary>
            /// ExamID here is a settable long, while the section tasks view only reads its own
            /// ExamID.
            /// </summary>
            long ExamID
            {
                get;
                set;
            }

            int QuestionarieID
            {
                get;
                set;
            }

            bool PageIsPostBack
            {
                get;
            }

            /// <summary>
            /// CandidateName is write-only, so the name can be shown but not read back through this
            /// interface.
            /// </summary>
            string CandidateName
            {
                set;
            }

            int VacantID
            {
                get;
                set;
            }
        #endregion

        #region (Methods)
            void SetDisable();
        #endregion

        #region (Events)

            event AbstractaCaptureSaveHandler SaveAbstractaCapture;
            event UnlockExamHandler UnlockExam;
        #endregion
    }
}
