/*
 * Handles capture for a test in which each question takes two answers, fetched from the view with
 * a true flag and with a false flag. On first load it checks the vacancy, exam, questionnaire,
 * test and section rows and pushes the candidate name, lock state, IDs, headers and the question
 * grid onto IValoresCaptureView. Save and unlock events from the view are wired in the
 * constructor. CountAnswers and SaveQuestionsAnswers walk the questions of the SectionID stored
 * during binding. They queue one row for each non-empty answer, with the value in resp_mas or
 * resp_menos and also in resp_numero. The save persists these rows and, on request, computes
 * results and updates the exam status.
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
    public class ValoresCapturePresenter:BasePresenter
    {
        /// <summary>
        /// The view supplies IDs and answers and receives every displayed value.
        /// </summary>
        IValoresCaptureView _objCaptureView;
        /// <summary>
        /// A single model instance is shared by all methods of this presenter.
        /// </summary>
        ModelPsychometric objModel;

        #region """  CONSTRUCTORS  """

        /// <summary>
        /// Subscribes the save and unlock handlers, so the view's events reach this presenter only
        /// after construction.
        /// </summary>
        public ValoresCapturePresenter(IValoresCaptureView view)
            : base(view)
        {
            objModel = new ModelPsychometric();
            _objCaptureView = view;
            _objCaptureView.SaveValoresCapture += new ValoresCaptureSaveHandler(this.SaveQuestionsAnswers);
            _objCaptureView.UnlockExam += new UnlockExamHandler(this.UnlockExam); 
        }

        #endregion

        #region """  PRESENTERS  """

        /// <summary>
        /// Consulta los datos para el inicio de la aplicacion de la prueba
        /// </summary>
        public void InitializeView()
        {
            // Binding happens only on the first request. Postbacks rely on the event handlers.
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
            // Questions of the section stored on the view by BindCapture, in the inherited
            // LanguageID.
            DataTable tblQuestions = objModel.GetQuestionsListBySectionID(this.LanguageID, _objCaptureView.SectionID, false);
            DataTable tblExamAnswer = objModel.GetExamAnswer(-1);
            

            foreach (DataRow questions in tblQuestions.Rows)
            {

                // With true the view returns the first answer, stored in resp_mas; with false it
                // returns the second, stored in resp_menos. In both cases [0] is the value and [1]
                // is the answer ID text, which becomes 0 when it cannot be parsed.
                values = _objCaptureView.GetValueAnswer(questions["posicionamiento"].ToString(), true);

                //Mas R
                intAnswerID = ModelUtils.ParseInt(values[1], 0);
                rowAnswer = tblExamAnswer.NewRow();
                rowAnswer["id_examen_persona"] = _objCaptureView.ExamID;
                rowAnswer["id_respuestas_prueba"] = intAnswerID;
                rowAnswer["id_preguntas_prueba"] = questions["id_preguntas_prueba"];
                // A row is queued only when a value was entered. The ID alone never decides it.
                if (!string.IsNullOrEmpty(values[0]))
                {
                    rowAnswer["resp_mas"] = values[0]; 
                    rowAnswer["resp_numero"] = values[0];
                    tblExamAnswer.Rows.Add(rowAnswer);
                }

                values = _objCaptureView.GetValueAnswer(questions["posicionamiento"].ToString(), false);

                //Menos R
                intAnswerID = ModelUtils.ParseInt(values[1], 0);
                rowAnswer = tblExamAnswer.NewRow();
                rowAnswer["id_examen_persona"] = _objCaptureView.ExamID;
                rowAnswer["id_respuestas_prueba"] = intAnswerID;
                rowAnswer["id_preguntas_prueba"] = questions["id_preguntas_prueba"];
                if (!string.IsNullOrEmpty(values[0]))
                {
                    rowAnswer["resp_menos"] = values[0]; 
                    rowAnswer["resp_numero"] = values[0];
                    tblExamAnswer.Rows.Add(rowAnswer);
                }
            }

            // Counts filled answers, not questions. For example, 9 questions, 8 with both answers
            // and 1 with only the true-flag answer, return 17.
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

            // Without a vacancy row, nothing past VacantID is set on the view.
            if (tblVacancy.Rows.Count > 0)
            {
                DataTable tblExam = objModel.GetExam(_objCaptureView.ExamID , _objCaptureView.PersonProcessID);
                

                // Joins the four name parts with single spaces. An empty part leaves a double
                // space.
                if (tblPersonalInformation.Rows.Count > 0)
                    _objCaptureView.CandidateName = tblPersonalInformation.Rows[0]["primer_nombre"].ToString() + ' ' + tblPersonalInformation.Rows[0]["segundo_nombre"].ToString() + ' ' + tblPersonalInformation.Rows[0]["apellido_paterno"].ToString() + ' ' + tblPersonalInformation.Rows[0]["apellido_materno"].ToString();
                
                    // The exam block runs even when no personal-information row exists. In that
                    // case the proceso_activo check below is skipped.
                    if (tblExam.Rows.Count > 0)
                    {
                        // int.Parse throws on a DBNull or non-numeric contador_ediciones.
                        _objCaptureView.Calculated_Times = int.Parse(tblExam.Rows[0]["contador_ediciones"].ToString());

                        // The vacancy row is read directly because the enclosing check guarantees
                        // it. Any one of the three conditions locks the capture.
                        bool blnLocked = tblExam.Rows[0]["retomado"].ToString().Equals("1") || int.Parse(tblVacancy.Rows[0]["id_estatus"].ToString()) != 1 || (tblPersonalInformation.Rows.Count > 0 && !Convert.ToBoolean(tblPersonalInformation.Rows[0]["proceso_activo"].ToString()));
                        if (blnLocked)
                        {
                            _objCaptureView.SetDisable();
                            _objCaptureView.ShowUnlockButton = false;
                        }

                        // Interactive exams are always disabled, and unlock is offered only when
                        // the exam is not completed and not locked. Non-interactive exams are
                        // never re-enabled here.
                        if (DBNull.Value != tblExam.Rows[0]["interactive"])
                        {
                            if ((bool)tblExam.Rows[0]["interactive"])
                            {
                                _objCaptureView.SetDisable();
                                // completada is cast without a DBNull check, so interactive exam
                                // rows must carry a value.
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
                        // questionnaire lookups.
                        _objCaptureView.QuestionarieID = (int)tblExam.Rows[0]["id_cuestionario"];
                        DataTable tblQuestions = objModel.GetQuestionsByQuestionarieID(this.LanguageID, _objCaptureView.QuestionarieID);
                        // Only the first section returned is bound.
                        DataTable tblQuestionarieSection = objModel.GetSectionsListByQuestionarieID(this.LanguageID, _objCaptureView.QuestionarieID);
                        DataTable tblQuestionary = objModel.GetQuestionary(_objCaptureView.QuestionarieID);

                        if (tblQuestionary.Rows.Count > 0)
                        {
                            _objCaptureView.TestID = (int)tblQuestionary.Rows[0]["id_prueba"];
                            DataTable tblTest = objModel.GetTest(_objCaptureView.LanguageID,_objCaptureView.TestID, false);
                            if (tblTest.Rows.Count > 0)
                            {
                                _objCaptureView.TestTitle = tblTest.Rows[0]["nombre_estudio"].ToString();
                                // These casts to int assume the test row holds non-null values.
                                _objCaptureView.AutoSaveMiutes = (int)tblTest.Rows[0]["tiempo_autoguardado"];
                                _objCaptureView.RowsPerColumn = (int)tblTest.Rows[0]["columnas_por_renglon"];
                            }

                            // MaxAnswer is set to 4 whenever the questionnaire row exists, even if
                            // the test row is missing.
                            _objCaptureView.MaxAnswer = 4;
                        }

                        if (tblQuestionarieSection.Rows.Count > 0)
                        {
                            _objCaptureView.SectionID = (int)tblQuestionarieSection.Rows[0]["id_seccion_cuestionario"];
                            // Capture instructions are used when present. Otherwise the short
                            // instructions are shown; DBNull counts as empty here.
                            if (!string.IsNullOrEmpty(tblQuestionarieSection.Rows[0]["instrucciones_captura_texto"].ToString()))
                                _objCaptureView.SectionShortInstructions = tblQuestionarieSection.Rows[0]["instrucciones_captura_texto"].ToString();
                            else
                                _objCaptureView.SectionShortInstructions = tblQuestionarieSection.Rows[0]["instrucciones_cortas_texto"].ToString();

                            _objCaptureView.SectionPosition = (int)tblQuestionarieSection.Rows[0]["posicionamiento"];
                            _objCaptureView.SectionTitle = tblQuestionarieSection.Rows[0]["seccion_descripcion"].ToString();
                            // Captured answers for this exam and section are tried first. If none
                            // come back, a second model query supplies the rows to bind.
                            DataTable tblQuestionsAnswers = objModel.GetQuestionsAnswersValBySectionID(_objCaptureView.LanguageID, _objCaptureView.ExamID, _objCaptureView.SectionID);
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

                values = _objCaptureView.GetValueAnswer(questions["posicionamiento"].ToString(), true);

                //Mas R
                intAnswerID = ModelUtils.ParseInt(values[1], 0);
                rowAnswer = tblExamAnswer.NewRow();
                rowAnswer["id_examen_persona"] = _objCaptureView.ExamID;
                rowAnswer["id_respuestas_prueba"] = intAnswerID;
                rowAnswer["id_preguntas_prueba"] = questions["id_preguntas_prueba"];
                if (!string.IsNullOrEmpty(values[0]))
                {
                    rowAnswer["resp_mas"] = values[0];
                    rowAnswer["resp_numero"] = values[0];
                    tblExamAnswer.Rows.Add(rowAnswer);
                }

                values = _objCaptureView.GetValueAnswer(questions["posicionamiento"].ToString(), false);

                //Menos R
                intAnswerID = ModelUtils.ParseInt(values[1], 0);
                rowAnswer = tblExamAnswer.NewRow();
                rowAnswer["id_examen_persona"] = _objCaptureView.ExamID;
                rowAnswer["id_respuestas_prueba"] = intAnswerID;
                rowAnswer["id_preguntas_prueba"] = questions["id_preguntas_prueba"];
                if (!string.IsNullOrEmpty(values[0]))
                {
                    rowAnswer["resp_menos"] = values[0];
                    rowAnswer["resp_numero"] = values[0];
                    tblExamAnswer.Rows.Add(rowAnswer);
                }
            }

            // With no answer entered, nothing is saved and no results are computed, even when
            // calculateResults is true.
            if (tblExamAnswer.Rows.Count > 0)
            {
                objModel.SaveAnswers3(tblExamAnswer);
                // The exam ID comes from the first queued row, which holds the same ExamID as
                // every other row.
                objModel.SaveExamSection((long)tblExamAnswer.Rows[0]["id_examen_persona"], _objCaptureView.SectionID, false, 0);

                // With false, the answers and section are stored without computing results or
                // changing the exam status.
                if (calculateResults)
                {
                    InteractiveBusinessComponent ibc = new InteractiveBusinessComponent();

                    // Results are computed before the status update, which receives Has_Comp from
                    // the view.
                    ibc.CalculateP4Results(_objCaptureView.ExamID, _objCaptureView.PersonProcessID);
                    objModel.UpdateExamStatus(_objCaptureView.ExamID, false, _objCaptureView.PersonProcessID,_objCaptureView.Has_Comp);
                }
            }
 
        
        }

        #endregion


        #region """  INFORMATION METHODS AND FUNCTIONS  """

        /// <summary>
        /// Not bound to a view event in this class, so callers invoke it directly.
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
            // leaves the view as it is.
            objModel.UnlockExam(_objCaptureView.ExamID);       
        }


        #endregion
    }


    

}
