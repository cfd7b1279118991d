/*
 * Drives a capture screen in which each question of a two-section questionnaire takes a "more"
 * choice and a "less" choice. BindCapture runs only on the first request. It fills the candidate,
 * vacancy and test data, decides whether the form is disabled and whether an unlock button shows,
 * and binds both sections. The view raises SaveGordonCapture and UnlockExam, which are handled by
 * SaveQuestionsAnswers and UnlockGordonExam; a save can also trigger result calculation and a
 * status update. Every method creates its own ModelPsychometric, so no model state is carried
 * between calls.
 */
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Olympus.Views.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Elrerio.Model;
using System;
using System.Data;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class GordonCapturePresenter : BasePresenter
    {
        private IGordonCaptureView _objCaptureView;

        public GordonCapturePresenter(IGordonCaptureView view)
            : base(view)
        {
            // Both handlers are attached once here, so saving and unlocking run whenever the view
            // raises these events.
            _objCaptureView = view;
            _objCaptureView.SaveGordonCapture += new Views.ProcessTracking.Delegates.GordonCaptureSaveHandler(SaveQuestionsAnswers);
            _objCaptureView.UnlockExam += new Views.ProcessTracking.Delegates.UnlockExamHandler(UnlockGordonExam);
        }

        #region OLYMPUS METHODS

        public void InitializeView()
        {
            // Only the first request binds; postbacks leave the view's fields as they are.
            if (!_objCaptureView.PageIsPostBack)
            {
                BindCapture();
            }
        }
        #endregion

        #region OLYMPUS METHODS

        #region "Gordon Capture"
        /// <summary>
        /// Obtiene los datos del candidato y los envía a la vista
        /// </summary>
        public void BindCapture()
        {
            // The person, vacancy ID and vacancy are looked up first; nothing else is bound when
            // the vacancy query returns no rows.
            ModelPsychometric objModel = new ModelPsychometric();

            // Datos generales de la persona
            DataTable dtPersonalInformation = objModel.GetPersonalInformationByPersonID(_objCaptureView.PersonProcessID, _objCaptureView.CurrentCompanyConfiguration.CompanyID);
            // ID de la vacante
            _objCaptureView.VacantID = objModel.GetVacancyIdByProcess(_objCaptureView.PersonProcessID);
            // Obtiene el descriptor de la vacante
            DataTable dtVacancy = objModel.GetVacancy(_objCaptureView.VacantID, _objCaptureView.CurrentIdentity.Id_Persona);

            if (dtVacancy.Rows.Count > 0)
            {
                // The name is the four parts joined by single spaces. An empty part still leaves
                // its separator, so an empty second name gives "A  B C".
                if (dtPersonalInformation.Rows.Count > 0)
                    _objCaptureView.CandidateName = dtPersonalInformation.Rows[0]["primer_nombre"].ToString() + ' ' + dtPersonalInformation.Rows[0]["segundo_nombre"].ToString() + ' ' + dtPersonalInformation.Rows[0]["apellido_paterno"].ToString() + ' ' + dtPersonalInformation.Rows[0]["apellido_materno"].ToString();

                DataTable dtExam = objModel.GetExam(_objCaptureView.ExamID, _objCaptureView.PersonProcessID);
                if (dtExam.Rows.Count > 0)
                {
                    // A null edit counter turns into an empty string here, which int.Parse rejects
                    // with an exception.
                    _objCaptureView.Calculated_Times = int.Parse(dtExam.Rows[0]["contador_ediciones"].ToString());

                    // Para desabilitar si es retomada la prueba o no esta dentro de las asignadas
                    bool blnLocked = dtExam.Rows[0]["retomado"].ToString().Equals("1") || (int)dtVacancy.Rows[0]["id_estatus"] == 0 || (dtPersonalInformation.Rows.Count > 0 && dtPersonalInformation.Rows[0]["proceso_activo"].ToString().ToUpper().Equals("FALSE"));
                    if (blnLocked)
                    {
                        // desabilitar
                        _objCaptureView.SetDisable();
                        _objCaptureView.ShowUnlockButton = false;
                    }
                    // A null or false interactive flag hides the unlock button. An interactive
                    // exam is always disabled, and it shows the button only when it is not
                    // completed and not locked above. For example, an interactive, incomplete exam
                    // on an active vacancy gives a disabled form with the button shown.
                    if (dtExam.Rows[0]["interactive"] != DBNull.Value)
                        if ((bool)dtExam.Rows[0]["interactive"])
                        {
                            // desabilitar
                            _objCaptureView.SetDisable();
                            if ((bool)dtExam.Rows[0]["completada"])
                                _objCaptureView.ShowUnlockButton = false;
                            else if (!blnLocked)
                                _objCaptureView.ShowUnlockButton = true;
                        }
                        else
                            _objCaptureView.ShowUnlockButton = false;
                    else
                        _objCaptureView.ShowUnlockButton = false;

                    _objCaptureView.QuestionarieID = (int)dtExam.Rows[0]["id_cuestionario"];

                    // The questions are read for the whole questionnaire and passed to both
                    // section bindings, while the section query supplies each section's own data.
                    DataTable dtQuestions = objModel.GetQuestionsByQuestionarieID(LanguageID, _objCaptureView.QuestionarieID);
                    DataTable dtQuestionarieSections = objModel.GetSectionsListByQuestionarieID(LanguageID, _objCaptureView.QuestionarieID);
                    DataTable dtQuestionary = objModel.GetQuestionary(_objCaptureView.QuestionarieID);
                    if (dtQuestionary.Rows.Count > 0)
                    {
                        // Test Info
                        _objCaptureView.TestID = (int)dtQuestionary.Rows[0]["id_prueba"];

                        DataTable dtPrueba = objModel.GetTest(_objCaptureView.LanguageID, _objCaptureView.TestID, false);
                        if (dtPrueba.Rows.Count > 0)
                        {
                            _objCaptureView.TestTitle = dtPrueba.Rows[0]["nombre_estudio"].ToString();
                            _objCaptureView.AutoSaveMiutes = (int)dtPrueba.Rows[0]["tiempo_autoguardado"];
                            // Rows per column fall back to 4 when null. tiempo_autoguardado, by
                            // contrast, is cast directly and must hold a non-null int.
                            _objCaptureView.RowsPerColumn = dtPrueba.Rows[0]["columnas_por_renglon"] != DBNull.Value ? (int)dtPrueba.Rows[0]["columnas_por_renglon"] : 4;
                        }

                        // MaxAnswer is set to 4 whenever a questionary row exists, whether or not
                        // a test row was found.
                        _objCaptureView.MaxAnswer = 4;
                    }

                    if (dtQuestionarieSections.Rows.Count > 0)
                    {
                        // Row 0 of the sections feeds the first section and row 1 the second. Once
                        // any section exists, a second row must exist too, or the index throws.
                        _objCaptureView.SectionID = (int)dtQuestionarieSections.Rows[0]["id_seccion_cuestionario"];
                        _objCaptureView.SectionShortInstructions = dtQuestionarieSections.Rows[0]["instrucciones_cortas_texto"].ToString();
                        _objCaptureView.SectionPosition = (int)dtQuestionarieSections.Rows[0]["posicionamiento"];
                        _objCaptureView.SectionTitle = dtQuestionarieSections.Rows[0]["seccion_descripcion"].ToString();

                        DataTable dtQuestionsAnswers = objModel.GetQuestionsAnswersCleGorBySectionID(_objCaptureView.LanguageID, _objCaptureView.ExamID, _objCaptureView.SectionID);

                        // NumberOfQuestions counts only the first section's answer rows.
                        _objCaptureView.NumberOfQuestions = dtQuestionsAnswers.Rows.Count;

                        _objCaptureView.QuestionsAnswersBind(dtQuestions, dtQuestionsAnswers);

                        // The same but for the second section
                        _objCaptureView.SectionID2 = (int)dtQuestionarieSections.Rows[1]["id_seccion_cuestionario"];
                        _objCaptureView.SectionShortInstructions2 = dtQuestionarieSections.Rows[1]["instrucciones_cortas_texto"].ToString();
                        _objCaptureView.SectionPosition2 = (int)dtQuestionarieSections.Rows[1]["posicionamiento"];
                        _objCaptureView.SectionTitle2 = dtQuestionarieSections.Rows[1]["seccion_descripcion"].ToString();

                        DataTable dtQuestionsAnswers2 = objModel.GetQuestionsAnswersCleGorBySectionID(_objCaptureView.LanguageID, _objCaptureView.ExamID, _objCaptureView.SectionID2);

                        _objCaptureView.QuestionsAnswersBind2(dtQuestions, dtQuestionsAnswers2);
                    }
                }
            }
        }
        public int CountAnswers()
        {
            // Counts the choices currently entered, without saving them. Each question can add one
            // "more" row and one "less" row, and only when the parsed answer ID is above 0. For
            // example, 3 questions that all have a "more" choice, two of them also with a "less"
            // choice, give 5.
            ModelPsychometric objModel = new ModelPsychometric();

            // Obtengo las preguntas de la seccion actual
            DataTable dtQuestions = objModel.GetQuestionsList(this._objCaptureView.LanguageID, this._objCaptureView.QuestionarieID);

            // GetExamAnswer(-1) supplies the column layout for the new rows.
            DataTable dtTempAnswer = objModel.GetExamAnswer(-1);

            foreach (DataRow dr in dtQuestions.Rows)
            {
                #region GORDON
                // /////////
                // Opcion Mas
                string[] valueAdded;
                // Opcion elegida
                valueAdded = _objCaptureView.GetValueAnswer(dr["posicionamiento"].ToString(), true);
                int answerAdded = ModelUtils.ParseInt(valueAdded[0], 0);

                DataRow drMoreAnswer = dtTempAnswer.NewRow();
                drMoreAnswer["id_examen_persona"] = _objCaptureView.ExamID;
                drMoreAnswer["id_respuestas_prueba"] = answerAdded;
                drMoreAnswer["id_preguntas_prueba"] = dr["id_preguntas_prueba"];
                drMoreAnswer["resp_mas"] = 1;
                if (answerAdded > 0)
                    dtTempAnswer.Rows.Add(drMoreAnswer);
                // /////////
                // Opcion Menos
                string[] valueLess;
                // Opcion elegida
                valueLess = _objCaptureView.GetValueAnswer(dr["posicionamiento"].ToString(), false);
                int answerLess = ModelUtils.ParseInt(valueLess[0], 0);

                DataRow drLessAnswer = dtTempAnswer.NewRow();
                drLessAnswer["id_examen_persona"] = _objCaptureView.ExamID;
                drLessAnswer["id_respuestas_prueba"] = answerLess;
                drLessAnswer["id_preguntas_prueba"] = dr["id_preguntas_prueba"];
                drLessAnswer["resp_menos"] = 1;
                if (answerLess > 0)
                    dtTempAnswer.Rows.Add(drLessAnswer);
                #endregion
            }
            return dtTempAnswer.Rows.Count;
        }
        /// <summary>
        /// Guarda las respuestas del candidato
        /// </summary>
        private void SaveQuestionsAnswers(bool calculateResults)
        {
            // Runs when SaveGordonCapture is raised. When calculateResults is true, results are
            // also computed and the exam status updated, after the answers are stored.
            ModelPsychometric objModel = new ModelPsychometric();
            InteractiveBusinessComponent objInteractiveComponent = new InteractiveBusinessComponent();

            // Obtengo las preguntas de la seccion actual
            DataTable dtQuestions = objModel.GetQuestionsList(this._objCaptureView.LanguageID, this._objCaptureView.QuestionarieID);

            DataTable dtTempAnswer = objModel.GetExamAnswer(-1);

            #region GORDON
            // Unlike CountAnswers, every question adds both rows even when nothing was entered,
            // with the answer ID set to 0. So 20 questions always give 40 rows.
            foreach (DataRow dr in dtQuestions.Rows)
            {
                // /////////
                // Opcion Mas
                string[] valueAdded;
                // Opcion elegida
                valueAdded = _objCaptureView.GetValueAnswer(dr["posicionamiento"].ToString(), true);
                int answerAdded = ModelUtils.ParseInt(valueAdded[0], 0);

                DataRow drMoreAnswer = dtTempAnswer.NewRow();
                drMoreAnswer["id_examen_persona"] = _objCaptureView.ExamID;
                drMoreAnswer["id_respuestas_prueba"] = answerAdded;
                drMoreAnswer["id_preguntas_prueba"] = dr["id_preguntas_prueba"];
                drMoreAnswer["resp_mas"] = 1;
                dtTempAnswer.Rows.Add(drMoreAnswer);
                // /////////
                // Opcion Menos
                string[] valueLess;
                // Opcion elegida
                valueLess = _objCaptureView.GetValueAnswer(dr["posicionamiento"].ToString(), false);
                int answerLess = ModelUtils.ParseInt(valueLess[0], 0);

                DataRow drLessAnswer = dtTempAnswer.NewRow();
                drLessAnswer["id_examen_persona"] = _objCaptureView.ExamID;
                drLessAnswer["id_respuestas_prueba"] = answerLess;
                drLessAnswer["id_preguntas_prueba"] = dr["id_preguntas_prueba"];
                drLessAnswer["resp_menos"] = 1;
                dtTempAnswer.Rows.Add(drLessAnswer);
            }
            #endregion

            // With at least one question this check always passes; with none, nothing is saved.
            if (dtTempAnswer.Rows.Count > 0)
            {
                objModel.SaveAnswers3(dtTempAnswer);
                // The section record is written only for the first section's ID, with false and 0
                // as its last arguments.
                objModel.SaveExamSection((long)dtTempAnswer.Rows[0]["id_examen_persona"], _objCaptureView.SectionID, false, 0);

                if (calculateResults)
                {
                    // The ObtenerTopeRendimiento value for the current company is passed to
                    // CalculateP2Results, and the status update follows only after that
                    // calculation.
                    int topeRendimiento = objModel.ObtenerTopeRendimiento(this._objCaptureView.CurrentCompanyConfiguration.CompanyID);
                    objInteractiveComponent.CalculateP2Results(_objCaptureView.ExamID, _objCaptureView.PersonProcessID, topeRendimiento);
                    objModel.UpdateExamStatus(_objCaptureView.ExamID, false, _objCaptureView.PersonProcessID, _objCaptureView.ShowCompetences);
                }
            }
        }

        public void Clean_Test(long id_examen_persona)
        {
            ModelPsychometric objModel = new ModelPsychometric();
            // The exam ID comes from the caller, not from the view's ExamID, and is paired with
            // the view's PersonProcessID.
            objModel.CleanTest(id_examen_persona, _objCaptureView.PersonProcessID);
        }

        /// <summary>
        /// Gets the first question of the second section
        /// </summary>
        /// <param name="examID">The exam ID</param>
        /// <returns></returns>
        public int GetGordon_FirstQuestionSection2(long examID)
        {
            ModelPsychometric objModel = new ModelPsychometric();
            // Returns whatever the model method of the same name gives for the given exam ID.
            return objModel.GetGordon_FirstQuestionSection2(examID);
        }

        private void UnlockGordonExam()
        {
            ModelPsychometric objModel = new ModelPsychometric();
            // Runs when UnlockExam is raised and unlocks the view's current exam.
            objModel.UnlockExam(_objCaptureView.ExamID);
        }
        #endregion 

        #endregion
    }
}
