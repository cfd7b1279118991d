/*
 * Presenter for manually capturing MMPI answers for one exam section. BindCapture, run only on
 * first load through InitializeView, loads the candidate, vacancy, section, exam and test rows,
 * decides whether capture is locked, disabled or unlockable, and hands questions and answers to
 * the view. The view's save event rebuilds answer rows from the view, deletes cleared ones, stores
 * the answers with the elapsed section time, then computes results and updates the exam status.
 * The autosave event stores the same data without results or status, and the activate event marks
 * the exam for capture.
 */
using System;
using System.Data;

using MultiLanguage.Utils;

using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class MMPICapturePresenter : BasePresenter
    {
        #region Properties

        private IMMPICaptureView objMMPICaptureView;
        private ModelPsychometric objModel;

        #endregion

        #region Constructor

        public MMPICapturePresenter(IMMPICaptureView view): base(view)
        {

            objMMPICaptureView = view;
            // Handlers are attached before objModel is assigned; they run only when the view
            // raises them, by which time the constructor has finished.
            objMMPICaptureView.MMPICaptureSaveHandler += new MMPICaptureSaveHandler(Save_Answers);            
            objMMPICaptureView.MMPIActivateTestHandler += new MMPIActivateTestHandler(ActivateCaptureTest);
            objMMPICaptureView.MMPICaptureAutoSaveHandler += new MMPICaptureAutoSaveHandler(AutoSave_Answers);
            objModel = new ModelPsychometric();
            
        }

        #endregion

        #region Public Methods

        public void InitializeView()
        {
            if (!objMMPICaptureView.PageIsPostBack)
            {
                BindCapture();                
            }
        }

        public void BindCapture()
        {
            DataTable dtblCandidate = objModel.GetPersonalInformationByPersonID(objMMPICaptureView.PersonProcessID, objMMPICaptureView.CurrentCompanyConfiguration.CompanyID);
            // VacantID is written to the view before being read back for the vacancy query, so
            // this order must be kept.
            objMMPICaptureView.VacantID = objModel.GetVacancyIdByProcess(objMMPICaptureView.PersonProcessID);
            DataTable dtblVacancy = objModel.GetVacancy(objMMPICaptureView.VacantID, objMMPICaptureView.CurrentIdentity.Id_Persona);


            if (dtblCandidate.Rows.Count > 0)
            {
                // The name is four parts joined by single spaces, so an empty middle name leaves
                // two spaces together.
                objMMPICaptureView.CandidateName = dtblCandidate.Rows[0]["primer_nombre"].ToString() + ' ' + dtblCandidate.Rows[0]["segundo_nombre"].ToString() + ' ' +
                                                   dtblCandidate.Rows[0]["apellido_paterno"].ToString() + ' ' + dtblCandidate.Rows[0]["apellido_materno"].ToString();
                objMMPICaptureView.CandidateSex = dtblCandidate.Rows[0]["sexo"].ToString();
            }

            DataTable dtblSection = objModel.GetQuestionarieSection(LanguageID, objMMPICaptureView.SectionID, false);

            if (dtblSection.Rows.Count > 0)
            {            
                objMMPICaptureView.SectionShortInstructions = dtblSection.Rows[0]["instrucciones_captura_texto"].ToString();
            }

            // Stored seconds are shown as hours and minutes without padding, e.g. 3725 seconds
            // gives "1:2"; zero seconds shows nothing.
            int intAnswered = objModel.GetSectionAnswered(objMMPICaptureView.SectionID, objMMPICaptureView.ExamID);
            if (intAnswered > 0)
            {
                TimeSpan t = TimeSpan.FromSeconds(intAnswered);
                string strTime = t.Hours.ToString() + ":" + t.Minutes.ToString();
                objMMPICaptureView.ShowTime(strTime);
            }

            DataTable dtblExam = objModel.GetExam( objMMPICaptureView.ExamID, objMMPICaptureView.PersonProcessID );
            DataTable dtblTest = objModel.GetTest(LanguageID, objMMPICaptureView.TestID, false);
            // The test must return a row, and its tiempo_autoguardado must hold an int for the
            // cast to succeed.
            objMMPICaptureView.AutoSaveMiutes = (int)dtblTest.Rows[0]["tiempo_autoguardado"];

            if (dtblExam.Rows.Count > 0)
            {
                objMMPICaptureView.Calculated_Times = int.Parse(dtblExam.Rows[0]["contador_ediciones"].ToString());
                // Capture is locked when the exam was retaken, the vacancy status is not 1, or the
                // candidate's process is inactive. The vacancy and candidate rows are checked only
                // when found.
                bool blnLocked = dtblExam.Rows[0]["retomado"].ToString().Equals("1") || (dtblVacancy.Rows.Count > 0 && int.Parse(dtblVacancy.Rows[0]["id_estatus"].ToString()) != 1) 
                    || (dtblCandidate.Rows.Count > 0 && !Convert.ToBoolean(dtblCandidate.Rows[0]["proceso_activo"].ToString()));
                if (blnLocked)
                {
                    objMMPICaptureView.SetDisable();
                    objMMPICaptureView.ShowUnlockButton = false;
                }

                // An invalid exam disables everything, whatever the lock result.
                if (DBNull.Value != dtblExam.Rows[0]["invalido"])
                {
                    if ((bool)dtblExam.Rows[0]["invalido"])
                    {
                        objMMPICaptureView.DisableAll();
                    }
                }

                // For an interactive exam, the unlock button is hidden when the exam is completed
                // and shown when it is neither completed nor locked, and SetDisable then runs for
                // every interactive exam. A non-interactive exam is enabled unless locked, with
                // the button hidden. A null interactive value also hides the button.
                if (DBNull.Value != dtblExam.Rows[0]["interactive"])
                {
                    if ((bool)dtblExam.Rows[0]["interactive"])
                    {
                        // completada must not be null here, because the cast to bool needs a
                        // value.
                        if ((bool)dtblExam.Rows[0]["completada"])
                            objMMPICaptureView.ShowUnlockButton = false;
                        else if (!blnLocked)
                            objMMPICaptureView.ShowUnlockButton = true;

                            objMMPICaptureView.SetDisable();
                    }
                    else
                    {
                        if (!blnLocked)
                            objMMPICaptureView.SetEnabled();
                        objMMPICaptureView.ShowUnlockButton = false;
                    }
                }
                else
                {
                    objMMPICaptureView.ShowUnlockButton = false;
                }
            }

            // The questionnaire is taken from the exam row only when one is found.
            if (dtblExam.Rows.Count > 0)
                objMMPICaptureView.QuestionarieID = (int)dtblExam.Rows[0]["id_cuestionario"];

            // If no exam row was found, QuestionarieID keeps whatever value the view already held.
            DataTable dtblQuestions = objModel.GetQuestionsByQuestionarieID(objMMPICaptureView.LanguageID, objMMPICaptureView.QuestionarieID);
            DataTable dtblAnswers = objModel.GetExamAnswerCapturedMMPI(objMMPICaptureView.ExamID, objMMPICaptureView.SectionID, objMMPICaptureView.LanguageID);

            // Previously captured answers for this section are preferred; if there are none, the
            // questionnaire's answer catalog is loaded instead. NumberOfQuestions counts these
            // answer rows, not the question rows.
            if (dtblAnswers.Rows.Count == 0)
            {
                dtblAnswers = objModel.GetAnswerCaptureMMPI(objMMPICaptureView.LanguageID, objMMPICaptureView.QuestionarieID);
            }
            
            objMMPICaptureView.NumberOfQuestions = dtblAnswers.Rows.Count;
           

            // With no questions, the view receives nothing and keeps its current content.
            if (dtblQuestions.Rows.Count > 0)
            {
                objMMPICaptureView.QuestionsAnswersMMPI(dtblQuestions, dtblAnswers);
            }

        }        

        public void Clean_Test()
        {
            // Clears the exam for the person process through the model; no view state is refreshed
            // here.
            objModel.CleanTest(objMMPICaptureView.ExamID,objMMPICaptureView.PersonProcessID);
        }
        #endregion

        #region Private Methods

        private void Save_Answers()
        {
           
            DataTable dtblCandidate = objModel.GetPersonalInformationByPersonID(objMMPICaptureView.PersonProcessID, objMMPICaptureView.CurrentCompanyConfiguration.CompanyID);
            if (dtblCandidate.Rows.Count > 0 )
            {
                // A candidate without schooling, meaning a null id_escolaridad, triggers the
                // view's message, but saving still goes on.
                if (DBNull.Value == dtblCandidate.Rows[0]["id_escolaridad"])
                {
                    objMMPICaptureView.ShowMessage();
                }

            }

            string[] arrAnswerValues;
            int intAnswerID;
            DataTable dtblQuestions = objModel.GetQuestionsListBySectionID(objMMPICaptureView.LanguageID, objMMPICaptureView.SectionID, false);
            DataTable dtblAnswer;
            DataRow dtRow;
            int intRespSeleccionada = 0;
            // GetExamAnswer(-1) supplies the column shape for new answer rows; rows are built with
            // NewRow and added only when an answer exists.
            dtblAnswer = objModel.GetExamAnswer(-1);

            foreach (DataRow dtrwQuestion in dtblQuestions.Rows)
            {
               
                    dtRow = dtblAnswer.NewRow();
                    dtRow["id_examen_persona"] = objMMPICaptureView.ExamID;
                    dtRow["id_preguntas_prueba"] = dtrwQuestion["id_preguntas_prueba"];

                    // GetValueAnswer is keyed by the question's posicionamiento and returns the
                    // answer ID followed by its letter; a non-numeric ID parses to 0.
                    arrAnswerValues = objMMPICaptureView.GetValueAnswer(dtrwQuestion["posicionamiento"].ToString());
                    intAnswerID = ModelUtils.ParseInt(arrAnswerValues[0], 0);

                    // A positive ID is stored with resp_seleccion 1 for "V" and 0 for any other
                    // letter. An ID of 0 or less deletes any answer stored for that question, so
                    // clearing a field removes the answer.
                    if (intAnswerID > 0)
                    {
                        dtRow["id_respuestas_prueba"] = intAnswerID;
                        dtRow["resp_alpha"] = arrAnswerValues[1];

                        try
                        {
                            if (arrAnswerValues[1] == "V")
                                intRespSeleccionada = 1;
                            else
                                intRespSeleccionada = 0;
                        }
                        catch
                        {
                            intRespSeleccionada = 0;
                        }

                        dtRow["resp_seleccion"] = intRespSeleccionada;

                        dtblAnswer.Rows.Add(dtRow);
                    }
                    else
                        objModel.DeleteAnswer(objMMPICaptureView.ExamID, (int)dtrwQuestion["id_preguntas_prueba"]);
                
                             
            }

            
            // Nothing is written when every answer was cleared, since the deletions already
            // happened in the loop.
            if (dtblAnswer.Rows.Count > 0)
            {
                objModel.SaveAnswers3(dtblAnswer);
            }

            // SaveTime must parse as a TimeSpan of whole seconds, e.g. "00:05:30" gives 330; a
            // fractional total has text that int.Parse rejects.
            TimeSpan tmpTime = TimeSpan.Parse(objMMPICaptureView.SaveTime);
            double totalSeconds = tmpTime.TotalSeconds;
            int sectionSeconds = int.Parse(totalSeconds.ToString());
            objModel.SaveExamSection(objMMPICaptureView.ExamID, objMMPICaptureView.SectionID, false, sectionSeconds);

            InteractiveBusinessComponent objInteractiveBC = new InteractiveBusinessComponent();
            // Results are calculated and the exam status updated only after the answers and the
            // section time have been stored.
            objInteractiveBC.CalculateP7Results(objMMPICaptureView.ExamID, objMMPICaptureView.PersonProcessID);

            objModel.UpdateExamStatus(objMMPICaptureView.ExamID, false, objMMPICaptureView.PersonProcessID, objMMPICaptureView.ShowCompetences);

           
        }

        /// <summary>
        /// Builds rows the same way as Save_Answers, but stores them with SaveAnswersTerman, skips
        /// the schooling check, and neither computes results nor changes the exam status, so
        /// repeated autosaves leave the status as it was.
        /// </summary>
        private void AutoSave_Answers()
        {
            string[] arrAnswerValues;
            int intAnswerID;
            DataTable dtblQuestions = objModel.GetQuestionsListBySectionID(objMMPICaptureView.LanguageID, objMMPICaptureView.SectionID, false);
            DataTable dtblAnswer;
            DataRow dtRow;
            int intRespSeleccionada = 0;
            dtblAnswer = objModel.GetExamAnswer(-1);

            foreach (DataRow dtrwQuestion in dtblQuestions.Rows)
            {
               
                dtRow = dtblAnswer.NewRow();
                dtRow["id_examen_persona"] = objMMPICaptureView.ExamID;
                dtRow["id_preguntas_prueba"] = dtrwQuestion["id_preguntas_prueba"];

                arrAnswerValues = objMMPICaptureView.GetValueAnswer(dtrwQuestion["posicionamiento"].ToString());
                intAnswerID = ModelUtils.ParseInt(arrAnswerValues[0], 0);

                if (intAnswerID > 0)
                {
                    dtRow["id_respuestas_prueba"] = intAnswerID;
                    dtRow["resp_alpha"] = arrAnswerValues[1];

                    try
                    {
                        if (arrAnswerValues[1] == "V")
                            intRespSeleccionada = 1;
                        else
                            intRespSeleccionada = 0;
                    }
                    catch
                    {
                        intRespSeleccionada = 0;
                    }

                    dtRow["resp_seleccion"] = intRespSeleccionada;

                    dtblAnswer.Rows.Add(dtRow);
                }
                else
                    objModel.DeleteAnswer(objMMPICaptureView.ExamID, (int)dtrwQuestion["id_preguntas_prueba"]);

                               
            }

            
            if (dtblAnswer.Rows.Count > 0)
            {
                objModel.SaveAnswersTerman(dtblAnswer);
            }

            TimeSpan tmpTime = TimeSpan.Parse(objMMPICaptureView.SaveTime);
            double totalSeconds = tmpTime.TotalSeconds;
            int sectionSeconds = int.Parse(totalSeconds.ToString());
            objModel.SaveExamSection(objMMPICaptureView.ExamID, objMMPICaptureView.SectionID, false, sectionSeconds);

            

        }
       
        private void ActivateCaptureTest()
        {
            // Activation is delegated entirely to UpdateExamCaptureMMPI for the view's exam.
            objModel.UpdateExamCaptureMMPI(objMMPICaptureView.ExamID);
        }
        #endregion

    }
}
