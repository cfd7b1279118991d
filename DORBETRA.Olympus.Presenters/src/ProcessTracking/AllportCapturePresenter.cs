/*
 * Runs a capture screen for a two-section questionnaire. On first load it reads candidate, exam
 * and vacancy data, decides whether the form is read-only and whether the unlock button shows, and
 * then binds the questions with the saved answers of both sections. The view raises save, autosave
 * and unlock events, which the constructor routes to private methods. Each save method walks the
 * question list and asks the view for field values by position. It collects answer rows in a table
 * whose schema comes from the model and then hands that table to the model. The view's ExamID,
 * PersonProcessID, LanguageID and section IDs are shared state read by every call, and the save
 * methods also read the QuestionarieID that BindCapture writes into the view.
 */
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
        /// <summary>
        /// The view is both the data source and the event source; every identifier the presenter
        /// sends to the model is read from it at call time, not cached here.
        /// </summary>
        private IAllportCaptureView objAllportCaptureView;
        /// <summary>
        /// A single model instance is created per presenter and serves every read and write below.
        /// </summary>
        private ModelPsychometric objModelPsychometric;

        /// <summary>
        /// Each += adds a delegate, so every presenter built over the same view adds its own
        /// handlers, and one raised event then runs each of them.
        /// </summary>
        public AllportCapturePresenter(IAllportCaptureView view)
            : base(view)
        {
            this.objAllportCaptureView = view;
            this.objModelPsychometric = new ModelPsychometric();
            // Save, unlock and autosave are all raised by the view; these subscriptions are their
            // only route to the model.
            this.objAllportCaptureView.ALLPORTCaptureSaveHandler += new Views.ProcessTracking.Delegates.ALLPORTCaptureSaveHandler(Save_Answers);
            this.objAllportCaptureView.ALLPORTActivateTestHandler += new Views.ProcessTracking.Delegates.ALLPORTIActivateTestHandler(UnlockExam);
            // Autosave is routed to Save_Answers_Unfinish, which stores answers without
            // recalculating results or updating the exam status. Only the full save does those
            // steps.
            this.objAllportCaptureView.ALLPORTCaptureAutoSaveHandler += new Views.ProcessTracking.Delegates.ALLPORTICaptureAutoSaveHandler(Save_Answers_Unfinish);
        }

        /// <summary>
        /// Binding happens only on the first request. On postback the save handlers depend on the
        /// view still holding the QuestionarieID and other values that BindCapture set earlier.
        /// </summary>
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
            // Personal information is looked up by the person process ID together with the company
            // ID from the view's current company configuration.
            DataTable        l_PersonalInformation      = this.objModelPsychometric.GetPersonalInformationByPersonID(objAllportCaptureView.PersonProcessID, objAllportCaptureView.CurrentCompanyConfiguration.CompanyID);
            // The exam row supplies the edit counter, the questionnaire ID and the retaken,
            // interactive and completed flags used below.
            DataTable        l_ExamData                 = this.objModelPsychometric.GetExam(objAllportCaptureView.ExamID, objAllportCaptureView.PersonProcessID);
            // VacantID is written into the view before the next line reads it back, so these two
            // lines must stay in this order.
            this.objAllportCaptureView.VacantID = this.objModelPsychometric.GetVacancyIdByProcess(objAllportCaptureView.PersonProcessID);
            // The vacancy is looked up for the current identity's person ID; an empty result
            // simply drops the vacancy part of the lock test below.
            DataTable        objVacancy             = this.objModelPsychometric.GetVacancy(objAllportCaptureView.VacantID, objAllportCaptureView.CurrentIdentity.Id_Persona);
            if (l_PersonalInformation.Rows.Count   > 0)
            {
                // Name parts are joined with single spaces, so a missing middle name leaves a
                // double space.
                objAllportCaptureView.CandidateName    = l_PersonalInformation.Rows[0]["primer_nombre"].ToString() + ' ' + l_PersonalInformation.Rows[0]["segundo_nombre"].ToString() + ' ' + l_PersonalInformation.Rows[0]["apellido_paterno"].ToString() + ' ' + l_PersonalInformation.Rows[0]["apellido_materno"].ToString();
                // CandidateSex is copied as text, so a DBNull value reaches the view as an empty
                // string.
                objAllportCaptureView.CandidateSex     = l_PersonalInformation.Rows[0]["sexo"].ToString();
            }
            if (l_ExamData.Rows.Count > 0)
            {
                // The counter goes through ToString before int.Parse, so a DBNull value becomes an
                // empty string, which int.Parse rejects with a FormatException.
                objAllportCaptureView.Calculated_Times = int.Parse(l_ExamData.Rows[0]["contador_ediciones"].ToString());
                // The direct (int) unboxing cast only succeeds when the column holds a boxed
                // Int32; any other stored type throws InvalidCastException.
                objAllportCaptureView.QuestionarieID = (int)l_ExamData.Rows[0]["id_cuestionario"];
                // The exam is locked when it was retaken, the vacancy status is not 1, or the
                // process is inactive; the vacancy and personal-information rows are checked only
                // when found.
                bool l_Locked = l_ExamData.Rows[0]["retomado"].ToString().Equals("1") || (objVacancy.Rows.Count > 0 && int.Parse(objVacancy.Rows[0]["id_estatus"].ToString()) != 1) || (l_PersonalInformation.Rows.Count > 0 && !Convert.ToBoolean(l_PersonalInformation.Rows[0]["proceso_activo"]));
                // Example: if retomado is "0", the vacancy id_estatus is 1 and proceso_activo is
                // true, l_Locked is false. The form stays editable unless the interactive branch
                // below disables it.
                if (l_Locked)
                {
                    // Disabling here is never undone by the interactive branch, which can only
                    // disable again or set the button. A locked exam therefore stays read-only.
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
                        // Example: if interactive is true, completada is false and l_Locked is
                        // false, the form is disabled but the unlock button is shown. If
                        // completada is true, the button is hidden whatever the lock state.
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

            // The questionnaire ID was just set from the exam row. If no exam row was found, the
            // view's existing QuestionarieID value is used.
            DataTable        l_Questions                = this.objModelPsychometric.GetQuestionsByQuestionarieID(this.objAllportCaptureView.LanguageID, this.objAllportCaptureView.QuestionarieID);
            // Section 1 answers are read for the view's SectionID. The section 2 read below uses
            // Section2ID with the same question table.
            DataTable        l_ExamAnswers           = this.objModelPsychometric.GetExamAnswerCapturedAllportSection1(this.objAllportCaptureView.ExamID, this.objAllportCaptureView.SectionID);
            if (l_Questions.Rows.Count > 0)
            {
                // With no questions, section 1 is not bound at all, and its answer table is
                // discarded by the reassignment below.
                this.objAllportCaptureView.QuestionsAnswersALL(l_Questions, l_ExamAnswers);
            }
            // Section 2 answers replace the section 1 table, and are bound even when there are no
            // questions.
            l_ExamAnswers = new DataTable();
            l_ExamAnswers = this.objModelPsychometric.GetExamAnswerCapturedAllportSection2(this.objAllportCaptureView.ExamID, this.objAllportCaptureView.Section2ID);
            // Both sections are bound from the same question table, so each section's binding in
            // the view sees the full question list.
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

           
            // The question table's rows drive the loop. Each row needs "posicionamiento" and
            // "id_preguntas_prueba" columns.
            DataTable objQuestionsTable;
            string[] lessValues = new string[2];
            decimal lessAnswerID;
            string[] moreValues = new string[2];
            // When the questionnaire has no list, falls back to the exam-based list.
            objQuestionsTable = objModelPsychometric.GetQuestionsList(objAllportCaptureView.LanguageID, objAllportCaptureView.QuestionarieID);
            // Only a null result triggers the fallback. An empty but non-null list skips it, so
            // nothing is saved.
            if (objQuestionsTable == null)
            {
                objQuestionsTable = objModelPsychometric.GetQuestionsListCleGor(objAllportCaptureView.LanguageID, objAllportCaptureView.ExamID);
            }
            decimal moreAnswerID;
            DataTable objExamAnswerTable;
            // Passing -1 yields an empty answer table with the right schema to fill.
            objExamAnswerTable = objModelPsychometric.GetExamAnswer(-1);
            // Every question row is visited once. Its position text is the key the view uses to
            // find that question's input fields.
            foreach (DataRow objdataRow in objQuestionsTable.Rows)
            {
                // The position must parse as an int, or int.Parse throws and the whole save stops
                // before anything is stored.
                int position = int.Parse(objdataRow["posicionamiento"].ToString()) ;
                // Positions 1 to 30 form the first section with two answer fields each.
                if (position < 31) //Pregunts table
                {
             
                    // Each pair from the view holds the answer text in element 0, which becomes
                    // resp_numero, and the answer ID text in element 1.
                    lessValues = objAllportCaptureView.GetValueAnswer(objdataRow["posicionamiento"].ToString(), false);
                    // The answer ID text is parsed to a decimal, with 0 passed as the second
                    // argument to ModelUtils.ParseDecimal.
                    lessAnswerID = ModelUtils.ParseDecimal(lessValues[1], 0);

                    moreValues = objAllportCaptureView.GetValueAnswer(objdataRow["posicionamiento"].ToString(), true);
                    moreAnswerID = ModelUtils.ParseDecimal(moreValues[1], 0);
                  
                    // A question in the first section is saved only when both fields are filled;
                    // one blank field skips both.
                    if (!String.IsNullOrEmpty(moreValues[0]) && !String.IsNullOrEmpty(lessValues[0]))
                    {
                        // Given the outer test, this check always passes here. The order still
                        // matters: the "more" row is added before the "less" row, whereas the
                        // autosave adds "less" first.
                        if (!string.IsNullOrEmpty(moreValues[0]))
                        {
                            // A row is skipped when the parsed answer ID equals the question's own
                            // position text.
                            if (moreAnswerID.ToString() != objdataRow["posicionamiento"].ToString())
                            {
                                // NewRow only gives the row the table's schema. The row joins the
                                // table at Rows.Add, and skipped answers never do.
                                DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                                // The exam ID stored here is read back later with a (long)
                                // unboxing cast. That cast requires the id_examen_persona column
                                // to be Int64.
                                objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                                objExamAnswerRow["id_respuestas_prueba"] = moreAnswerID;
                                objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                                // A single space from the view means a selected answer with no
                                // number, stored as DBNull.
                                if (moreValues[0] != " ")
                                    objExamAnswerRow["resp_numero"] = moreValues[0];
                                else
                                    objExamAnswerRow["resp_numero"] = DBNull.Value;
                                // Example: if "more" has answer text "3" and ID text "7" at
                                // position "5", 7 differs from "5", so a row with answer 7 and
                                // resp_numero "3" is added.
                                objExamAnswerTable.Rows.Add(objExamAnswerRow);
                            }
                        }
                        if (!string.IsNullOrEmpty(lessValues[0]))
                        {
                            // The comparison is textual. A decimal keeps the scale of its source
                            // text, so ID text "5.0" gives "5.0", which does not match position
                            // "5", and the row is kept.
                            if (lessAnswerID.ToString() != objdataRow["posicionamiento"].ToString())
                            {
                                DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                                objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                                objExamAnswerRow["id_respuestas_prueba"] = lessAnswerID;
                                objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                                if (lessValues[0] != " ")
                                    objExamAnswerRow["resp_numero"] = lessValues[0];
                                else
                                    objExamAnswerRow["resp_numero"] = DBNull.Value;
                                objExamAnswerTable.Rows.Add(objExamAnswerRow);

                            }
                        }
                    }
                }
                // Positions 31 and up use four named fields; each one is saved independently when
                // non-empty.
                if (position > 30)
                {
                    // The four key strings below ("more", "less", "fiel", "fied") are passed to
                    // the view unchanged, and each returns its own answer text and ID pair.
                    string[] moreFieldValues = new string[2];
                    string[] lessFieldValues = new string[2];
                    string[] fielFieldValues = new string[2];
                    string[] fiedFieldValues = new string[2];


                    // Every position above 30 is queried for all four fields, even if some of them
                    // are left blank.
                    moreFieldValues = objAllportCaptureView.GetValueAnswerFourFields(objdataRow["posicionamiento"].ToString(), "more");
                    decimal moreFieldAnswerID = ModelUtils.ParseDecimal(moreFieldValues[1], 0);

                    lessFieldValues = objAllportCaptureView.GetValueAnswerFourFields(objdataRow["posicionamiento"].ToString(), "less");
                    decimal lessFieldAnswerID = ModelUtils.ParseDecimal(lessFieldValues[1], 0);

                    fielFieldValues = objAllportCaptureView.GetValueAnswerFourFields(objdataRow["posicionamiento"].ToString(), "fiel");
                    decimal fielFieldAnswerID = ModelUtils.ParseDecimal(fielFieldValues[1], 0);

                    fiedFieldValues = objAllportCaptureView.GetValueAnswerFourFields(objdataRow["posicionamiento"].ToString(), "fied");
                    decimal fiedFieldAnswerID = ModelUtils.ParseDecimal(fiedFieldValues[1], 0);

                    if (!String.IsNullOrEmpty(moreFieldValues[0]))
                    {
                        // The same position-match skip as in the first section applies separately
                        // to each of the four fields.
                        if (moreFieldAnswerID.ToString() != objdataRow["posicionamiento"].ToString())
                        {
                            DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                            objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                            objExamAnswerRow["id_respuestas_prueba"] = moreFieldAnswerID;
                            objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                            if (moreFieldValues[0] != " ")
                                objExamAnswerRow["resp_numero"] = moreFieldValues[0];
                            else
                                objExamAnswerRow["resp_numero"] = DBNull.Value;
                            // Example: at position 35, if only "more" and "fied" are filled, two
                            // rows are added for the same question, one per field, in field order.
                            objExamAnswerTable.Rows.Add(objExamAnswerRow);

                        }
                    }
                    if (!String.IsNullOrEmpty(lessFieldValues[0]))
                    {
                        if (lessFieldAnswerID.ToString() != objdataRow["posicionamiento"].ToString())
                        {
                            DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                            objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                            objExamAnswerRow["id_respuestas_prueba"] = lessFieldAnswerID;
                            objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                            if (lessFieldValues[0] != " ")
                                objExamAnswerRow["resp_numero"] = lessFieldValues[0];
                            else
                                objExamAnswerRow["resp_numero"] = DBNull.Value;
                            objExamAnswerTable.Rows.Add(objExamAnswerRow);

                        }
                    }
                    if (!String.IsNullOrEmpty(fielFieldValues[0]))
                    {
                        if (fielFieldAnswerID.ToString() != objdataRow["posicionamiento"].ToString())
                        {
                            DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                            objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                            objExamAnswerRow["id_respuestas_prueba"] = fielFieldAnswerID;
                            objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                            if (fielFieldValues[0] != " ")
                                objExamAnswerRow["resp_numero"] = fielFieldValues[0];
                            else
                                objExamAnswerRow["resp_numero"] = DBNull.Value;
                            objExamAnswerTable.Rows.Add(objExamAnswerRow);

                        }
                    }
                    if (!String.IsNullOrEmpty(fiedFieldValues[0]))
                    {
                        if (fiedFieldAnswerID.ToString() != objdataRow["posicionamiento"].ToString())
                        {
                            DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                            objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                            objExamAnswerRow["id_respuestas_prueba"] = fiedFieldAnswerID;
                            objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                            if (fiedFieldValues[0] != " ")
                                objExamAnswerRow["resp_numero"] = fiedFieldValues[0];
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

                // All answer rows are passed in one call, with every row for a question kept in
                // the order it was added.
                objModelPsychometric.SaveAnswers3(objExamAnswerTable);
                // The exam ID is read back from the first row, which is always the view's ExamID
                // set above.
                objModelPsychometric.SaveExamSection((long)objExamAnswerTable.Rows[0]["id_examen_persona"], this.objAllportCaptureView.SectionID, false, 0);
                objModelPsychometric.SaveExamSection((long)objExamAnswerTable.Rows[0]["id_examen_persona"], this.objAllportCaptureView.Section2ID, false, 0);
                // Results are calculated only after the answers and both sections are stored, so
                // the calculation sees the full set.
                objModelPsychometric.CalculateP8Results(this.objAllportCaptureView.ExamID, this.objAllportCaptureView.PersonProcessID);

                // The exam status update comes last and takes Has_Comp from the view. If an
                // earlier model call throws, this step does not run.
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


            // The question source and the fallback to the exam-based list are the same as in the
            // full save, so both methods see the same questions.
            DataTable objQuestionsTable;
            string[] moreValues = new string[2];
            decimal moreAnswerID;
            string[] lessValues = new string[2];
            objQuestionsTable = objModelPsychometric.GetQuestionsList(objAllportCaptureView.LanguageID, objAllportCaptureView.QuestionarieID);
            if (objQuestionsTable == null)
            {
                objQuestionsTable = objModelPsychometric.GetQuestionsListCleGor(objAllportCaptureView.LanguageID, objAllportCaptureView.ExamID);
            }
            decimal lessAnswerID;
            DataTable objExamAnswerTable;
            // The -1 argument gives the same empty answer schema that the full save fills.
            objExamAnswerTable = objModelPsychometric.GetExamAnswer(-1);
            foreach (DataRow objdataRow in objQuestionsTable.Rows)
            {
               
                // Positions follow the same split as the full save: below 31 needs both fields,
                // and above 30 uses four independent fields.
                int position = int.Parse(objdataRow["posicionamiento"].ToString());

                if (position < 31)
                {
                    // The true/false order of the two fields is the reverse of the full save; both
                    // are still required, so the same rows are produced.
                    moreValues = objAllportCaptureView.GetValueAnswer(objdataRow["posicionamiento"].ToString(), true);
                    moreAnswerID = ModelUtils.ParseDecimal(moreValues[1], 0);

                    lessValues = objAllportCaptureView.GetValueAnswer(objdataRow["posicionamiento"].ToString(), false);
                    lessAnswerID = ModelUtils.ParseDecimal(lessValues[1], 0);

                    if (!String.IsNullOrEmpty(lessValues[0]) && !String.IsNullOrEmpty(moreValues[0]))
                    {
                        if (!string.IsNullOrEmpty(lessValues[0]))
                        {
                            // The "less" row is added first here. The full save adds "more" first,
                            // so the row order within a question differs between the two paths.
                            if (lessAnswerID.ToString() != objdataRow["posicionamiento"].ToString())
                            {
                                DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                                objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                                objExamAnswerRow["id_respuestas_prueba"] = lessAnswerID;
                                objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                                if (lessValues[0] != " ")
                                    objExamAnswerRow["resp_numero"] = lessValues[0];
                                else
                                    objExamAnswerRow["resp_numero"] = DBNull.Value;
                                objExamAnswerTable.Rows.Add(objExamAnswerRow);
                            }
                        }
                        if (!string.IsNullOrEmpty(moreValues[0]))
                        {
                            // The same textual match between the answer ID and the position skips
                            // a row here, exactly as in the full save.
                            if (moreAnswerID.ToString() != objdataRow["posicionamiento"].ToString())
                            {
                                DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                                objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                                objExamAnswerRow["id_respuestas_prueba"] = moreAnswerID;
                                objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                                if (moreValues[0] != " ")
                                    objExamAnswerRow["resp_numero"] = moreValues[0];
                                else
                                    objExamAnswerRow["resp_numero"] = DBNull.Value;
                                objExamAnswerTable.Rows.Add(objExamAnswerRow);

                            }
                        }
                    }
                }
                // The four-field handling matches the full save step for step, so a later full
                // save builds the same rows from unchanged inputs.
                if (position > 30)
                {
                     string[] moreFieldValues = new string[2];
                    string[] lessFieldValues = new string[2];
                    string[] fielFieldValues = new string[2];
                    string[] fiedFieldValues = new string[2];


                    // The same four key strings are passed to the view as in the full save, one
                    // call per field.
                    moreFieldValues = objAllportCaptureView.GetValueAnswerFourFields(objdataRow["posicionamiento"].ToString(), "more");
                    decimal moreFieldAnswerID = ModelUtils.ParseDecimal(moreFieldValues[1], 0);

                    lessFieldValues = objAllportCaptureView.GetValueAnswerFourFields(objdataRow["posicionamiento"].ToString(), "less");
                    decimal lessFieldAnswerID = ModelUtils.ParseDecimal(lessFieldValues[1], 0);

                    fielFieldValues = objAllportCaptureView.GetValueAnswerFourFields(objdataRow["posicionamiento"].ToString(), "fiel");
                    decimal fielFieldAnswerID = ModelUtils.ParseDecimal(fielFieldValues[1], 0);

                    fiedFieldValues = objAllportCaptureView.GetValueAnswerFourFields(objdataRow["posicionamiento"].ToString(), "fied");
                    decimal fiedFieldAnswerID = ModelUtils.ParseDecimal(fiedFieldValues[1], 0);

                    if (!String.IsNullOrEmpty(moreFieldValues[0]))
                    {
                        if (moreFieldAnswerID.ToString() != objdataRow["posicionamiento"].ToString())
                        {
                            DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                            objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                            objExamAnswerRow["id_respuestas_prueba"] = moreFieldAnswerID;
                            objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                            if (moreFieldValues[0] != " ")
                                objExamAnswerRow["resp_numero"] = moreFieldValues[0];
                            else
                                objExamAnswerRow["resp_numero"] = DBNull.Value;
                            // Each non-empty field adds its own row, so a question above 30 can
                            // add up to four rows in one autosave.
                            objExamAnswerTable.Rows.Add(objExamAnswerRow);

                        }
                    }
                    if (!String.IsNullOrEmpty(lessFieldValues[0]))
                    {
                        if (lessFieldAnswerID.ToString() != objdataRow["posicionamiento"].ToString())
                        {
                            DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                            objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                            objExamAnswerRow["id_respuestas_prueba"] = lessFieldAnswerID;
                            objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                            if (lessFieldValues[0] != " ")
                                objExamAnswerRow["resp_numero"] = lessFieldValues[0];
                            else
                                objExamAnswerRow["resp_numero"] = DBNull.Value;
                            objExamAnswerTable.Rows.Add(objExamAnswerRow);

                        }
                    }
                    if (!String.IsNullOrEmpty(fielFieldValues[0]))
                    {
                        if (fielFieldAnswerID.ToString() != objdataRow["posicionamiento"].ToString())
                        {
                            DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                            objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                            objExamAnswerRow["id_respuestas_prueba"] = fielFieldAnswerID;
                            objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                            if (fielFieldValues[0] != " ")
                                objExamAnswerRow["resp_numero"] = fielFieldValues[0];
                            else
                                objExamAnswerRow["resp_numero"] = DBNull.Value;
                            objExamAnswerTable.Rows.Add(objExamAnswerRow);

                        }
                    }
                    if (!String.IsNullOrEmpty(fiedFieldValues[0]))
                    {
                        if (fiedFieldAnswerID.ToString() != objdataRow["posicionamiento"].ToString())
                        {
                            DataRow objExamAnswerRow = objExamAnswerTable.NewRow();
                            objExamAnswerRow["id_examen_persona"] = objAllportCaptureView.ExamID;
                            objExamAnswerRow["id_respuestas_prueba"] = fiedFieldAnswerID;
                            objExamAnswerRow["id_preguntas_prueba"] = objdataRow["id_preguntas_prueba"];
                            if (fiedFieldValues[0] != " ")
                                objExamAnswerRow["resp_numero"] = fiedFieldValues[0];
                            else
                                objExamAnswerRow["resp_numero"] = DBNull.Value;
                            objExamAnswerTable.Rows.Add(objExamAnswerRow);
                        }
                    }
                    

                }
            }
             // An autosave with no filled answers makes no model calls at all.
             if (objExamAnswerTable.Rows.Count > 0)
            {
                // The rows go to SaveAnswersAllport instead of SaveAnswers3, which the full save
                // uses. Only the full save goes on to recalculate and update the status.
                objModelPsychometric.SaveAnswersAllport(objExamAnswerTable);
                

                // This table is built but never passed on; the section is saved through the direct
                // call below.
                DataTable ExamSectionTable = new DataTable();
                ExamSectionTable.Columns.Add("id_examen_persona", typeof(Int64));
                ExamSectionTable.Columns.Add("id_seccion_cuestionario", typeof(Int32));
                ExamSectionTable.Columns.Add("isInteractive", typeof(System.Boolean));
                ExamSectionTable.Columns.Add("tiempo_utilizado_segundos", typeof(Int32));
                // Only section 1 is closed here. Section 2 is closed only by the full save, which
                // closes both sections.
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

            // Clean_Test is public and is not subscribed to any view event in the constructor, so
            // it runs only when a caller invokes it directly. It sends the exam and person process
            // IDs, and nothing is rebound afterwards.
            this.objModelPsychometric.CleanTest(this.objAllportCaptureView.ExamID, this.objAllportCaptureView.PersonProcessID);

        }
        #endregion

        #region "Actions"
        /// <summary>
        /// UnlockExam runs only through the view's activate event. Whether that button shows was
        /// decided in BindCapture.
        /// </summary>
        private void UnlockExam()
        {
            // Only the exam ID is sent. The view is not rebound here, so its disabled state and
            // button stay as they are until the next BindCapture.
            objModelPsychometric.UnlockExam(objAllportCaptureView.ExamID);
        }
        #endregion
    }


}
