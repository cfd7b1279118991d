/*
 * Drives the Barsit answer-capture screen. It follows the same load, lock and unlock rules as the
 * other capture presenters. On the first request it binds the candidate name, the exam state, the
 * questions and sections, the test title and the autosave interval. Unlike those first-request
 * steps, license information for the company is bound on every request. Saving calculates P11
 * results before it updates the exam status. Unlocking only unlocks the exam and does not clear
 * captured answers.
 */
using System;
using System.Data;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class BarsitCapturePresenter : BasePresenter
    {
        #region MEMBER VARIABLES

        private IBarsitCaptureView objBarsitCaptureView;
        private ModelPsychometric objBusinessComponent;

        #endregion

        #region METHODS
        public BarsitCapturePresenter(IBarsitCaptureView view)
            : base(view)
        {

            objBarsitCaptureView = view;

            objBarsitCaptureView.SaveBarsitCapture += new Olympus.Views.ProcessTracking.Delegates.BarsitCaptureSaveHandler(SaveQuestionsAnswersBarsit);
            objBarsitCaptureView.UnlockExam += new Olympus.Views.ProcessTracking.Delegates.UnlockExamHandler(UnlockTMNExam);
            //BLL Instance
            objBusinessComponent = new ModelPsychometric();
            
        }
        public void InitializeView()
        {
            if (!objBarsitCaptureView.PageIsPostBack)
                BindBarsitCapture();
            
            // This runs on postbacks too, outside the first-request check.
            GetContractInformation();

        }

        public void BindBarsitCapture()
        {            
            // This local variable hides the field of the same name. Every query in this method
            // therefore uses this new ModelPsychometric instance.
            ModelPsychometric objBusinessComponent = new ModelPsychometric();

            DataTable dtInfo = objBusinessComponent.GetPersonalInformationByPersonID(objBarsitCaptureView.PersonProcessID, objBarsitCaptureView.CurrentCompanyConfiguration.CompanyID);
            
            DataTable dt;

            DataTable dtExam = objBusinessComponent.GetExam(objBarsitCaptureView.ExamID, objBarsitCaptureView.PersonProcessID);
            
            if (dtInfo.Rows.Count > 0)
            {
                objBarsitCaptureView.CandidateName = dtInfo.Rows[0]["primer_nombre"].ToString() + ' ' + dtInfo.Rows[0]["segundo_nombre"].ToString() + ' ' + dtInfo.Rows[0]["apellido_paterno"].ToString() + ' ' + dtInfo.Rows[0]["apellido_materno"].ToString();
            }
            
            // VacantID is written to the view first because GetVacancy reads it back from there.
            objBarsitCaptureView.VacantID = objBusinessComponent.GetVacancyIdByProcess(objBarsitCaptureView.PersonProcessID);

            dt = objBusinessComponent.GetVacancy(objBarsitCaptureView.VacantID, objBarsitCaptureView.CurrentIdentity.Id_Persona);

            if (dtExam.Rows.Count > 0)
            {
                
                objBarsitCaptureView.Calculated_Times = int.Parse(dtExam.Rows[0]["contador_ediciones"].ToString());

                // The exam is made read only when it was retaken, when the vacancy status is not
                // 1, or when the process is inactive. dt and dtInfo are checked only when they
                // have a row.
                bool blnLocked = dtExam.Rows[0]["retomado"].ToString().Equals("1") || (dt.Rows.Count > 0 && int.Parse(dt.Rows[0]["id_estatus"].ToString()) != 1) || (dtInfo.Rows.Count > 0 && !Convert.ToBoolean(dtInfo.Rows[0]["proceso_activo"].ToString()));
                // A locked exam gets a hidden unlock button. The branches below set it to true
                // only when blnLocked is false.
                if (blnLocked)
                {
                    objBarsitCaptureView.SetDisable();
                    objBarsitCaptureView.ShowUnlockButton = false;
                }                    
                // A null or false interactive flag hides the button. A true flag always disables
                // editing and shows the button only for an exam that is not completed and not
                // locked.
                if (DBNull.Value != dtExam.Rows[0]["interactive"])
                {                    
                    if ((bool)dtExam.Rows[0]["interactive"])
                    {
                        objBarsitCaptureView.SetDisable();
                        if ((bool)dtExam.Rows[0]["completada"])
                            objBarsitCaptureView.ShowUnlockButton = false;
                        else if (!blnLocked)
                            objBarsitCaptureView.ShowUnlockButton = true;
                    }
                    else
                        objBarsitCaptureView.ShowUnlockButton = false;
                }
                else
                    objBarsitCaptureView.ShowUnlockButton = false;

                objBarsitCaptureView.QuestionarieID = (int)dtExam.Rows[0]["id_cuestionario"];

                // The section id is read from the exam row by column position 9, not by name, and
                // must cast to int. The last argument is fixed at 1.
                DataTable dtQuestions = objBusinessComponent.GetBarsitQuestionsBySeccionID(LanguageID, (int)dtExam.Rows[0][9], 1);

                // Unlike the question query, this section query is not filtered by protocol.
                DataTable sectionList = objBusinessComponent.GetSectionsListByQuestionarieID(LanguageID, objBarsitCaptureView.QuestionarieID);

                objBarsitCaptureView.QuestionsAnswersBarsit(dtQuestions, sectionList);

                DataTable dtQuestionary = objBusinessComponent.GetQuestionary(objBarsitCaptureView.QuestionarieID);

                if (dtQuestionary.Rows.Count > 0)
                {
                    objBarsitCaptureView.TestID = (int)dtQuestionary.Rows[0]["id_prueba"];

                    // This screen passes false as the third GetTest argument.
                    DataTable dtTest = objBusinessComponent.GetTest(objBarsitCaptureView.LanguageID, objBarsitCaptureView.TestID, false);

                    if (dtTest.Rows.Count > 0)
                    {
                        objBarsitCaptureView.TestTitle = dtTest.Rows[0]["nombre_estudio"].ToString();
                        objBarsitCaptureView.AutoSaveMiutes = (int)dtTest.Rows[0]["tiempo_autoguardado"];                        
                    }
                }

            }
        }

        /// <summary>
        /// The P11 results are calculated before the exam status is updated with false, using the
        /// view's current ExamID and PersonProcessID.
        /// </summary>
        private void SaveQuestionsAnswersBarsit()
        {
            Olympus.Model.BusinessLogic.InteractiveBusinessComponent bllIC = new Olympus.Model.BusinessLogic.InteractiveBusinessComponent();

            bllIC.CalculateP11Results(objBarsitCaptureView.ExamID, objBarsitCaptureView.PersonProcessID);

            objBusinessComponent.UpdateExamStatus(objBarsitCaptureView.ExamID, false, objBarsitCaptureView.PersonProcessID, objBarsitCaptureView.ShowCompetences);

        }
        /// <summary>
        /// A fresh ModelPsychometric instance is used here instead of the field.
        /// </summary>
        public void Clean_Test()
        {            
            ModelPsychometric objBusinessComponent = new ModelPsychometric();
            objBusinessComponent.CleanTest(objBarsitCaptureView.ExamID, objBarsitCaptureView.PersonProcessID);
        }
        /// <summary>
        /// This only unlocks the exam. It does not call CleanTest, so captured answers are left in
        /// place.
        /// </summary>
        private void UnlockTMNExam()
        {
            ModelPsychometric objBuss = new ModelPsychometric();
            objBuss.UnlockExam(objBarsitCaptureView.ExamID); 
        }

        /// <summary>
        /// The license information is looked up by the current company id and handed straight to
        /// the view.
        /// </summary>
        public void GetContractInformation()
        {
            objBarsitCaptureView.EvaluationsBind(objBusinessComponent.GetLicenseInfo(objBarsitCaptureView.CurrentCompanyConfiguration.CompanyID));
        }

        #endregion
    }
}
