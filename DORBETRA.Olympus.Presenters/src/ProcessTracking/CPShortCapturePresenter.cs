/*
 * Drives a short-form capture page for one test. On first load it reads the candidate, vacancy,
 * test, section and exam rows from ModelPsychometric and pushes names, IDs, lock state and the
 * question grid onto ICPCaptureView. After that, work happens through three view events wired in
 * the constructor: save, auto-save and activate. Save and auto-save read each question's answer
 * back from the view by its position. Answered questions are queued and sent to SaveAnswers3, and
 * unanswered ones are passed to DeleteAnswer. Only the full save goes on to compute results and
 * update the exam status. The save handlers read SectionID from the view, so they depend on the
 * value BindCapture stored there.
 */
#region Import Directives

using System;
using System.Data;
using System.Web.UI.WebControls;

using DORBETRA.Olympus.Model;
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Elrerio.Model;

#endregion               

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class CPShortCapturePresenter : BasePresenter
    {
        /// <summary>
        /// The view is both where IDs and typed answers come from and where every displayed value
        /// goes. Each method of this class goes through it.
        /// </summary>
        ICPCaptureView objCPCaptureView;
        /// <summary>
        /// A single model instance is shared by binding and by the event handlers, except
        /// CountAnswers, which builds its empty answer table from its own instance.
        /// </summary>
        ModelPsychometric objModel;
        

        #region """  CONSTRUCTORS  """

        /// <summary>
        /// Handlers are attached here, so the view's save, auto-save and activate events reach this
        /// presenter only once it has been constructed.
        /// </summary>
        public CPShortCapturePresenter(ICPCaptureView view)
            : base(view)
        {
            objCPCaptureView = view;
            objModel = new ModelPsychometric();
            objCPCaptureView.CPCaptureSaveHandler += new CPCaptureSaveHandler(this.Save_Answers);
            objCPCaptureView.CPActivateTestHandler += new CPActivateTestHandler(this.ActivateCaptureTest);
            objCPCaptureView.CPCaptureAutoSaveHandler += new CPCaptureAutoSaveHandler(AutoSave_Answers);
        }

        #endregion

        #region """  PRESENTERS  """

        /// <summary>
        /// Consula los datos para el inicio de la aplicación de la prueba
        /// </summary>
        public void InitializeView()
        {
            // BindCapture runs only on the first request. On postbacks nothing is reloaded here,
            // and work happens only through the event handlers.
            if (objCPCaptureView.PageIsPostBack == false)
            {
                BindCapture();
            }
        }

        #endregion

        #region """  COMMON METHODS AND FUNCTIONS  """


        /// <summary>
        /// Toma los datos de la página para comenzar la aplicación de la prueba
        /// </summary>
        public void BindCapture()
        {

            // Personal information is looked up by process ID and the company of the current
            // configuration. It may come back empty, and the checks below allow for that.
            DataTable tblPersonalInformation = objModel.GetPersonalInformationByPersonID(objCPCaptureView.PersonProcessID, objCPCaptureView.CurrentCompanyConfiguration.CompanyID);
            // VacantID is stored on the view first, because the vacancy lookup on the next line
            // reads it back from there.
            objCPCaptureView.VacantID = objModel.GetVacancyIdByProcess(objCPCaptureView.PersonProcessID);
            DataTable tblVacancy = objModel.GetVacancy(objCPCaptureView.VacantID, objCPCaptureView.CurrentIdentity.Id_Persona);


            if (tblPersonalInformation.Rows.Count > 0)
            {

                // Joins the four name parts with single spaces. An empty part leaves a double
                // space; for example "A", "", "B", "C" gives "A  B C".
                objCPCaptureView.CandidateName = tblPersonalInformation.Rows[0]["primer_nombre"].ToString() + ' ' + tblPersonalInformation.Rows[0]["segundo_nombre"].ToString() + ' ' + tblPersonalInformation.Rows[0]["apellido_paterno"].ToString() + ' ' + tblPersonalInformation.Rows[0]["apellido_materno"].ToString();
                objCPCaptureView.CandidateSex = tblPersonalInformation.Rows[0]["sexo"].ToString();
            }

            // Test, questionnaire and section IDs come from the first row only. An empty result
            // makes the Rows[0] index throw, so the exam must have a section entry.
            DataTable tblTestQuestionarieSection = objModel.GetTestQuestionarieSectionByExamID(objCPCaptureView.ExamID);
            objCPCaptureView.TestID = (int)tblTestQuestionarieSection.Rows[0]["id_prueba"];
            objCPCaptureView.QuestionarieID = (int)tblTestQuestionarieSection.Rows[0]["id_cuestionario"];
            objCPCaptureView.SectionID = (int)tblTestQuestionarieSection.Rows[0]["id_seccion_cuestionario"];

            // The test row is read without a row check, unlike the section lookup below. Its
            // auto-save time goes to the view.
            DataTable tblTest = objModel.GetTest(LanguageID, objCPCaptureView.TestID, false);
            objCPCaptureView.AutoSaveMiutes = (int)tblTest.Rows[0]["tiempo_autoguardado"];

            DataTable tblQuestionarieSection = objModel.GetQuestionarieSection(LanguageID, objCPCaptureView.SectionID, false);
            if (tblQuestionarieSection.Rows.Count > 0)
            {
                objCPCaptureView.SectionShortInstructions = tblQuestionarieSection.Rows[0]["instrucciones_captura_texto"].ToString();
                objCPCaptureView.RowsPerColumn = (int)tblQuestionarieSection.Rows[0]["columnas_por_renglon"];
            }


            DataTable tblExam = objModel.GetExam(objCPCaptureView.ExamID, objCPCaptureView.PersonProcessID);
            if (tblExam.Rows.Count > 0)
            {

                // contador_ediciones goes through int.Parse, so a DBNull value (which becomes an
                // empty string) or non-numeric text throws FormatException.
                objCPCaptureView.Calculated_Times = int.Parse(tblExam.Rows[0]["contador_ediciones"].ToString());

                // The vacancy and personal-information rows are checked only when they are found.
                bool blnLocked = tblExam.Rows[0]["retomado"].ToString().Equals("1") || (tblVacancy.Rows.Count > 0 && int.Parse(tblVacancy.Rows[0]["id_estatus"].ToString()) != 1) || (tblPersonalInformation.Rows.Count > 0 && !Convert.ToBoolean(tblPersonalInformation.Rows[0]["proceso_activo"].ToString()));
                if (blnLocked)
                {
                    // A locked exam is disabled and its unlock button hidden. The interactive
                    // branch below never shows the button while locked, and the non-interactive
                    // branch skips SetEnabled, so the lock holds.
                    objCPCaptureView.SetDisable();
                    objCPCaptureView.ShowUnlockButton = false;
                }

                // invalido is checked for DBNull before the cast, because casting DBNull to bool
                // throws InvalidCastException. A true value disables every control through
                // DisableAll.
                if (DBNull.Value != tblExam.Rows[0]["invalido"])
                {
                    if ((bool)tblExam.Rows[0]["invalido"])
                        objCPCaptureView.DisableAll();
                }

                if (DBNull.Value != tblExam.Rows[0]["interactive"])
                {
                    // An interactive exam is locked, and unlocking is offered only while it is
                    // incomplete. A non-interactive exam is re-enabled unless it was locked just
                    // above.
                    if ((bool)tblExam.Rows[0]["interactive"])
                    {
                        // completada is cast without a DBNull check, so interactive rows must
                        // carry it. Example: interactive true, completada false and blnLocked
                        // false gives a shown unlock button and disabled capture.
                        if ((bool)tblExam.Rows[0]["completada"])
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
                else objCPCaptureView.ShowUnlockButton = false;
            }

            // The questionnaire is taken from the exam row only when one is found.
            if (tblExam.Rows.Count > 0)
                objCPCaptureView.QuestionarieID = (int)tblExam.Rows[0]["id_cuestionario"];
            // Questions are loaded by QuestionarieID, which may now hold the exam's value instead
            // of the section row's. Captured answers are read by exam, section and language.
            DataTable tblQuestions = objModel.GetQuestionsByQuestionarieID(objCPCaptureView.LanguageID, objCPCaptureView.QuestionarieID);
            DataTable tblQuestionsAnswers = objModel.GetExamAnswerCapturedMMPI(objCPCaptureView.ExamID, objCPCaptureView.SectionID, objCPCaptureView.LanguageID);
            // NumberOfQuestions is set to the number of captured-answer rows, not to the number of
            // questions.
            objCPCaptureView.NumberOfQuestions = tblQuestionsAnswers.Rows.Count;

            // With no questions, the grid is not bound at all.
            if (tblQuestions.Rows.Count > 0)
                objCPCaptureView.QuestionsAnswersCP(tblQuestions, tblQuestionsAnswers);

        }

        /// <summary>
        /// Not attached to any view event in this class, so callers invoke it directly. The model
        /// call is keyed by exam and process.
        /// </summary>
        public void Clean_Test()
        {
            objModel.CleanTest(objCPCaptureView.ExamID, objCPCaptureView.PersonProcessID);
        }

        /// <summary>
        /// Guarda las respuestas que fueron contestadas por el usuario
        /// </summary>
        private void Save_Answers()
        {
            string[] values;
            int answerID;

            // Only the questions of SectionID are walked here, not the questionnaire-wide list
            // bound in BindCapture.
            DataTable tblQuestions = objModel.GetQuestionsListBySectionID(objCPCaptureView.LanguageID, objCPCaptureView.SectionID, false);

            DataRow rowAnswer;

            int intRespSeleccion = 0;

            // Answer rows are added to the table returned for ID -1, and then sent together in a
            // single SaveAnswers3 call.
            DataTable tblExamAnswer = objModel.GetExamAnswer(-1);

            foreach (DataRow Questions in tblQuestions.Rows)
            {
                rowAnswer = tblExamAnswer.NewRow();
                rowAnswer["id_examen_persona"] = objCPCaptureView.ExamID;
                rowAnswer["id_preguntas_prueba"] = Questions["id_preguntas_prueba"];

                // The view returns an array for the question's position. Element 0 is the answer
                // ID text and element 1 is the alpha answer.
                values = objCPCaptureView.GetValueAnswer(Questions["posicionamiento"].ToString());
                // Empty or unparsable ID text becomes 0, which is treated as unanswered.
                answerID = ModelUtils.ParseInt(values[0], 0);

                // Answered questions are queued. Each unanswered question triggers its own
                // DeleteAnswer call right away, before the batch save.
                if (answerID > 0)
                {
                    rowAnswer["id_respuestas_prueba"] = answerID; 
                    rowAnswer["resp_alpha"] = values[1]; 

                    try
                    {
                        // resp_seleccion is 1 only when the alpha answer equals "C" exactly; for
                        // example "c" or "B" gives 0.
                        if (values[1] == "C")
                            intRespSeleccion = 1;
                        else
                            intRespSeleccion = 0;
                    }
                    catch
                    {
                        intRespSeleccion = 0;
                    }

                    rowAnswer["resp_seleccion"] = intRespSeleccion;
                    tblExamAnswer.Rows.Add(rowAnswer);

                }
                else
                    objModel.DeleteAnswer(objCPCaptureView.ExamID, (int)Questions["id_preguntas_prueba"]);
            }

            // SaveAnswers3 is skipped when nothing was answered, but the section save, result
            // calculation and status update below still run.
            if (tblExamAnswer.Rows.Count > 0)
            {
                objModel.SaveAnswers3(tblExamAnswer);
                
            }

            // The section is saved first, results are calculated next, and the exam status is
            // updated last, using ShowCompetences from the view.
            objModel.SaveExamSection((long)objCPCaptureView.ExamID, objCPCaptureView.SectionID, false, 0);

            InteractiveBusinessComponent ibc = new InteractiveBusinessComponent();
            ibc.CalculateP14Results(objCPCaptureView.ExamID, objCPCaptureView.PersonProcessID);

            objModel.UpdateExamStatus(objCPCaptureView.ExamID, false, objCPCaptureView.PersonProcessID, objCPCaptureView.ShowCompetences);
        }

        /// <summary>
        /// Runs the same answer loop as Save_Answers, including the deletes for unanswered
        /// questions. It stops after the section save: there is no result calculation and no status
        /// update.
        /// </summary>
        private void AutoSave_Answers()
        {
            string[] values;
            int answerID;

            DataTable tblQuestions = objModel.GetQuestionsListBySectionID(objCPCaptureView.LanguageID, objCPCaptureView.SectionID, false);

            DataRow rowAnswer;

            int intRespSeleccion = 0;

            DataTable tblExamAnswer = objModel.GetExamAnswer(-1);

            foreach (DataRow Questions in tblQuestions.Rows)
            {
                rowAnswer = tblExamAnswer.NewRow();
                rowAnswer["id_examen_persona"] = objCPCaptureView.ExamID;
                rowAnswer["id_preguntas_prueba"] = Questions["id_preguntas_prueba"];

                values = objCPCaptureView.GetValueAnswer(Questions["posicionamiento"].ToString());
                answerID = ModelUtils.ParseInt(values[0], 0);

                if (answerID > 0)
                {
                    rowAnswer["id_respuestas_prueba"] = answerID; 
                    rowAnswer["resp_alpha"] = values[1]; 

                    try
                    {
                        if (values[1] == "C")
                            intRespSeleccion = 1;
                        else
                            intRespSeleccion = 0;
                    }
                    catch
                    {
                        intRespSeleccion = 0;
                    }

                    rowAnswer["resp_seleccion"] = intRespSeleccion;
                    tblExamAnswer.Rows.Add(rowAnswer);

                }
                else
                    objModel.DeleteAnswer(objCPCaptureView.ExamID, (int)Questions["id_preguntas_prueba"]);

  
            }

            if (tblExamAnswer.Rows.Count > 0)
            {
                objModel.SaveAnswers3(tblExamAnswer);
                
            }

            DataTable tblExamSection = objModel.GetExamSectionAnswered(-1);
            tblExamSection.Columns.Add("isInteractive", typeof(bool));

            objModel.SaveExamSection((long)objCPCaptureView.ExamID, objCPCaptureView.SectionID, false, 0);
        }

        /// <summary>
        /// Activa la captura en la tabla de examenes
        /// </summary>
        private void ActivateCaptureTest()
        {
            // Activation only updates the exam through the model. The view is not rebound here.
            objModel.UpdateExamCaptureMMPI(objCPCaptureView.ExamID);
        }

        /// <summary>
        /// Cuenta el numero de respuestas contesta
        /// </summary>
        public int CountAnswers()
        {
            // This local instance supplies only the empty answer table. The question list comes
            // from the shared field through this.
            ModelPsychometric objModel = new ModelPsychometric();
            DataTable tblQuestions = this.objModel.GetQuestionsListBySectionID(objCPCaptureView.LanguageID, objCPCaptureView.SectionID, false);

            string[] values;
            int intAnswerID;

            DataTable tblExamAnswer = objModel.GetExamAnswer(-1);
            DataRow rowAnswer;

            foreach (DataRow questions in tblQuestions.Rows)
            {
                values = objCPCaptureView.GetValueAnswer(questions["posicionamiento"].ToString());
                intAnswerID = ModelUtils.ParseInt(values[0], 0);

                rowAnswer = tblExamAnswer.NewRow();
                rowAnswer["id_examen_persona"] = objCPCaptureView.ExamID;
                // A row is built for every question but added only when its ID is above 0. The
                // return value is therefore the number of answered questions in SectionID; for
                // example 10 questions with 7 answered returns 7. Nothing is saved.
                rowAnswer["id_respuestas_prueba"] = intAnswerID;
                rowAnswer["id_preguntas_prueba"] = questions["id_preguntas_prueba"];
                rowAnswer["resp_mas"] = 1; 
                if (intAnswerID > 0)
                    tblExamAnswer.Rows.Add(rowAnswer);
            }

            return tblExamAnswer.Rows.Count;
        }

        #endregion
    }
}
