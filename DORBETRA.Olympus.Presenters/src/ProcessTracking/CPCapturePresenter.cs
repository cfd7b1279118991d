/*
 * Handles the screen where answers for a candidate's exam section are captured. On the first
 * request, BindCapture gathers the candidate, vacancy, section ids, autosave interval and
 * instructions, decides whether the capture is locked, enabled or disabled, and binds questions
 * with their captured answers. The constructor wires the view's save, autosave and activate
 * events. Save_Answers and AutoSave_Answers build answer rows the same way from the view's inputs.
 * Only the full save then recalculates results and updates the exam status. Clean_Test and
 * ActivateCaptureTest pass the exam to single model calls.
 */
using System;
using System.Data;
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class CPCapturePresenter : BasePresenter
    {
        private ICPCaptureView objCPCaptureView;
        private ModelPsychometric objModel;

        public CPCapturePresenter(ICPCaptureView view)
            : base(view)
        {
            this.objCPCaptureView = view;
            this.objModel = new ModelPsychometric();
            this.objCPCaptureView.CPCaptureSaveHandler += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.CPCaptureSaveHandler(Save_Answers);
            this.objCPCaptureView.CPActivateTestHandler += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.CPActivateTestHandler(ActivateCaptureTest);
            this.objCPCaptureView.CPCaptureAutoSaveHandler += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.CPCaptureAutoSaveHandler(AutoSave_Answers);
        }

        public void InitializeView()
        {
            if (!objCPCaptureView.PageIsPostBack)
            {
                BindCapture();
            }
        }

        public void BindCapture()
        {
            DataTable dt_data = objModel.GetPersonalInformationByPersonID(objCPCaptureView.PersonProcessID, objCPCaptureView.CurrentCompanyConfiguration.CompanyID);
            // VacantID must be set on the view before the next line, which reads it back to fetch
            // the vacancy.
            this.objCPCaptureView.VacantID = objModel.GetVacancyIdByProcess(objCPCaptureView.PersonProcessID);
            DataTable dtb_Vacante = objModel.GetVacancy(objCPCaptureView.VacantID, objCPCaptureView.CurrentIdentity.Id_Persona);

            if (dt_data.Rows.Count > 0)
            {
                // The four name parts are joined with single spaces, so an empty part leaves a
                // double space, e.g. "Ana", "", "Ruiz", "Paz" gives "Ana  Ruiz Paz".
                objCPCaptureView.CandidateName = dt_data.Rows[0]["primer_nombre"].ToString() + ' ' + dt_data.Rows[0]["segundo_nombre"].ToString() + ' ' + dt_data.Rows[0]["apellido_paterno"].ToString() + ' ' + dt_data.Rows[0]["apellido_materno"].ToString();
                objCPCaptureView.CandidateSex = dt_data.Rows[0]["sexo"].ToString();
            }

            DataTable dtExamSection = objModel.GetTestQuestionarieSectionByExamID(objCPCaptureView.ExamID);
            // Requires at least one section row for the exam; row 0 supplies the test,
            // questionnaire and section ids used by the loads below.
            this.objCPCaptureView.TestID = (int)dtExamSection.Rows[0]["id_prueba"];
            this.objCPCaptureView.QuestionarieID = (int)dtExamSection.Rows[0]["id_cuestionario"];
            this.objCPCaptureView.SectionID = (int)dtExamSection.Rows[0]["id_seccion_cuestionario"];

            DataTable dtTest = objModel.GetTest(LanguageID, this.objCPCaptureView.TestID, false);
            // Also reads row 0 unchecked; the test's autosave interval goes to the view.
            objCPCaptureView.AutoSaveMiutes = (int)dtTest.Rows[0]["tiempo_autoguardado"];

            DataTable dtSection = objModel.GetQuestionarieSection(LanguageID, objCPCaptureView.SectionID, false);

            if (dtSection.Rows.Count > 0)
            {
                objCPCaptureView.SectionShortInstructions = dtSection.Rows[0]["instrucciones_captura_texto"].ToString();
                objCPCaptureView.RowsPerColumn = (int)dtSection.Rows[0]["columnas_por_renglon"];
            }

            DataTable dtExam = objModel.GetExam(objCPCaptureView.ExamID, objCPCaptureView.PersonProcessID);
            if (dtExam.Rows.Count > 0)
            {
                // The edit counter is parsed through its text form.
                objCPCaptureView.Calculated_Times = Int32.Parse(dtExam.Rows[0]["contador_ediciones"].ToString());

                // Capture is locked when the exam was retaken, the vacancy status is not 1, or the
                // process is inactive; the vacancy and person rows are checked only when found.
                bool blnLocked = dtExam.Rows[0]["retomado"].ToString().Equals("1") || (dtb_Vacante.Rows.Count > 0 && Int32.Parse(dtb_Vacante.Rows[0]["id_estatus"].ToString()) != 1) || (dt_data.Rows.Count > 0 && !Convert.ToBoolean(dt_data.Rows[0]["proceso_activo"].ToString()));
                if (blnLocked)
                {
                    objCPCaptureView.SetDisable();
                    objCPCaptureView.ShowUnlockButton = false;
                }

                // A true invalid flag disables everything; a null flag is skipped.
                if (!DBNull.Value.Equals(dtExam.Rows[0]["invalido"]))
                {
                    if ((bool)dtExam.Rows[0]["invalido"])
                        objCPCaptureView.DisableAll();   
                }
                
                if (!DBNull.Value.Equals(dtExam.Rows[0]["interactive"]))
                {
                    // For interactive exams the capture is disabled and the unlock button shows
                    // only while the exam is not completed; a non-interactive exam is re-enabled
                    // unless it was locked just above; a null interactive flag hides the button and
                    // leaves the enabled state as it was.
                    if ((bool)dtExam.Rows[0]["interactive"])
                    {
                        if ((bool)dtExam.Rows[0]["completada"])
                            objCPCaptureView.ShowUnlockButton = false;
                        else if (!blnLocked)
                            objCPCaptureView.ShowUnlockButton = true;
                        objCPCaptureView.SetDisable();
                    }
                    else
                    {
                        if (!blnLocked)
                            objCPCaptureView.SetEnabled();
                        objCPCaptureView.ShowUnlockButton = false;
                    }
                }
                else
                    objCPCaptureView.ShowUnlockButton = false;
            }

            // When an exam row is found, its questionnaire id overrides the one taken from the
            // section table.
            if (dtExam.Rows.Count > 0)
                this.objCPCaptureView.QuestionarieID = (int)dtExam.Rows[0]["id_cuestionario"];
            // Questions come from the questionnaire id as finally set above, not necessarily the
            // section table's.
            DataTable dtQuestions = objModel.GetQuestionsByQuestionarieID(objCPCaptureView.LanguageID, objCPCaptureView.QuestionarieID);

            DataTable dtAnswers = objModel.GetExamAnswerCapturedMMPI(objCPCaptureView.ExamID, objCPCaptureView.SectionID, objCPCaptureView.LanguageID);

            // NumberOfQuestions is the count of captured answer rows, not of question rows.
            objCPCaptureView.NumberOfQuestions = dtAnswers.Rows.Count;
            
            // With no questions, nothing is bound, not even the answers.
            if (dtQuestions.Rows.Count > 0)
                objCPCaptureView.QuestionsAnswersCP(dtQuestions, dtAnswers);
        }

        public void Clean_Test()
        {
            objModel.CleanTest((long)objCPCaptureView.ExamID, objCPCaptureView.PersonProcessID);
        }

        /// <summary>
        /// Full save: writes the answers, records the section, runs the result calculation, and
        /// then updates the exam status.
        /// </summary>
        private void Save_Answers()
        {
            String[] value;
            int id_Respuesta = 0, respSeleccion = 0;
            DataTable dt_data = objModel.GetQuestionsListBySectionID(objCPCaptureView.LanguageID, objCPCaptureView.SectionID, false);
            DataRow row;

            // GetExamAnswer(-1) supplies the table whose columns the new answer rows follow; only
            // rows added below are sent to SaveAnswers3.
            DataTable dtExamAnswers = objModel.GetExamAnswer(-1);
            foreach (DataRow drrow in dt_data.Rows)
            {
                row = dtExamAnswers.NewRow();
                row["id_examen_persona"] = objCPCaptureView.ExamID;
                row["id_preguntas_prueba"] = drrow["id_preguntas_prueba"];
                // Each question's posicionamiento is the key the view uses to return its input;
                // element 0 is the answer id and element 1 the answer letter.
                value = objCPCaptureView.GetValueAnswer(drrow["posicionamiento"].ToString());
                // Text that cannot be parsed falls back to 0, which takes the delete branch.
                id_Respuesta = ModelUtils.ParseInt(value[0], 0);
                if (id_Respuesta > 0)
                {
                    row["id_respuestas_prueba"] = id_Respuesta;
                    row["resp_alpha"] = value[1];

                    try
                    {
                        // resp_seleccion is 1 only for the letter "C", e.g. "C" gives 1 and any
                        // other letter gives 0.
                        if (value[1] == "C")
                            respSeleccion = 1;
                        else
                            respSeleccion = 0;
                    }
                    catch
                    {
                        respSeleccion = 0;
                    }
                    
                    row["resp_seleccion"] = respSeleccion;
                    dtExamAnswers.Rows.Add(row);
                }
                else
                    objModel.DeleteAnswer(objCPCaptureView.ExamID, (int)drrow["id_preguntas_prueba"]);
            }

            // The batch save is skipped when no question has an answer.
            if (dtExamAnswers.Rows.Count > 0)
            {
                objModel.SaveAnswers3(dtExamAnswers);
            }

            objModel.SaveExamSection((long)objCPCaptureView.ExamID, objCPCaptureView.SectionID, false, 0);

            InteractiveBusinessComponent bc = new InteractiveBusinessComponent();
            // The calculation runs after the answers and section are written above, and the exam
            // status is updated only after it.
            bc.CalculateP10Results((long)objCPCaptureView.ExamID, objCPCaptureView.PersonProcessID);

            objModel.UpdateExamStatus((long)objCPCaptureView.ExamID, false, objCPCaptureView.PersonProcessID, objCPCaptureView.ShowCompetences);
        }

        /// <summary>
        /// Autosave builds and saves the same rows as Save_Answers, including deleting blank
        /// answers, but stops after recording the section: it runs no result calculation and no
        /// status update.
        /// </summary>
        private void AutoSave_Answers()
        {
            String[] value;
            int id_Respuesta = 0, respSeleccion = 0;
            DataTable dt_data = objModel.GetQuestionsListBySectionID(objCPCaptureView.LanguageID, objCPCaptureView.SectionID, false);
            DataRow row;

            DataTable dtExamAnswers = objModel.GetExamAnswer(-1);
            foreach (DataRow drrow in dt_data.Rows)
            {
                row = dtExamAnswers.NewRow();
                row["id_examen_persona"] = objCPCaptureView.ExamID;
                row["id_preguntas_prueba"] = drrow["id_preguntas_prueba"];
                value = objCPCaptureView.GetValueAnswer(drrow["posicionamiento"].ToString());
                id_Respuesta = ModelUtils.ParseInt(value[0], 0);
                if (id_Respuesta > 0)
                {
                    row["id_respuestas_prueba"] = id_Respuesta;
                    row["resp_alpha"] = value[1];

                    try
                    {
                        if (value[1] == "C")
                            respSeleccion = 1;
                        else
                            respSeleccion = 0;
                    }
                    catch
                    {
                        respSeleccion = 0;
                    }                    

                    row["resp_seleccion"] = respSeleccion;
                    dtExamAnswers.Rows.Add(row);
                }
                else
                    objModel.DeleteAnswer(objCPCaptureView.ExamID, (int)drrow["id_preguntas_prueba"]);
            }

            if (dtExamAnswers.Rows.Count > 0)
            {
                objModel.SaveAnswers3(dtExamAnswers);
            }

            DataTable dtbSectionsAnswered = objModel.GetExamSectionAnswered(-1);

            dtbSectionsAnswered.Columns.Add("isInteractive", typeof(Boolean));

            objModel.SaveExamSection((long)objCPCaptureView.ExamID, objCPCaptureView.SectionID, false, 0);
        }

        private void ActivateCaptureTest()
        {
            // Passes only the exam id to the model's capture update.
            objModel.UpdateExamCaptureMMPI(this.objCPCaptureView.ExamID);
        }
    }
}
