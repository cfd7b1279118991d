/*
 * Handles capture for a test in which each question has four answer slots, numbered 1 to 4 and
 * marked Rasgo 1 to 4. On first load it checks the vacancy, exam, questionnaire, test and section
 * rows and pushes the candidate name, lock state, IDs, headers and the question grid onto
 * ILifoCaptureView. The view raises save and unlock events, which are wired in the constructor.
 * For each question in the current section, CountAnswers and SaveQuestionsAnswers read the four
 * slots back from the view by position and slot number, and queue a row for each slot that has a
 * non-empty value. The count returns the number of queued rows. The save persists them and, on
 * request, computes results and updates the exam status. Both read the SectionID that BindCapture
 * stored on the view.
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
    public class LifoCapturePresenter:BasePresenter
    {
        /// <summary>
        /// The view supplies IDs and slot values and receives every displayed value, including lock
        /// state and the question grid.
        /// </summary>
        ILifoCaptureView _objCaptureView;
        /// <summary>
        /// A single model instance is shared by binding, counting, saving, cleaning and unlocking.
        /// </summary>
        ModelPsychometric objModel;

        #region """  CONSTRUCTORS  """

        /// <summary>
        /// Subscribes SaveQuestionsAnswers and UnlockExam to the view's events, so those handlers
        /// run only once this presenter exists.
        /// </summary>
        public LifoCapturePresenter(ILifoCaptureView view)
            : base(view)
        {
            objModel = new ModelPsychometric();
            _objCaptureView = view;
            _objCaptureView.SaveLifoCapture += new LifoCaptureSaveHandler(this.SaveQuestionsAnswers);
            _objCaptureView.UnlockExam += new UnlockExamHandler(this.UnlockExam); 
        }

        #endregion

        #region """  PRESENTERS  """

        /// <summary>
        /// Consula los datos para el inicio de la aplicacion de la prueba
        /// </summary>
        public void InitializeView()
        {
            // Data is bound only on the first request. Postbacks rely on the event handlers.
            if (_objCaptureView.PageIsPostBack == false)
            {
                BindCapture();
            }
        }

        #endregion

        #region """  SECTION METHODS AND FUNCTIONS """

        /// <summary>
        /// Cuenta el numero de respuestas contesta
        /// </summary>
        public int CountAnswers()
        {

            string[] values = new string[2];
            int intAnswerID;

            DataRow rowAnswer;
            // Uses the LanguageID inherited from the base class. BindCapture uses the view's
            // LanguageID for some lookups.
            DataTable tblQuestions = objModel.GetQuestionsListBySectionID(this.LanguageID, _objCaptureView.SectionID, false);
            DataTable tblExamAnswer = objModel.GetExamAnswer(-1);

            foreach (DataRow questions in tblQuestions.Rows)
            {

                // For slot n the view returns [0] as the entered value and [1] as the answer ID
                // text. A row counts only when [0] is non-empty, whatever the ID, so unparsable ID
                // text still counts and is stored as 0.
                values = _objCaptureView.GetValueAnswer(questions["posicionamiento"].ToString(), 1);

                //Rasgo 1
                intAnswerID = ModelUtils.ParseInt(values[1], 0);
                rowAnswer = tblExamAnswer.NewRow();
                rowAnswer["id_examen_persona"] = _objCaptureView.ExamID;
                rowAnswer["id_respuestas_prueba"] = intAnswerID;
                rowAnswer["id_preguntas_prueba"] = questions["id_preguntas_prueba"];
                if (!string.IsNullOrEmpty(values[0]))
                {
                    rowAnswer["resp_numero"] = values[0];
                    tblExamAnswer.Rows.Add(rowAnswer);
                }

                // Slots 2 to 4 repeat the same steps. Each slot builds a fresh row, so rows from
                // earlier slots are not overwritten.
                values = _objCaptureView.GetValueAnswer(questions["posicionamiento"].ToString(), 2);

                //Rasgo 2
                intAnswerID = ModelUtils.ParseInt(values[1], 0);
                rowAnswer = tblExamAnswer.NewRow();
                rowAnswer["id_examen_persona"] = _objCaptureView.ExamID;
                rowAnswer["id_respuestas_prueba"] = intAnswerID;
                rowAnswer["id_preguntas_prueba"] = questions["id_preguntas_prueba"];
                if (!string.IsNullOrEmpty(values[0]))
                {
                    rowAnswer["resp_numero"] = values[0];
                    tblExamAnswer.Rows.Add(rowAnswer);
                }

                values = _objCaptureView.GetValueAnswer(questions["posicionamiento"].ToString(), 3);

                //Rasgo 3
                intAnswerID = ModelUtils.ParseInt(values[1], 0);
                rowAnswer = tblExamAnswer.NewRow();
                rowAnswer["id_examen_persona"] = _objCaptureView.ExamID;
                rowAnswer["id_respuestas_prueba"] = intAnswerID;
                rowAnswer["id_preguntas_prueba"] = questions["id_preguntas_prueba"];
                if (!string.IsNullOrEmpty(values[0]))
                {
                    rowAnswer["resp_numero"] = values[0];
                    tblExamAnswer.Rows.Add(rowAnswer);
                }

                values = _objCaptureView.GetValueAnswer(questions["posicionamiento"].ToString(), 4);

                //Rasgo 4
                intAnswerID = ModelUtils.ParseInt(values[1], 0);
                rowAnswer = tblExamAnswer.NewRow();
                rowAnswer["id_examen_persona"] = _objCaptureView.ExamID;
                rowAnswer["id_respuestas_prueba"] = intAnswerID;
                rowAnswer["id_preguntas_prueba"] = questions["id_preguntas_prueba"];
                if (!string.IsNullOrEmpty(values[0]))
                {
                    rowAnswer["resp_numero"] = values[0]; 
                    tblExamAnswer.Rows.Add(rowAnswer);
                }
            }

            // Counts filled slots across the section, not questions. For example, 5 questions with
            // all four slots filled return 20; leaving slot 4 empty on two of them returns 18.
            return tblExamAnswer.Rows.Count;
        }

        #endregion

        #region """  COMMON METHODS AND FUNCTIONS  """

        /// <summary>
        /// Toma los datos de la pagina para comenzar la aplicacion de la prueba
        /// </summary>
        public void BindCapture()
        {

            DataTable tblPersonalInformation = objModel.GetPersonalInformationByPersonID(_objCaptureView.PersonProcessID, _objCaptureView.CurrentCompanyConfiguration.CompanyID);
            // VacantID is stored on the view before the vacancy lookup reads it back.
            _objCaptureView.VacantID = objModel.GetVacancyIdByProcess(_objCaptureView.PersonProcessID);
            DataTable tblVacancy = objModel.GetVacancy(_objCaptureView.VacantID, _objCaptureView.CurrentIdentity.Id_Persona);

            // Everything after this depends on a vacancy row. With none, the view gets no name,
            // IDs, lock state or questions; only VacantID has been set.
            if (tblVacancy.Rows.Count > 0)
            {
                DataTable tblExam = objModel.GetExam(_objCaptureView.ExamID , _objCaptureView.PersonProcessID);

                // Joins the four name parts with single spaces. An empty middle part leaves a
                // double space.
                if (tblPersonalInformation.Rows.Count > 0)
                    _objCaptureView.CandidateName = tblPersonalInformation.Rows[0]["primer_nombre"].ToString() + ' ' + tblPersonalInformation.Rows[0]["segundo_nombre"].ToString() + ' ' + tblPersonalInformation.Rows[0]["apellido_paterno"].ToString() + ' ' + tblPersonalInformation.Rows[0]["apellido_materno"].ToString();
                
                    // This is reached even without a personal-information row, and then the
                    // proceso_activo check below is skipped.
                    if (tblExam.Rows.Count > 0)
                    {

                        // int.Parse throws on a DBNull or non-numeric contador_ediciones.
                        _objCaptureView.Calculated_Times = int.Parse(tblExam.Rows[0]["contador_ediciones"].ToString());

                        // The vacancy row is read without a row check because the enclosing test
                        // guarantees one exists. Any of the three conditions locks the capture.
                        bool blnLocked = tblExam.Rows[0]["retomado"].ToString().Equals("1") || int.Parse(tblVacancy.Rows[0]["id_estatus"].ToString()) != 1 || (tblPersonalInformation.Rows.Count > 0 && !Convert.ToBoolean(tblPersonalInformation.Rows[0]["proceso_activo"].ToString()));
                        if (blnLocked)
                        {
                            _objCaptureView.SetDisable();
                            _objCaptureView.ShowUnlockButton = false;
                        }

                        // Interactive exams are disabled, and the unlock button is shown only when
                        // the exam is neither completed nor locked. Non-interactive exams are not
                        // re-enabled here, so a locked one stays disabled. Example: interactive
                        // true, completada false and blnLocked true calls SetDisable twice and
                        // keeps the button hidden.
                        if (DBNull.Value != tblExam.Rows[0]["interactive"])
                        {
                            if ((bool)tblExam.Rows[0]["interactive"])
                            {
                                _objCaptureView.SetDisable();
                                if ((bool)tblExam.Rows[0]["completada"])
                                    _objCaptureView.ShowUnlockButton = false;
                                else if (!blnLocked)
                                    _objCaptureView.ShowUnlockButton = true;
                            }
                            else
                            {
                                _objCaptureView.ShowUnlockButton = false;
                            }
                        }
                        else { _objCaptureView.ShowUnlockButton = false; }


                        // The exam row's questionnaire ID drives the question, section and
                        // questionnaire lookups below.
                        _objCaptureView.QuestionarieID = (int)tblExam.Rows[0]["id_cuestionario"];
                        DataTable tblQuestions = objModel.GetQuestionsLifoByQuestionarieID(this.LanguageID, _objCaptureView.QuestionarieID);
                        // Only the first section of the questionnaire is used for the rest of
                        // binding.
                        DataTable tblQuestionarieSection = objModel.GetSectionsListByQuestionarieID(this.LanguageID, _objCaptureView.QuestionarieID);
                        DataTable tblQuestionary = objModel.GetQuestionary(_objCaptureView.QuestionarieID);

                        // TestID and the test header are set only when the questionnaire row
                        // exists.
                        if (tblQuestionary.Rows.Count > 0)
                        {
                            _objCaptureView.TestID = (int)tblQuestionary.Rows[0]["id_prueba"];
                            DataTable tblTest = objModel.GetTest(_objCaptureView.LanguageID, _objCaptureView.TestID, false);
                            if (tblTest.Rows.Count > 0)
                            {
                                _objCaptureView.TestTitle = tblTest.Rows[0]["nombre_estudio"].ToString();
                                // The auto-save and column values are cast to int without a DBNull
                                // check, so the test row must carry them.
                                _objCaptureView.AutoSaveMiutes = (int)tblTest.Rows[0]["tiempo_autoguardado"];
                                _objCaptureView.RowsPerColumn = (int)tblTest.Rows[0]["columnas_por_renglon"];
                            }

                            // MaxAnswer is fixed at 4 whenever the questionnaire row exists, even
                            // if the test row is missing. This matches the four slots read in
                            // counting and saving.
                            _objCaptureView.MaxAnswer = 4;
                        }
                        if (tblQuestionarieSection.Rows.Count > 0)
                        {
                            // This SectionID is the one the count and save handlers later use to
                            // pick questions.
                            _objCaptureView.SectionID = (int)tblQuestionarieSection.Rows[0]["id_seccion_cuestionario"];
                            // Capture instructions are preferred. When they are empty, which
                            // includes DBNull since its ToString is empty, the short instructions
                            // are shown instead.
                            if (!string.IsNullOrEmpty(tblQuestionarieSection.Rows[0]["instrucciones_captura_texto"].ToString()))
                                _objCaptureView.SectionShortInstructions = tblQuestionarieSection.Rows[0]["instrucciones_captura_texto"].ToString();
                            else
                                _objCaptureView.SectionShortInstructions = tblQuestionarieSection.Rows[0]["instrucciones_cortas_texto"].ToString();

                            _objCaptureView.SectionPosition = (int)tblQuestionarieSection.Rows[0]["posicionamiento"];
                            _objCaptureView.SectionTitle = tblQuestionarieSection.Rows[0]["seccion_descripcion"].ToString();
                            // Captured answers for this exam and section are loaded first. If none
                            // come back, a second model query supplies rows so that the grid is
                            // still bound.
                            DataTable tblQuestionsAnswers = objModel.GetLifoQuestionsBySeccionID(_objCaptureView.LanguageID, _objCaptureView.ExamID, _objCaptureView.SectionID);
                            if (tblQuestionsAnswers.Rows.Count == 0)
                            {
                                tblQuestionsAnswers = objModel.GetQuestionsAnswersCleGorBySectionID(_objCaptureView.LanguageID, _objCaptureView.ExamID, _objCaptureView.SectionID);
                            }
                            // NumberOfQuestions is the row count of whichever answer table was
                            // used.
                            _objCaptureView.NumberOfQuestions = tblQuestionsAnswers.Rows.Count;
                            _objCaptureView.QuestionsAnswersBind(tblQuestions, tblQuestionsAnswers);
                        }
                    }
                }

            

        }

        /// <summary>
        /// Guarda las respuestas que fueron contestadas por el usuario
        /// </summary>
        void SaveQuestionsAnswers(bool calculateResults)
        {
            string[] values = new string[2];
            int intAnswerID;

            DataTable tblQuestions = objModel.GetQuestionsListBySectionID(this.LanguageID, _objCaptureView.SectionID, false);
            DataRow rowAnswer;
            DataTable tblExamAnswer = objModel.GetExamAnswer(-1);

            foreach (DataRow questions in tblQuestions.Rows)
            {
               
                // Slots left empty are skipped, and no delete is issued for them.
                values = _objCaptureView.GetValueAnswer(questions["posicionamiento"].ToString(),1);

                //Rasgo 1
                intAnswerID = ModelUtils.ParseInt(values[1], 0);
                rowAnswer = tblExamAnswer.NewRow();
                rowAnswer["id_examen_persona"] = _objCaptureView.ExamID;
                rowAnswer["id_respuestas_prueba"] = intAnswerID;
                rowAnswer["id_preguntas_prueba"] = questions["id_preguntas_prueba"];
                if (!string.IsNullOrEmpty(values[0]))
                {
                    rowAnswer["resp_numero"] = values[0];
                    tblExamAnswer.Rows.Add(rowAnswer);
                }

                values = _objCaptureView.GetValueAnswer(questions["posicionamiento"].ToString(), 2);

                //Rasgo 2
                intAnswerID = ModelUtils.ParseInt(values[1], 0); 
                rowAnswer = tblExamAnswer.NewRow();
                rowAnswer["id_examen_persona"] = _objCaptureView.ExamID;
                rowAnswer["id_respuestas_prueba"] = intAnswerID;
                rowAnswer["id_preguntas_prueba"] = questions["id_preguntas_prueba"];
                if (!string.IsNullOrEmpty(values[0]))
                {
                    rowAnswer["resp_numero"] = values[0]; 
                    tblExamAnswer.Rows.Add(rowAnswer);
                }

                values = _objCaptureView.GetValueAnswer(questions["posicionamiento"].ToString(), 3);

                //Rasgo 3
                intAnswerID = ModelUtils.ParseInt(values[1], 0); 
                rowAnswer = tblExamAnswer.NewRow();
                rowAnswer["id_examen_persona"] = _objCaptureView.ExamID;
                rowAnswer["id_respuestas_prueba"] = intAnswerID;
                rowAnswer["id_preguntas_prueba"] = questions["id_preguntas_prueba"];
                if (!string.IsNullOrEmpty(values[0]))
                {
                    rowAnswer["resp_numero"] = values[0]; 
                    tblExamAnswer.Rows.Add(rowAnswer);
                }

                values = _objCaptureView.GetValueAnswer(questions["posicionamiento"].ToString(), 4);
                //Rasgo 4
                intAnswerID = ModelUtils.ParseInt(values[1], 0); 
                rowAnswer = tblExamAnswer.NewRow();
                rowAnswer["id_examen_persona"] = _objCaptureView.ExamID;
                rowAnswer["id_respuestas_prueba"] = intAnswerID;
                rowAnswer["id_preguntas_prueba"] = questions["id_preguntas_prueba"];
                if (!string.IsNullOrEmpty(values[0]))
                {
                    rowAnswer["resp_numero"] = values[0]; 
                    tblExamAnswer.Rows.Add(rowAnswer);
                }
            }

            // When no slot has a value, nothing is written: no answers, no section update and no
            // results, whatever calculateResults is.
            if (tblExamAnswer.Rows.Count > 0)
            {
                objModel.SaveAnswers3(tblExamAnswer);
                // The exam ID for the section update is read from the first queued row, which
                // holds the same ExamID written into every row.
                objModel.SaveExamSection((long)tblExamAnswer.Rows[0]["id_examen_persona"], _objCaptureView.SectionID, false, 0);

                // With false, the answers and section are stored without computing results or
                // changing the exam status.
                if (calculateResults)
                {
                    InteractiveBusinessComponent ibc;
                    ibc = new InteractiveBusinessComponent();
                    // Results are computed before the status update, which also receives Has_Comp
                    // from the view.
                    ibc.CalculateP12Results(_objCaptureView.ExamID, _objCaptureView.PersonProcessID);
                    objModel.UpdateExamStatus(_objCaptureView.ExamID, false, _objCaptureView.PersonProcessID,_objCaptureView.Has_Comp);
                }
            }
        
        }                

        #endregion


        #region """  INFORMATION METHODS AND FUNCTIONS  """

        /// <summary>
        /// Not attached to any view event here, so callers invoke it directly.
        /// </summary>
        public void Clean_Test()
        {
            objModel.CleanTest(_objCaptureView.ExamID, _objCaptureView.PersonProcessID);  
        }

        /// <summary>
        /// Libera el examen para activarlo
        /// </summary>
        void UnlockExam()
        {            
            // Handles the view's UnlockExam event. It only updates the exam through the model and
            // does not refresh the view.
            objModel.UnlockExam(_objCaptureView.ExamID);       
        }


        #endregion
    }


    

}
