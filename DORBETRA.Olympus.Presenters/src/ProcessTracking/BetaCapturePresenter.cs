/*
 * Drives the Beta exam capture screen through the IBetaCaptureView it is given. The constructor
 * subscribes to the view's save and unlock events, so the view triggers saving and unlocking while
 * the page load calls InitializeView. BindBetaCapture reads the exam, candidate, vacancy,
 * questions, sections and test settings from a new ModelPsychometric and pushes them onto the
 * view, disabling it when the exam is locked. Saving calculates P5 results and then updates the
 * exam status, and unlocking runs CleanTest before UnlockExam.
 */
using System;
using System.Data;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class BetaCapturePresenter : BasePresenter
    {
        #region Variables

        /// <summary>
        /// Interface of Beta Capture
        /// </summary>
        private IBetaCaptureView objBetaCaptureView;

        #endregion

        #region Functions

        /// <summary>
        /// Create a instance of IBetaCaptureView
        /// </summary>
        /// <param name="view">IBetaCaptureView</param>
        public BetaCapturePresenter(IBetaCaptureView view) : base(view)
        {
            objBetaCaptureView = view;
            // The view raises these events, and each handler reads its exam and person process IDs
            // back from the view when it runs.
            objBetaCaptureView.SaveBetaCapture += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.BetaCaptureSaveHandler(SaveQuestionsAnswersBeta);
            objBetaCaptureView.UnlockExam += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.UnlockExamHandler(UnlockBTAExam);
        }

        /// <summary>
        /// Initial Form Load process
        /// </summary>
        public void InitializeView()
        {
            // Binding runs only when the view reports it is not a postback, so later requests do
            // no database reads here.
            if (!objBetaCaptureView.PageIsPostBack)
            {
                BindBetaCapture();
            }
        }

        /// <summary>
        /// Bind Grig with all questions
        /// </summary>
        public void BindBetaCapture()
        {            
            ModelPsychometric model = new ModelPsychometric();
            DataTable dtExam = model.GetExam(objBetaCaptureView.ExamID, objBetaCaptureView.PersonProcessID);
            DataTable dt_Person = model.GetPersonalInformationByPersonID(objBetaCaptureView.PersonProcessID, objBetaCaptureView.CurrentCompanyConfiguration.CompanyID);
            // VacantID is stored on the view first because the next line reads it back to fetch
            // the vacancy.
            objBetaCaptureView.VacantID = model.GetVacancyIdByProcess(objBetaCaptureView.PersonProcessID);
            DataTable dt_Vacants = model.GetVacancy(objBetaCaptureView.VacantID, objBetaCaptureView.CurrentIdentity.Id_Persona);
            // The four name columns are joined with single spaces, so an empty second name gives a
            // double space, e.g. "Ana", "", "Lopez", "Ruiz" becomes "Ana  Lopez Ruiz".
            if (dt_Person.Rows.Count > 0)
                objBetaCaptureView.CandidateName = dt_Person.Rows[0]["primer_nombre"].ToString() + ' ' + dt_Person.Rows[0]["segundo_nombre"].ToString() + ' ' + dt_Person.Rows[0]["apellido_paterno"].ToString() + ' ' + dt_Person.Rows[0]["apellido_materno"].ToString();
            if (dtExam.Rows.Count > 0)
            {
                // The (int) cast unboxes the cell and throws if id_cuestionario is DBNull or not
                // an Int32.
                objBetaCaptureView.QuestionarieID = (int)dtExam.Rows[0]["id_cuestionario"];
                DataTable QuestionList = model.GetQuestionsByQuestionarieID(LanguageID, objBetaCaptureView.QuestionarieID);
                DataTable SectionsList = model.GetSectionsListByQuestionarieID(LanguageID, objBetaCaptureView.QuestionarieID);
                // The read-only test here differs from Cleaver. It locks on vacancy status 0, not
                // on status other than 1. The vacancy row and the person row are read only when
                // present.
                if (dtExam.Rows[0]["retomado"].ToString().Equals("1") || (dt_Vacants.Rows.Count > 0 && (Int32)dt_Vacants.Rows[0]["id_estatus"] == 0) || (dt_Person.Rows.Count > 0 && dt_Person.Rows[0]["proceso_activo"].ToString().ToUpper().Equals("FALSE")))
                {
                    // ShowUnlockButton is only ever set to false here, so an unlocked Beta exam
                    // keeps whatever value the view already has.
                    objBetaCaptureView.SetDisable();
                    objBetaCaptureView.ShowUnlockButton = false;
                }
                // Questions and sections are handed to the view even when it was disabled above.
                objBetaCaptureView.QuestionsAnswersBeta(QuestionList, SectionsList);

                // The questionnaire row supplies only the test ID, which is then used to read the
                // title and autosave interval.
                DataTable Questionary = model.GetQuestionary(objBetaCaptureView.QuestionarieID);
                if (Questionary.Rows.Count > 0)
                {
                    objBetaCaptureView.TestID = (int)Questionary.Rows[0]["id_prueba"];
                    DataTable Test = model.GetTest(objBetaCaptureView.LanguageID, objBetaCaptureView.TestID, false);
                    if (Test.Rows.Count > 0)
                    {
                        objBetaCaptureView.TestTitle = Test.Rows[0]["nombre_estudio"].ToString();
                        objBetaCaptureView.AutoSaveMiutes = (int)Test.Rows[0]["tiempo_autoguardado"];
                    }
                }
            }
        }

        /// <summary>
        /// Save Questions Answers in BTA
        /// </summary>
        private void SaveQuestionsAnswersBeta()
        {
            ModelPsychometric model = new ModelPsychometric();
            //Calculate processes               
            model.CalculateP5Results(objBetaCaptureView.ExamID, objBetaCaptureView.PersonProcessID);

            //Update process status          
            model.UpdateExamStatus(objBetaCaptureView.ExamID, false, objBetaCaptureView.PersonProcessID, objBetaCaptureView.ShowCompetences);
        }

        /// <summary>
        /// Clean Test
        /// </summary>
        public void Clean_Test()
        {
            ModelPsychometric model = new ModelPsychometric();
            // Public and not wired to any view event, so the view or page must call it directly.
            model.CleanTest(objBetaCaptureView.ExamID, objBetaCaptureView.PersonProcessID);
        }
        
        /// <summary>
        /// This function will unlock the Beta Exam for Retake
        /// </summary>
        private void UnlockBTAExam()
        {
            ModelPsychometric model = new ModelPsychometric();
            // CleanTest runs before UnlockExam for the same exam and person process, which is a
            // step the Cleaver unlock handler does not take.
            model.CleanTest(objBetaCaptureView.ExamID, objBetaCaptureView.PersonProcessID);
            model.UnlockExam(objBetaCaptureView.ExamID);
        }

        #endregion
    }
}
