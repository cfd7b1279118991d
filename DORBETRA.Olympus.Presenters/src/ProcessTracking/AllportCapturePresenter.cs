using System;
using System.Web;
using System.Data;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    /// <summary>
    /// Presenter for the two-section values test: binds questions and saved answers, saves,
    /// autosaves, unlocks and clears the exam.
    /// </summary>
    public class AllportCapturePresenter : BasePresenter
    {
        private IAllportCaptureView objAllportCaptureView;
        private ModelPsychometric objModelPsychometric;

        public AllportCapturePresenter(IAllportCaptureView view)
            : base(view)
        {
            this.objAllportCaptureView = view;
            this.objModelPsychometric = new ModelPsychometric();
            // Save, unlock and autosave are all raised by the view; these subscriptions are their
            // only route to the model.
            this.objAllportCaptureView.ALLPORTCaptureSaveHandler += new Views.ProcessTracking.Delegates.ALLPORTCaptureSaveHandler(Save_Answers);
            this.objAllportCaptureView.ALLPORTActivateTestHandler += new Views.ProcessTracking.Delegates.ALLPORTIActivateTestHandler(UnlockExam);
            this.objAllportCaptureView.ALLPORTCaptureAutoSaveHandler += new Views.ProcessTracking.Delegates.ALLPORTICaptureAutoSaveHandler(Save_Answers_Unfinish);
        }

        public void InitializeView()
        {
            if (!this.objAllportCaptureView.PageIsPostBack)
            {
                this.BindCapture();
            }
        }

        #region "Read Data"
        /// <summary>
        /// The candidate and exam lookups run before the questions so the lock state and unlock
        /// button are set before the answer grids are bound.
        /// </summary>
        public void BindCapture()
        {
            DataTable        l_PersonalInformation      = this.objModelPsychometric.GetPersonalInformationByPersonID(objAllportCaptureView.PersonProcessID, objAllportCaptureView.CurrentCompanyConfiguration.CompanyID);
            DataTable        l_ExamData                 = this.objModelPsychometric.GetExam(objAllportCaptureView.ExamID, objAllportCaptureView.PersonProcessID);
            this.objAllportCaptureView.VacantID = this.objModelPsychometric.GetVacancyIdByProcess(objAllportCaptureView.PersonProcessID);
            DataTable        objVacancy             = this.objModelPsychometric.GetVacancy(objAllportCaptureView.VacantID, objAllportCaptureView.CurrentIdentity.Id_Persona);
            if (l_PersonalInformation.Rows.Count   > 0)
            {
                // Name parts are joined with single spaces, so a missing middle name leaves a
                // double space.
                objAllportCaptureView.CandidateName    = l_PersonalInformation.Rows[0]["primer_nombre"].ToString() + ' ' + l_PersonalInformation.Rows[0]["segundo_nombre"].ToString() + ' ' + l_PersonalInformation.Rows[0]["apellido_paterno"].ToString() + ' ' + l_PersonalInformation.Rows[0]["apellido_materno"].ToString();
                objAllportCaptureView.CandidateSex     = l_PersonalInformation.Rows[0]["sexo"].ToString();
            }
            if (l_ExamData.Rows.Count > 0)
            {
                objAllportCaptureView.Calculated_Times = int.Parse(l_ExamData.Rows[0]["contador_ediciones"].ToString());
                objAllportCaptureView.QuestionarieID = (int)l_ExamData.Rows[0]["id_cuestionario"];
                // The exam is locked when it was retaken, the vacancy status is not 1, or the
                // process is inactive; the vacancy and personal-information rows are checked only
                // when found.
                bool l_Locked = l_ExamData.Rows[0]["retomado"].ToString().Equals("1") || (objVacancy.Rows.Count > 0 && int.Parse(objVacancy.Rows[0]["id_estatus"].ToString()) != 1) || (l_PersonalInformation.Rows.Count > 0 && !Convert.ToBoolean(l_PersonalInformation.Rows[0]["proceso_activo"]));
                if (l_Locked)
                {
                    this.objAllportCaptureView.SetDisable();
                    this.objAllportCaptureView.ShowUnlockButton = false;
                }

                // A DBNull "interactive" flag is treated as non-interactive, which hides the
                // unlock button.
                if (!DBNull.Value.Equals(l_ExamData.Rows[0]["interactive"]))
                {
                    // An interactive exam is always read-only here; unlock is offered only while
                    // it is still incomplete.
                    if ((bool)l_ExamData.Rows[0]["interactive"])
                    {
                        this.objAllportCaptureView.SetDisable();
                        if ((bool)l_ExamData.Rows[0]["completada"])
                            this.objAllportCaptureView.ShowUnlockButton = false;
                        else if (!l_Locked)
                            this.objAllportCaptureView.ShowUnlockButton = true;
                    }
                    else
                        this.objAllportCaptureView.ShowUnlockButton = false;
                }
                else
                    this.objAllportCaptureView.ShowUnlockButton = false;
            }

            DataTable        l_Questions                = this.objModelPsychometric.GetQuestionsByQuestionarieID(this.objAllportCaptureView.LanguageID, this.objAllportCaptureView.QuestionarieID);
            DataTable        l_ExamAnswers           = this.objModelPsychometric.GetExamAnswerCapturedAllportSection1(this.objAllportCaptureView.ExamID, this.objAllportCaptureView.SectionID);
            if (l_Questions.Rows.Count > 0)
            {
                this.objAllportCaptureView.QuestionsAnswersALL(l_Questions, l_ExamAnswers);
            }
            // Section 2 answers replace the section 1 table, and are bound even when there are no
            // questions.
            l_ExamAnswers = new DataTable();
            l_ExamAnswers = this.objModelPsychometric.GetExamAnswerCapturedAllportSection2(this.objAllportCaptureView.ExamID, this.objAllportCaptureView.Section2ID);
            this.objAllportCaptureView.QuestionsAnswersALL2(l_Questions, l_ExamAnswers);

        }
        #endregion

        #region "Add Data"

        /// <summary>
        /// Full save: gathers both answer fields per question for positions 1 to 30 and four fields
        /// for positions above 30, then saves, closes both sections and recalculates results.
        /// </summary>
        private void Save_Answers()
        {

           
            DataTable objQuestionsTable;
            string[] Value = new string[2];
            decimal id_Selected;
            string[] id_SelectedTemp = new string[2];
            // When the questionnaire has no list, falls back to the exam-based list.
            objQuestionsTable = objModelPsychometric.GetQuestionsList(objAllportCaptureView.LanguageID, objAllportCaptureView.QuestionarieID);
            if (objQuestionsTable == null)
            {
                objQuestionsTable = objModelPsychometric.GetQuestionsListCleGor(objAllportCaptureView.LanguageID, objAllportCaptureView.ExamID);
            }
            decimal id_Selected_temp;
            DataTable objExamAnswerTable;
            // Passing -1 yields an empty answer table with the right schema to fill.
            objExamAnswerTable = objModelPsychometric.GetExamAnswer(-1);
            foreach (DataRow objdataRow in objQuestionsTable.Rows)
            {
                int numero = int.Parse(objdataRow["posicionamiento"].ToString()) ;
                // Positions 1 to 30 form the first section with two answer fields each.
                if (numero < 31) //Pregunts table
                {
             
                    Value = objAllportCaptureView.GetValueAnswer(objdataRow["posicionamiento"].ToString(), false);
                    id_Selected = ModelUtils.ParseDecimal(Value[1], 0);

                    id_SelectedTemp = objAllportCaptureView.GetValueAnswer(objdataRow["posicionamiento"].ToString(), true);
                    id_Selected_temp = ModelUtils.ParseDecimal(id_SelectedTemp[1], 0);
                  
                    // A question in the first section is saved only when both fields are filled;
                    // one blank field skips both.
                    if (!String.IsNullOrEmpty(id_SelectedTemp[0]) && !String.IsNullOrEmpty(Value[0]))
                    {
                        if (!string.IsNullOrEmpty(id_SelectedTemp[0]))
                        {
                            // A row is skipped when the parsed answer ID equals the question's own
                            // position text.
                            if (id_Selected_temp.ToString() != objdataRow["posicionamiento"].ToString())
                            {
                                DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                                objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                                objExamAnswerRow["id_respuestas_prueba"] = id_Selected_temp;
                                objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                                // A single space from the view means a selected answer with no
                                // number, stored as DBNull.
                                if (id_SelectedTemp[0] != " ")
                                    objExamAnswerRow["resp_numero"] = id_SelectedTemp[0];
                                else
                                    objExamAnswerRow["resp_numero"] = DBNull.Value;
                                objExamAnswerTable.Rows.Add(objExamAnswerRow);
                            }
                        }
                        if (!string.IsNullOrEmpty(Value[0]))
                        {
                            if (id_Selected.ToString() != objdataRow["posicionamiento"].ToString())
                            {
                                DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                                objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                                objExamAnswerRow["id_respuestas_prueba"] = id_Selected;
                                objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                                if (Value[0] != " ")
                                    objExamAnswerRow["resp_numero"] = Value[0];
                                else
                                    objExamAnswerRow["resp_numero"] = DBNull.Value;
                                objExamAnswerTable.Rows.Add(objExamAnswerRow);

                            }
                        }
                    }
                }
                // Positions 31 and up use four named fields; each one is saved independently when
                // non-empty.
                if (numero > 30)
                {
                    string[] Value2 = new string[2];
                    string[] id_Selected2 = new string[2];
                    string[] Value3 = new string[2];
                    string[] id_Selected3 = new string[2];


                    Value2 = objAllportCaptureView.GetValueAnswerFourFields(objdataRow["posicionamiento"].ToString(), "more");
                    decimal id_Selected_temp2 = ModelUtils.ParseDecimal(Value2[1], 0);

                    id_Selected2 = objAllportCaptureView.GetValueAnswerFourFields(objdataRow["posicionamiento"].ToString(), "less");
                    decimal id_Selected_temp3 = ModelUtils.ParseDecimal(id_Selected2[1], 0);

                    Value3 = objAllportCaptureView.GetValueAnswerFourFields(objdataRow["posicionamiento"].ToString(), "fiel");
                    decimal id_Selected_temp4 = ModelUtils.ParseDecimal(Value3[1], 0);

                    id_Selected3 = objAllportCaptureView.GetValueAnswerFourFields(objdataRow["posicionamiento"].ToString(), "fied");
                    decimal id_Selected_temp5 = ModelUtils.ParseDecimal(id_Selected3[1], 0);

                    if (!String.IsNullOrEmpty(Value2[0]))
                    {
                        if (id_Selected_temp2.ToString() != objdataRow["posicionamiento"].ToString())
                        {
                            DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                            objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                            objExamAnswerRow["id_respuestas_prueba"] = id_Selected_temp2;
                            objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                            if (Value2[0] != " ")
                                objExamAnswerRow["resp_numero"] = Value2[0];
                            else
                                objExamAnswerRow["resp_numero"] = DBNull.Value;
                            objExamAnswerTable.Rows.Add(objExamAnswerRow);

                        }
                    }
                    if (!String.IsNullOrEmpty(id_Selected2[0]))
                    {
                        if (id_Selected_temp3.ToString() != objdataRow["posicionamiento"].ToString())
                        {
                            DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                            objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                            objExamAnswerRow["id_respuestas_prueba"] = id_Selected_temp3;
                            objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                            if (id_Selected2[0] != " ")
                                objExamAnswerRow["resp_numero"] = id_Selected2[0];
                            else
                                objExamAnswerRow["resp_numero"] = DBNull.Value;
                            objExamAnswerTable.Rows.Add(objExamAnswerRow);

                        }
                    }
                    if (!String.IsNullOrEmpty(Value3[0]))
                    {
                        if (id_Selected_temp4.ToString() != objdataRow["posicionamiento"].ToString())
                        {
                            DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                            objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                            objExamAnswerRow["id_respuestas_prueba"] = id_Selected_temp4;
                            objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                            if (Value3[0] != " ")
                                objExamAnswerRow["resp_numero"] = Value3[0];
                            else
                                objExamAnswerRow["resp_numero"] = DBNull.Value;
                            objExamAnswerTable.Rows.Add(objExamAnswerRow);

                        }
                    }
                    if (!String.IsNullOrEmpty(id_Selected3[0]))
                    {
                        if (id_Selected_temp5.ToString() != objdataRow["posicionamiento"].ToString())
                        {
                            DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                            objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                            objExamAnswerRow["id_respuestas_prueba"] = id_Selected_temp5;
                            objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                            if (id_Selected3[0] != " ")
                                objExamAnswerRow["resp_numero"] = id_Selected3[0];
                            else
                                objExamAnswerRow["resp_numero"] = DBNull.Value;
                            objExamAnswerTable.Rows.Add(objExamAnswerRow);
                        }
                    }
                    

                }
            }

            // Nothing is written when no answer row was built, so an empty form leaves the exam
            // unchanged.
            if (objExamAnswerTable.Rows.Count > 0)
            {

                objModelPsychometric.SaveAnswers3(objExamAnswerTable);
                // The exam ID is read back from the first row, which is always the view's ExamID
                // set above.
                objModelPsychometric.SaveExamSection((long)objExamAnswerTable.Rows[0]["id_examen_persona"], this.objAllportCaptureView.SectionID, false, 0);
                objModelPsychometric.SaveExamSection((long)objExamAnswerTable.Rows[0]["id_examen_persona"], this.objAllportCaptureView.Section2ID, false, 0);
                // Results are calculated only after the answers and both sections are stored, so
                // the calculation sees the full set.
                objModelPsychometric.CalculateP8Results(this.objAllportCaptureView.ExamID, this.objAllportCaptureView.PersonProcessID);

                objModelPsychometric.UpdateExamStatus(this.objAllportCaptureView.ExamID, false, this.objAllportCaptureView.PersonProcessID, objAllportCaptureView.Has_Comp);
              
            }
        }


        /// <summary>
        /// Autosave: builds the same rows as the full save, but stores them with
        /// SaveAnswersAllport, closes only section 1, and neither recalculates nor updates exam
        /// status.
        /// </summary>
        private void Save_Answers_Unfinish()
        {


            DataTable objQuestionsTable;
            string[] Value = new string[2];
            decimal id_Selected;
            string[] id_SelectedTemp = new string[2];
            objQuestionsTable = objModelPsychometric.GetQuestionsList(objAllportCaptureView.LanguageID, objAllportCaptureView.QuestionarieID);
            if (objQuestionsTable == null)
            {
                objQuestionsTable = objModelPsychometric.GetQuestionsListCleGor(objAllportCaptureView.LanguageID, objAllportCaptureView.ExamID);
            }
            decimal id_Selected_temp;
            DataTable objExamAnswerTable;
            objExamAnswerTable = objModelPsychometric.GetExamAnswer(-1);
            foreach (DataRow objdataRow in objQuestionsTable.Rows)
            {
               
                int numero = int.Parse(objdataRow["posicionamiento"].ToString());

                if (numero < 31)
                {
                    // The true/false order of the two fields is the reverse of the full save; both
                    // are still required, so the same rows are produced.
                    Value = objAllportCaptureView.GetValueAnswer(objdataRow["posicionamiento"].ToString(), true);
                    id_Selected = ModelUtils.ParseDecimal(Value[1], 0);

                    id_SelectedTemp = objAllportCaptureView.GetValueAnswer(objdataRow["posicionamiento"].ToString(), false);
                    id_Selected_temp = ModelUtils.ParseDecimal(id_SelectedTemp[1], 0);

                    if (!String.IsNullOrEmpty(id_SelectedTemp[0]) && !String.IsNullOrEmpty(Value[0]))
                    {
                        if (!string.IsNullOrEmpty(id_SelectedTemp[0]))
                        {
                            if (id_Selected_temp.ToString() != objdataRow["posicionamiento"].ToString())
                            {
                                DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                                objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                                objExamAnswerRow["id_respuestas_prueba"] = id_Selected_temp;
                                objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                                if (id_SelectedTemp[0] != " ")
                                    objExamAnswerRow["resp_numero"] = id_SelectedTemp[0];
                                else
                                    objExamAnswerRow["resp_numero"] = DBNull.Value;
                                objExamAnswerTable.Rows.Add(objExamAnswerRow);
                            }
                        }
                        if (!string.IsNullOrEmpty(Value[0]))
                        {
                            if (id_Selected.ToString() != objdataRow["posicionamiento"].ToString())
                            {
                                DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                                objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                                objExamAnswerRow["id_respuestas_prueba"] = id_Selected;
                                objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                                if (Value[0] != " ")
                                    objExamAnswerRow["resp_numero"] = Value[0];
                                else
                                    objExamAnswerRow["resp_numero"] = DBNull.Value;
                                objExamAnswerTable.Rows.Add(objExamAnswerRow);

                            }
                        }
                    }
                }
                if (numero > 30)
                {
                     string[] Value2 = new string[2];
                    string[] id_Selected2 = new string[2];
                    string[] Value3 = new string[2];
                    string[] id_Selected3 = new string[2];


                    Value2 = objAllportCaptureView.GetValueAnswerFourFields(objdataRow["posicionamiento"].ToString(), "more");
                    decimal id_Selected_temp2 = ModelUtils.ParseDecimal(Value2[1], 0);

                    id_Selected2 = objAllportCaptureView.GetValueAnswerFourFields(objdataRow["posicionamiento"].ToString(), "less");
                    decimal id_Selected_temp3 = ModelUtils.ParseDecimal(id_Selected2[1], 0);

                    Value3 = objAllportCaptureView.GetValueAnswerFourFields(objdataRow["posicionamiento"].ToString(), "fiel");
                    decimal id_Selected_temp4 = ModelUtils.ParseDecimal(Value3[1], 0);

                    id_Selected3 = objAllportCaptureView.GetValueAnswerFourFields(objdataRow["posicionamiento"].ToString(), "fied");
                    decimal id_Selected_temp5 = ModelUtils.ParseDecimal(id_Selected3[1], 0);

                    if (!String.IsNullOrEmpty(Value2[0]))
                    {
                        if (id_Selected_temp2.ToString() != objdataRow["posicionamiento"].ToString())
                        {
                            DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                            objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                            objExamAnswerRow["id_respuestas_prueba"] = id_Selected_temp2;
                            objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                            if (Value2[0] != " ")
                                objExamAnswerRow["resp_numero"] = Value2[0];
                            else
                                objExamAnswerRow["resp_numero"] = DBNull.Value;
                            objExamAnswerTable.Rows.Add(objExamAnswerRow);

                        }
                    }
                    if (!String.IsNullOrEmpty(id_Selected2[0]))
                    {
                        if (id_Selected_temp3.ToString() != objdataRow["posicionamiento"].ToString())
                        {
                            DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                            objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                            objExamAnswerRow["id_respuestas_prueba"] = id_Selected_temp3;
                            objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                            if (id_Selected2[0] != " ")
                                objExamAnswerRow["resp_numero"] = id_Selected2[0];
                            else
                                objExamAnswerRow["resp_numero"] = DBNull.Value;
                            objExamAnswerTable.Rows.Add(objExamAnswerRow);

                        }
                    }
                    if (!String.IsNullOrEmpty(Value3[0]))
                    {
                        if (id_Selected_temp4.ToString() != objdataRow["posicionamiento"].ToString())
                        {
                            DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                            objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                            objExamAnswerRow["id_respuestas_prueba"] = id_Selected_temp4;
                            objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                            if (Value3[0] != " ")
                                objExamAnswerRow["resp_numero"] = Value3[0];
                            else
                                objExamAnswerRow["resp_numero"] = DBNull.Value;
                            objExamAnswerTable.Rows.Add(objExamAnswerRow);

                        }
                    }
                    if (!String.IsNullOrEmpty(id_Selected3[0]))
                    {
                        if (id_Selected_temp5.ToString() != objdataRow["posicionamiento"].ToString())
                        {
                            DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                            objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                            objExamAnswerRow["id_respuestas_prueba"] = id_Selected_temp5;
                            objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                            if (id_Selected3[0] != " ")
                                objExamAnswerRow["resp_numero"] = id_Selected3[0];
                            else
                                objExamAnswerRow["resp_numero"] = DBNull.Value;
                            objExamAnswerTable.Rows.Add(objExamAnswerRow);
                        }
                    }
                    

                }
            }
             if (objExamAnswerTable.Rows.Count > 0)
            {
                objModelPsychometric.SaveAnswersAllport(objExamAnswerTable);
                

                // This table is built but never passed on; the section is saved through the direct
                // call below.
                DataTable ExamSectionTable = new DataTable();
                ExamSectionTable.Columns.Add("id_examen_persona", typeof(Int64));
                ExamSectionTable.Columns.Add("id_seccion_cuestionario", typeof(Int32));
                ExamSectionTable.Columns.Add("isInteractive", typeof(System.Boolean));
                ExamSectionTable.Columns.Add("tiempo_utilizado_segundos", typeof(Int32));
                objModelPsychometric.SaveExamSection((long)objExamAnswerTable.Rows[0]["id_examen_persona"], this.objAllportCaptureView.SectionID, false, 0);
                
            
            }
        }

        #endregion

        #region "Remove Data"
        /// <summary>
        /// Clears the exam's stored answers for this person process through the model.
        /// </summary>
        public void Clean_Test()
        {

            this.objModelPsychometric.CleanTest(this.objAllportCaptureView.ExamID, this.objAllportCaptureView.PersonProcessID);

        }
        #endregion

        #region "Actions"
        private void UnlockExam()
        {
            objModelPsychometric.UnlockExam(objAllportCaptureView.ExamID);
        }
        #endregion
    }


}
