/*
 * Loads a questionnaire capture screen and saves what the view captured. Loading fills the view
 * with candidate, test, section and exam data, decides whether editing is allowed, and hands the
 * questions and stored answers to the view. The constructor wires the view's save event to
 * SaveAnswers and its activate event to ActivateCaptureTest, so both run only when the view raises
 * them. Initialize must run first: LoadData writes the test, questionnaire and section ids into
 * the view, and later saves read them back from it.
 */
using System;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Elrerio.Model;
using System.Data;
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class PPVCapturePresenter : BasePresenter
    {
        #region Atributos Privados
        private IPPVCaptureView objView;
        /// <summary>
        /// A single model instance is created with the presenter and used by loading, saving,
        /// cleaning and activation.
        /// </summary>
        private ModelPsychometric objModel;
        #endregion
        #region Constructor
        public PPVCapturePresenter(IPPVCaptureView view, bool isPostBack)
        {
            objView = view;
            objModel = new ModelPsychometric();
            // The presenter never unsubscribes, so these handlers stay attached for as long as the
            // view keeps them.
            objView.CaptureSaveHandler += new CaptureSaveHandler(SaveAnswers);
            objView.ActivateTestHandler += new SaveHandler(ActivateCaptureTest);
        }
        #endregion

        #region Publicos

        #region Manejo de Datos
        public void Initialize()
        {
            LoadData();
        }

        public void CleanTest()
        {
            objModel.CleanTest(objView.ExamID, objView.PersonProcessID);
        }
        #endregion

        #endregion

        #region Privados
        #region Combos y Datos

        /// <summary>
        /// Order matters: the section ids must be set before the test and section lookups, and the
        /// exam's questionnaire id must be set before the questions are fetched.
        /// </summary>
        private void LoadData()
        {
            DataTable dtData = objModel.GetPersonalInformationByPersonID(objView.PersonProcessID,
                                                                               objView.CurrentCompanyConfiguration.CompanyID);

            objView.VacantID = objModel.GetVacancyIdByProcess(objView.PersonProcessID);
            DataTable dt = objModel.GetVacancy(objView.VacantID, objView.CurrentIdentity.Id_Persona);
            // The four name parts are joined with single spaces, so an empty part leaves a double
            // space; for example "A", "", "B", "C" gives "A  B C".
            if (dtData.Rows.Count > 0)
                objView.CandidateName = dtData.Rows[0]["primer_nombre"].ToString() + ' ' + dtData.Rows[0]["segundo_nombre"].ToString() + ' ' + dtData.Rows[0]["apellido_paterno"].ToString() + ' ' + dtData.Rows[0]["apellido_materno"].ToString();


            DataTable dtSections = objModel.GetTestQuestionarieSectionByExamID(objView.ExamID);
            // Only the first row is read, and neither this lookup nor the test lookup checks for
            // rows, so an exam with no section or test row throws here.
            objView.TestID = (int)dtSections.Rows[0]["id_prueba"];
            objView.QuestionnarieID = (int)dtSections.Rows[0]["id_cuestionario"];
            objView.SectionID = (int)dtSections.Rows[0]["id_seccion_cuestionario"];

            DataTable dtTest = objModel.GetTest(objView.LanguageID, objView.TestID, false);
            objView.AutoSaveMinutes = (int)dtTest.Rows[0]["tiempo_autoguardado"];

            DataTable dtSection = objModel.GetQuestionarieSection(objView.LanguageID, objView.SectionID, false);
            if (dtSection.Rows.Count > 0)
            {
                objView.SectionShortInstructions = dtSection.Rows[0]["instrucciones_captura_texto"].ToString();
                objView.RowsPerColumn = (int)dtSection.Rows[0]["columnas_por_renglon"];
            }

            DataTable dtExam = objModel.GetExam(objView.ExamID, objView.PersonProcessID);
            if (dtExam.Rows.Count > 0)
            {
                objView.Calculated_Times = int.Parse(dtExam.Rows[0]["contador_ediciones"].ToString());
                // locked gathers every reason to keep the form disabled, including the invalid
                // flag. blnLocked covers only retake, vacancy status and inactive process, and
                // only blnLocked decides whether the unlock button may appear.
                bool locked = false;
                // Editing is blocked when the exam was retaken, the vacancy status is not 1, or
                // the process is inactive; dt and dtData are checked only when they have a row.
                bool blnLocked = dtExam.Rows[0]["retomado"].ToString().Equals("1") || (dt.Rows.Count > 0 && int.Parse(dt.Rows[0]["id_estatus"].ToString()) != 1) || (dtData.Rows.Count > 0 && !Convert.ToBoolean(dtData.Rows[0]["proceso_activo"].ToString()));
                if (blnLocked)
                {
                    objView.SetDisable();
                    objView.ShowUnlockButton = false;
                    locked = true;
                }

                // A DBNull invalid flag counts as valid. A true flag disables everything and sets
                // locked, so the non-interactive branch below will not enable the form again.
                if (!DBNull.Value.Equals(dtExam.Rows[0]["invalido"]))
                {
                    if ((bool)dtExam.Rows[0]["invalido"]) { objView.DisableAll(); locked = true; }
                }
                // Interactive exams stay disabled and show the unlock button only while they are
                // incomplete and not blocked. Non-interactive exams are enabled unless already
                // locked, and a null flag only hides the button.
                if (!DBNull.Value.Equals(dtExam.Rows[0]["interactive"]))
                {
                    if ((bool)dtExam.Rows[0]["interactive"])
                    {
                        if ((bool)dtExam.Rows[0]["completada"]) objView.ShowUnlockButton = false;
                        else if (!blnLocked) objView.ShowUnlockButton = true;
                        objView.SetDisable();
                    }
                    else
                    {
                        if (!locked) objView.SetEnabled();
                        objView.ShowUnlockButton = false;
                    }
                }
                else objView.ShowUnlockButton = false;
            }
            // When an exam row is found, its questionnaire id overwrites the one taken from the
            // section.
            if (dtExam.Rows.Count > 0)
                objView.QuestionnarieID = (int)dtExam.Rows[0]["id_cuestionario"];
            DataTable dtQuestions = objModel.GetQuestionsByQuestionarieID(objView.LanguageID, objView.QuestionnarieID);
            DataTable dtAnswers = objModel.GetExamAnswerCapturedMMPI(objView.ExamID, objView.SectionID, objView.LanguageID);
            // This counts captured answer rows, not question rows.
            objView.NumberOfQuestions = dtAnswers.Rows.Count;

            if (dtQuestions.Rows.Count > 0) 
                objView.QuestionsAnswers(dtQuestions,dtAnswers);
        }

        #endregion

        private void SaveAnswers(bool autoSave)
        {
            string[] strValue;
            int numValue;

            //Obtener preguntas
            DataTable dtQuestions = objModel.GetQuestionsListBySectionID(objView.LanguageID
                                                                       ,objView.SectionID
                                                                       , false);

            //Preparar estructura
            DataTable dtExamsAnswers = objModel.GetExamAnswer(-1);
            DataRow drExamsAnswer;
            foreach (DataRow drQuestion in dtQuestions.Rows)
            {
                drExamsAnswer = dtExamsAnswers.NewRow();
                drExamsAnswer["id_examen_persona"] = objView.ExamID;
                drExamsAnswer["id_preguntas_prueba"] = drQuestion["id_preguntas_prueba"];

                // Element 0 is the answer id and element 1 its alpha text; for example ["7", "B"]
                // stores answer 7 with "B". A parsed value of 0 or less instead deletes any stored
                // answer for that question at once.
                strValue = objView.GetValueAnswer(drQuestion["posicionamiento"].ToString());
                numValue = ModelUtils.ParseInt(strValue[0], 0);
                if (numValue > 0)
                {
                    drExamsAnswer["id_respuestas_prueba"] = numValue;
                    drExamsAnswer["resp_alpha"] = strValue[1];

                    dtExamsAnswers.Rows.Add(drExamsAnswer);
                }
                else objModel.DeleteAnswer(objView.ExamID, (int)drQuestion["id_preguntas_prueba"]);
            }
            // If no question has an answer, nothing is saved and the section is not marked,
            // although the deletions above have already run. The section time is recorded as 0.
            if (dtExamsAnswers.Rows.Count > 0)
            {
                    //Guardar respuestas
                    objModel.SaveAnswers3(dtExamsAnswers);
                    objModel.SaveExamSection(objView.ExamID, objView.SectionID, false, 0);

                    // A manual save computes the results and then updates the exam status;
                    // auto-saves skip both steps.
                    if (!autoSave)
                    {
                        InteractiveBusinessComponent objBusinessComponent = new InteractiveBusinessComponent();
                        objBusinessComponent.CalculateP13Results(objView.ExamID, objView.PersonProcessID);
                        objModel.UpdateExamStatus(objView.ExamID, false, objView.PersonProcessID, objView.ShowCompetences);
                    }
            }
        }
        private void ActivateCaptureTest()
        {
            objModel.UpdateExamCaptureMMPI(objView.ExamID);
        }
        #endregion

    }
}
