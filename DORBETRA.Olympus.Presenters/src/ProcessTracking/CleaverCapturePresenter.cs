/*
 * Drives the Cleaver exam capture screen through an ICleaverCaptureView, reading and writing
 * through the shared objModel field. The constructor subscribes to the view's save and unlock
 * events, while the page calls InitializeView, which binds only on first load. BindCapture needs a
 * vacancy row, then sets the candidate name, lock state, unlock button, test settings and the
 * first section's questions and answers on the view. CountAnswers and SaveQuestionsAnswers both
 * rebuild the answers by asking the view for each question's "mas" and "menos" choice. The first
 * only counts the positive ones, while the second saves all of them, marks the section and can
 * calculate results.
 */
using System;
using System.Data;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class CleaverCapturePresenter : BasePresenter
    {        
        #region Variables
        
        /// <summary>
        /// Cleaver Capture View
        /// </summary>
        private ICleaverCaptureView _objCaptureView;

        /// <summary>
        /// Cleaver Process Business Logic
        /// </summary>
        private DORBETRA.Olympus.Model.BusinessLogic.CleaverProcess CleaverProcess;

        /// <summary>
        /// Connection to the model
        /// </summary>
        private ModelPsychometric objModel = new ModelPsychometric();

        #endregion

        #region Functions

        /// <summary>
        /// Initializes the Cleaver Capture View
        /// </summary>
        /// <param name="view">Cleaver Capture View</param>
        public CleaverCapturePresenter(ICleaverCaptureView view) : base(view)
        {
            _objCaptureView = view;
            CleaverProcess = new DORBETRA.Olympus.Model.BusinessLogic.CleaverProcess();
            // The save event passes a flag that decides whether results are calculated after the
            // answers are stored.
            _objCaptureView.SaveCleaverCapture += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.CleaverCaptureSaveHandler(SaveQuestionsAnswers);
            _objCaptureView.UnlockExam += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.UnlockExamHandler(UnlockGordonExam);
            objModel = new DORBETRA.Elrerio.Model.ModelPsychometric();
        }

        /// <summary>
        /// Init Cleaver Capture
        /// </summary>
        public void InitializeView()
        {
            // Only the first, non-postback request reads from the database and binds.
            if (!_objCaptureView.PageIsPostBack)
            {
                BindCapture();
            }
        }

        /// <summary>
        /// Bind Capture
        /// </summary>
        public void BindCapture()
        {            
            DataTable dt_Person = objModel.GetPersonalInformationByPersonID(_objCaptureView.PersonProcessID, _objCaptureView.CurrentCompanyConfiguration.CompanyID);            
            _objCaptureView.VacantID = objModel.GetVacancyIdByProcess(_objCaptureView.PersonProcessID);
            DataTable dt_Vacants = objModel.GetVacancy(_objCaptureView.VacantID, _objCaptureView.CurrentIdentity.Id_Persona);
            // Without a vacancy row nothing else is bound, and the view gets only VacantID, with
            // no name, questions or settings.
            if (dt_Vacants.Rows.Count > 0)
            {
                DataTable dtExam = objModel.GetExam(_objCaptureView.ExamID, _objCaptureView.PersonProcessID);                
                if (dt_Person.Rows.Count > 0)
                    _objCaptureView.CandidateName = dt_Person.Rows[0]["primer_nombre"].ToString() + ' ' + dt_Person.Rows[0]["segundo_nombre"].ToString() + ' ' + dt_Person.Rows[0]["apellido_paterno"].ToString() + ' ' + dt_Person.Rows[0]["apellido_materno"].ToString();
                if (dtExam.Rows.Count > 0)
                {                    
                    // Int32.Parse works on the cell's text, so a DBNull count, which prints as an
                    // empty string, throws a FormatException.
                    _objCaptureView.Calculated_Times = Int32.Parse(dtExam.Rows[0]["contador_ediciones"].ToString());                    
                    // Editing is locked if the exam was already retaken, the vacancy status is
                    // anything other than 1, or the person's process is inactive. The person row
                    // is checked only when found.
                    bool blnLocked = dtExam.Rows[0]["retomado"].ToString().Equals("1") || Int32.Parse(dt_Vacants.Rows[0]["id_estatus"].ToString()) != 1 || (dt_Person.Rows.Count > 0 && !Boolean.Parse(dt_Person.Rows[0]["proceso_activo"].ToString()));
                    // blnLocked is kept in a variable because the interactive branch below checks
                    // it again before offering unlock.
                    if (blnLocked)
                    {
                        _objCaptureView.SetDisable();
                        _objCaptureView.ShowUnlockButton = false;
                    }
                    
                    // An interactive exam is always read-only here. Unlock is offered only while it
                    // is not completed and was not locked above.
                    if (System.DBNull.Value != dtExam.Rows[0]["interactive"])
                    {
                        // For example, with interactive true, completada false and blnLocked
                        // false, the view is disabled but the unlock button is shown. With
                        // completada true it stays hidden. The (bool) casts throw if a cell is not
                        // a Boolean, and completada is not null-checked.
                        if ((bool)dtExam.Rows[0]["interactive"])
                        {
                            _objCaptureView.SetDisable();
                            if ((bool)dtExam.Rows[0]["completada"])
                                _objCaptureView.ShowUnlockButton = false;
                            else if (!blnLocked)
                                _objCaptureView.ShowUnlockButton = true;
                        }
                        else
                            _objCaptureView.ShowUnlockButton = false;
                    }
                    else
                        _objCaptureView.ShowUnlockButton = false;

                    // CountAnswers and SaveQuestionsAnswers read QuestionarieID back from the view
                    // to load the question list, so it has to be set here first.
                    _objCaptureView.QuestionarieID = (int)dtExam.Rows[0]["id_cuestionario"];                    
                    DataTable QuestionList = objModel.GetQuestionsByQuestionarieID(LanguageID, _objCaptureView.QuestionarieID);
                    DataTable SectionsList = objModel.GetSectionsListByQuestionarieID(LanguageID, _objCaptureView.QuestionarieID);
                    DataTable Questionary = objModel.GetQuestionary(_objCaptureView.QuestionarieID);

                    if (Questionary.Rows.Count > 0)
                    {
                        _objCaptureView.TestID = (int)Questionary.Rows[0]["id_prueba"];
                        DataTable Test = objModel.GetTest(_objCaptureView.LanguageID, _objCaptureView.TestID, false);                        
                        if (Test.Rows.Count > 0)
                        {
                            _objCaptureView.TestTitle = Test.Rows[0]["nombre_estudio"].ToString();
                            _objCaptureView.AutoSaveMiutes = (int)Test.Rows[0]["tiempo_autoguardado"];
                            _objCaptureView.RowsPerColumn = (int)Test.Rows[0]["columnas_por_renglon"];
                        }
                        // MaxAnswer is set to 4 whenever the questionnaire row exists, even if no
                        // test row was found.
                        _objCaptureView.MaxAnswer = 4;
                    }

                    // Only the first section row is used, so its ID, texts and position decide
                    // which answers are loaded.
                    if (SectionsList.Rows.Count > 0)
                    {                       
                        _objCaptureView.SectionID = (int)SectionsList.Rows[0]["id_seccion_cuestionario"];
                        // Capture instructions win when present. A DBNull or empty value falls
                        // back to the short instructions.
                        if (!String.IsNullOrEmpty(SectionsList.Rows[0]["instrucciones_captura_texto"].ToString()))
                            _objCaptureView.SectionShortInstructions = SectionsList.Rows[0]["instrucciones_captura_texto"].ToString();
                        else
                            _objCaptureView.SectionShortInstructions = SectionsList.Rows[0]["instrucciones_cortas_texto"].ToString();
                        _objCaptureView.SectionPosition = (int)SectionsList.Rows[0]["posicionamiento"];
                        _objCaptureView.SectionTitle = SectionsList.Rows[0]["seccion_descripcion"].ToString();

                        DataTable dtQuestionsAnswers = objModel.GetQuestionsAnswersCleGorBySectionID(_objCaptureView.LanguageID, _objCaptureView.ExamID, _objCaptureView.SectionID);
                        // NumberOfQuestions counts the rows returned for this one section, not the
                        // rows in QuestionList.
                        _objCaptureView.NumberOfQuestions = dtQuestionsAnswers.Rows.Count;
                        _objCaptureView.QuestionsAnswersBind(QuestionList, dtQuestionsAnswers);
                    }
                }                
            }            
        }

        /// <summary>
        /// Count answer
        /// </summary>
        /// <returns>Number of answer</returns>
        public int CountAnswers()
        {
            // Each question row is looked up on the view by its posicionamiento, with true asking
            // for the "mas" choice and false for the "menos" choice.
            DataTable QuestionList = objModel.GetQuestionsList(_objCaptureView.LanguageID, _objCaptureView.QuestionarieID);
            string[] answer;
            int answerID;
            // The table returned for -1 serves as the template whose NewRow gives the answer
            // columns.
            DataTable dtAnswer = objModel.GetExamAnswer(-1);
            foreach (DataRow dr in QuestionList.Rows)
            {
                answer = _objCaptureView.GetValueAnswer(dr["posicionamiento"].ToString(), true);
                // Only the first element of the returned array is used, and text that does not
                // parse becomes 0.
                answerID = ModelUtils.ParseInt(answer[0], 0);
                DataRow drow = dtAnswer.NewRow();
                drow["id_examen_persona"] = _objCaptureView.ExamID;
                drow["id_respuestas_prueba"] = answerID;
                drow["id_preguntas_prueba"] = dr["id_preguntas_prueba"];
                drow["resp_mas"] = 1;
                // NewRow does not attach the row, so an answer is counted only when its ID is
                // positive. For example, if the template starts empty, 10 questions with both
                // choices made give 20, and one missing "menos" gives 19.
                if (answerID > 0)
                    dtAnswer.Rows.Add(drow);

                answer = _objCaptureView.GetValueAnswer(dr["posicionamiento"].ToString(), false);
                answerID = ModelUtils.ParseInt(answer[0], 0);
                drow = dtAnswer.NewRow();
                drow["id_examen_persona"] = _objCaptureView.ExamID;
                drow["id_respuestas_prueba"] = answerID;
                drow["id_preguntas_prueba"] = dr["id_preguntas_prueba"];
                drow["resp_menos"] = 1;
                if (answerID > 0)
                    dtAnswer.Rows.Add(drow);
            }
            return dtAnswer.Rows.Count;
        }

        /// <summary>
        /// Save Questions Answers
        /// </summary>
        private void SaveQuestionsAnswers(bool calculateResults)
        {
            // A fresh CleaverProcess instance is made here to calculate results.
            DORBETRA.Olympus.Model.BusinessLogic.CleaverProcess objCleaverLogic = new DORBETRA.Olympus.Model.BusinessLogic.CleaverProcess();
            DataTable QuestionList = objModel.GetQuestionsList(_objCaptureView.LanguageID, _objCaptureView.QuestionarieID);
            string[] answer;
            int answerID;
            DataTable dtAnswer = objModel.GetExamAnswer(-1);
            foreach (DataRow dr in QuestionList.Rows)
            {
                answer = _objCaptureView.GetValueAnswer(dr["posicionamiento"].ToString(), true);
                answerID = ModelUtils.ParseInt(answer[0], 0);                
                DataRow drow = dtAnswer.NewRow();
                drow["id_examen_persona"] = _objCaptureView.ExamID;
                drow["id_respuestas_prueba"] = answerID;
                drow["id_preguntas_prueba"] = dr["id_preguntas_prueba"];
                drow["resp_mas"] = 1;                
                // Unlike in CountAnswers, every question adds both rows, with ID 0 for a side left
                // unanswered, so N questions always give 2N rows on top of the template's rows.
                dtAnswer.Rows.Add(drow);

                answer = _objCaptureView.GetValueAnswer(dr["posicionamiento"].ToString(), false);
                answerID = ModelUtils.ParseInt(answer[0], 0);
                drow = dtAnswer.NewRow();
                drow["id_examen_persona"] = _objCaptureView.ExamID;
                drow["id_respuestas_prueba"] = answerID;
                drow["id_preguntas_prueba"] = dr["id_preguntas_prueba"];
                drow["resp_menos"] = 1;                
                dtAnswer.Rows.Add(drow);
            }
            
            // If the question list is empty and the template has no rows, nothing is saved and no
            // status changes.
            if (dtAnswer.Rows.Count > 0)
            {
                objModel.SaveAnswers3(dtAnswer);
                // The exam ID is read from the first row, and the (long) unboxing succeeds only if
                // the id_examen_persona column is typed Int64.
                objModel.SaveExamSection((long)dtAnswer.Rows[0]["id_examen_persona"], 1, false, 0);
                // When the flag is false, answers and the section record are saved but results and
                // exam status are left alone.
                if(calculateResults == true){
                    // When CalculateResults returns false, the reapply flag is written with false
                    // before the status update. Both branches then update the status with the
                    // view's Has_Comp flag.
                    if (!objCleaverLogic.CalculateResults(_objCaptureView.ExamID, _objCaptureView.PersonProcessID, _objCaptureView.LanguageID, _objCaptureView.CurrentCompanyConfiguration.CompanyID))
                    {
                        objModel.UpdateExamReapplyCleaver(_objCaptureView.ExamID, _objCaptureView.PersonProcessID, false);
                        objModel.UpdateExamStatus(_objCaptureView.ExamID, false, _objCaptureView.PersonProcessID, _objCaptureView.Has_Comp);
                    }
                    else
                    {
                        objModel.UpdateExamStatus(_objCaptureView.ExamID, false, _objCaptureView.PersonProcessID, _objCaptureView.Has_Comp);
                    }
                }
            }            
        }

        /// <summary>
        /// Clean Test
        /// </summary>
        public void Clean_Test()
        {
            // Public and not wired to any view event, so it runs only when called directly.
            objModel.CleanTest(_objCaptureView.ExamID, _objCaptureView.PersonProcessID);
        }

        /// <summary>
        /// This function will unlock the Cleaver Exam for Retake
        /// </summary>
        private void UnlockGordonExam()
        {
            // This handler only unlocks the exam and does not call CleanTest first.
            objModel.UnlockExam(_objCaptureView.ExamID);
        }

        #endregion
    }     
}
