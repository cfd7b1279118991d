/*
 * Presenter for a screen that captures a candidate's answers to a questionnaire exam. On first
 * load, BindWonderlicCapture gathers the candidate, vacancy and exam data. It decides whether the
 * form is disabled and whether the unlock button shows, then binds the questions, sections, test
 * title and autosave interval. Saving runs a results calculation and then updates the exam status.
 * The unlock event unlocks the exam by its ID, and Clean_Test clears an exam for the current
 * process.
 */
using System;
using System.Data;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class WONCapturePresenter : BasePresenter
    {
        private IWonderlicCaptureView objWonderlicCaptureView;
        private ModelPsychometric objModel;

        public WONCapturePresenter(IWonderlicCaptureView view)
            : base(view)
        {
            //Executes the initialize process
            objWonderlicCaptureView = view;
            objModel = new ModelPsychometric();

            // Saving and unlocking are driven only by these view events; the handlers read their
            // IDs from the view.
            objWonderlicCaptureView.SaveWonderlicCapture += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.WonderlicCaptureSaveHandler(this.SaveQuestionsAnswersWonderlic);
            objWonderlicCaptureView.UnlockExam += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.UnlockExamHandler(this.UnlockWONExam);
        }

        public void InitializeView()
        {
            if (!objWonderlicCaptureView.PageIsPostBack)
            {
                BindWonderlicCapture();
            }
        }

        public void BindWonderlicCapture()
        {

            DataTable dtPersonalInformation = objModel.GetPersonalInformationByPersonID(objWonderlicCaptureView.PersonProcessID, objWonderlicCaptureView.CurrentCompanyConfiguration.CompanyID);
            DataTable dtExam = objModel.GetExam(objWonderlicCaptureView.ExamID, objWonderlicCaptureView.PersonProcessID);

            if (dtPersonalInformation.Rows.Count > 0)
                objWonderlicCaptureView.CandidateName = dtPersonalInformation.Rows[0]["primer_nombre"].ToString() + ' ' +
                                                        dtPersonalInformation.Rows[0]["segundo_nombre"].ToString() + ' ' +
                                                        dtPersonalInformation.Rows[0]["apellido_paterno"].ToString() + ' ' +
                                                        dtPersonalInformation.Rows[0]["apellido_materno"].ToString();

            // VacantID is stored first because the vacancy lookup on the next line reads it back
            // from the view.
            objWonderlicCaptureView.VacantID = objModel.GetVacancyIdByProcess(objWonderlicCaptureView.PersonProcessID);
            DataTable dtVacancy = objModel.GetVacancy(objWonderlicCaptureView.VacantID, objWonderlicCaptureView.CurrentIdentity.Id_Persona);


            if (dtExam.Rows.Count > 0)
            {
                // int.Parse throws if the edit counter is null or not numeric.
                objWonderlicCaptureView.Calculated_Times = int.Parse(dtExam.Rows[0]["contador_ediciones"].ToString());

                // The exam is locked when it was retaken, when the vacancy's status is not 1, or
                // when the candidate's process is inactive. A missing vacancy or
                // personal-information row does not lock it.
                bool blnLocked = dtExam.Rows[0]["retomado"].ToString().Equals("1") ||
                    (dtVacancy.Rows.Count > 0 && int.Parse(dtVacancy.Rows[0]["id_estatus"].ToString()) != 1) ||
                    (dtPersonalInformation.Rows.Count > 0 && !Convert.ToBoolean(dtPersonalInformation.Rows[0]["proceso_activo"]));
                if (blnLocked)
                {
                    objWonderlicCaptureView.SetDisable();
                    objWonderlicCaptureView.ShowUnlockButton = false;
                }

                // An interactive exam is always disabled. The unlock button shows only when the
                // exam is interactive, not completed and not locked. A locked, incomplete exam
                // keeps the false value set above. A non-interactive or null flag hides it.
                if (dtExam.Rows[0]["interactive"] != DBNull.Value)
                {
                    if ((bool)dtExam.Rows[0]["interactive"])
                    {
                        objWonderlicCaptureView.SetDisable();
                        if ((bool)dtExam.Rows[0]["completada"])
                            objWonderlicCaptureView.ShowUnlockButton = false;
                        else if (!blnLocked)
                            objWonderlicCaptureView.ShowUnlockButton = true;
                    }
                    else
                        objWonderlicCaptureView.ShowUnlockButton = false;
                }
                else
                    objWonderlicCaptureView.ShowUnlockButton = false;

                // The questionnaire ID must be set before the question, section and questionnaire
                // lookups below, which read it from the view.
                objWonderlicCaptureView.QuestionarieID = (int)dtExam.Rows[0]["id_cuestionario"];

                DataTable dtQuestions = objModel.GetQuestionsByQuestionarieID(LanguageID, objWonderlicCaptureView.QuestionarieID);
                DataTable dtSections = objModel.GetSectionsListByQuestionarieID(LanguageID, objWonderlicCaptureView.QuestionarieID);

                objWonderlicCaptureView.QuestionsAnswersWonderlic(dtQuestions,dtSections);

                DataTable dtQuestionary = objModel.GetQuestionary(objWonderlicCaptureView.QuestionarieID);
                if (dtQuestionary.Rows.Count > 0)
                {
                    objWonderlicCaptureView.TestID = (int)dtQuestionary.Rows[0]["id_prueba"];

                    DataTable dtTest = objModel.GetTest(objWonderlicCaptureView.LanguageID, objWonderlicCaptureView.TestID, false);
                    if (dtTest.Rows.Count > 0)
                    {
                        objWonderlicCaptureView.TestTitle = dtTest.Rows[0]["nombre_estudio"].ToString();
                        // The autosave interval is cast straight to int, so a null value in that
                        // column would throw.
                        objWonderlicCaptureView.AutoSaveMiutes = (int)dtTest.Rows[0]["tiempo_autoguardado"];
                    }
                }
            }

        }
        
        private void SaveQuestionsAnswersWonderlic()
        {
            //This line is for forcing the score of p15 in interactive exams
            InteractiveBusinessComponent objInteractiveBusinessComponent = new InteractiveBusinessComponent();
            // The results calculation runs before the status update, which passes false together
            // with the view's Has_Comp value.
            objInteractiveBusinessComponent.CalculateP15Results(objWonderlicCaptureView.ExamID, objWonderlicCaptureView.PersonProcessID);
            objModel.UpdateExamStatus(objWonderlicCaptureView.ExamID, false, objWonderlicCaptureView.PersonProcessID, objWonderlicCaptureView.Has_Comp);
        }

        /// <summary>
        /// Takes the exam-person ID from the caller but the process ID from the view.
        /// </summary>
        public void Clean_Test(long id_examen_persona)
        {
            objModel.CleanTest(id_examen_persona, objWonderlicCaptureView.PersonProcessID);
        }

        private void UnlockWONExam()
        {
            // Only the exam ID is passed to the model here.
            objModel.UnlockExam(objWonderlicCaptureView.ExamID);
        }
    }
}
