/*
 * Turns a Terman exam section's on-screen answers into answer rows and persists them through
 * ModelPsychometric. BindTermanCapture loads the section's questions into the view and picks a
 * dedicated query for section IDs 4 and 10. Each task variant has a Count method and a Save method
 * that build the same rows from the view: the Count method returns how many rows were kept, while
 * the Save method deletes stored answers and writes the new rows, or clears the section when none
 * were kept. The view supplies language, exam, section and the raw answer strings for each
 * question position, and its UnlockSection event is routed to the model.
 */
using System;
using System.Data;
using DORBETRA.Olympus.Model.Utils;

using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    /// <summary>
    /// Holds no state beyond the view and model references, so each Count or Save call re-reads the
    /// questions and the view's inputs from scratch.
    /// </summary>
    public class TermanCaptureTasksPresenter
    {        
        /// <summary>
        /// The view is the only source of exam, section, language and answer values; none of the
        /// public methods takes parameters.
        /// </summary>
        ITermanCaptureTasksView objTermanCaptureView;
        ModelPsychometric objModel;

        public TermanCaptureTasksPresenter(ITermanCaptureTasksView view)
        {
            objTermanCaptureView = view;

            // Only UnlockSection is wired to a view event; loading, counting and saving are called
            // directly on the presenter.
            objTermanCaptureView.UnlockSection += UnlockSection;                        
        
            objModel = new ModelPsychometric();
        }

        public void InitializeView()
        {
            // Binds only on the first request; on postbacks nothing is reloaded and the view's
            // current contents are left as they are.
            if (!objTermanCaptureView.PageIsPostBack)
            {                                
                BindTermanCapture();
            }
        }

        public void BindTermanCapture()
        { 
            // Section IDs 4 and 10 use dedicated queries and every other section uses the general
            // one. In all three paths NumberOfQuestions is the returned row count, so it counts
            // rows rather than distinct questions if a query returns several rows per question.
            if (objTermanCaptureView.SectionID == 4)
                BindTermanCapture_Task4();
            else
                if (objTermanCaptureView.SectionID == 10)
                    BindTermanCapture_Task10();
                else
                {
                    DataTable dtResult = objModel.GetTermanQuestionsAnswersBySectionID(objTermanCaptureView.LanguageID, objTermanCaptureView.ExamID, objTermanCaptureView.SectionID);
                    objTermanCaptureView.NumberOfQuestions = dtResult.Rows.Count;
                    objTermanCaptureView.QuestionsAnswersTerman(dtResult);
                }
        }

        public void BindTermanCapture_Task4()
        {
            DataTable dtResult = objModel.GetTermanQuestionsAnswersTask4BySectionID(objTermanCaptureView.LanguageID, objTermanCaptureView.ExamID, objTermanCaptureView.SectionID);
            objTermanCaptureView.NumberOfQuestions = dtResult.Rows.Count;
            objTermanCaptureView.QuestionsAnswersTerman(dtResult);
        }

        public void BindTermanCapture_Task10()
        {
            DataTable dtResult = objModel.GetTermanQuestionsAnswersTask10BySectionID(objTermanCaptureView.LanguageID, objTermanCaptureView.ExamID, objTermanCaptureView.SectionID);
            objTermanCaptureView.NumberOfQuestions = dtResult.Rows.Count;
            objTermanCaptureView.QuestionsAnswersTerman(dtResult);
        }


        /// <summary>
        /// Builds the answer rows exactly as SaveAnswers does but only returns their number,
        /// without touching stored answers. Each question contributes at most one row, and only
        /// when the view maps its alpha answer to a value of zero or more.
        /// </summary>
        public int CountAnswersTask()
        {
            DataTable dtQuestions = objModel.GetQuestionsAnswersBySectionID(objTermanCaptureView.LanguageID, objTermanCaptureView.SectionID, false);
            DataRow drAnswer;
            int intAnswerValue = 0;
            string strAlphaValue = "";
            int intOption = -1;
            int intQuestionID = -1;

            // New rows are created from, and added to, the table returned for exam -1, which
            // supplies the column layout; the returned count is that table's row count after the
            // loop.
            DataTable dtAnswers = objModel.GetExamAnswer(-1);

            foreach (DataRow drQuestions in dtQuestions.Rows)
            {                
                // Only a change of question ID starts a new row, so consecutive rows for the same
                // question yield a single answer. The check relies on those rows being grouped: a
                // question whose rows are split apart is read again.
                if (intQuestionID != ModelUtils.ParseInt(drQuestions["id_preguntas_prueba"].ToString(), -1))
                {
                    intQuestionID = ModelUtils.ParseInt(drQuestions["id_preguntas_prueba"].ToString(), -1);

                    drAnswer = dtAnswers.NewRow();
                    drAnswer["id_examen_persona"] = objTermanCaptureView.ExamID;
                    drAnswer["id_preguntas_prueba"] = drQuestions["id_preguntas_prueba"];
                    // The view returns the option ID at index 0 and the alpha answer at index 1;
                    // fewer than two elements throws IndexOutOfRangeException. An option that does
                    // not parse becomes -1.
                    string[] answerValues = objTermanCaptureView.GetValueAnswer(drQuestions["posicionamiento_pregunta"].ToString());
                    strAlphaValue = answerValues[1];
                    intOption = ModelUtils.ParseInt(answerValues[0], -1);

                    intAnswerValue = objTermanCaptureView.GetRespValueAnswer(strAlphaValue);
                    // A negative mapped value means no usable answer, and the row already filled
                    // with IDs is simply not added. Example: for three questions where the second
                    // maps to -1, two rows are added and 2 is returned.
                    if (intAnswerValue >= 0)
                    {
                        drAnswer["id_respuestas_prueba"] = intOption;
                        drAnswer["resp_alpha"] = strAlphaValue;
                        // The same mapped integer is stored both as the selection and as the
                        // numeric answer.
                        drAnswer["resp_seleccion"] = intAnswerValue;
                        drAnswer["resp_numero"] = intAnswerValue;

                        dtAnswers.Rows.Add(drAnswer);                        
                    }
                }
            }
            return dtAnswers.Rows.Count;
        }

        /// <summary>
        /// Collects rows by the same rules as CountAnswersTask, then replaces the stored answers or
        /// clears the section.
        /// </summary>
        public void SaveAnswers()
        {
            DataTable dtQuestions = objModel.GetQuestionsAnswersBySectionID(objTermanCaptureView.LanguageID, objTermanCaptureView.SectionID, false);
            DataRow drAnswer;
            int intAnswerValue = 0;
            string strAlphaValue="";
            int intOption = -1;

            int intQuestionID = -1;

            DataTable dtAnswers = objModel.GetExamAnswer(-1);

            foreach (DataRow drQuestions in dtQuestions.Rows)
            {
                if (intQuestionID != ModelUtils.ParseInt(drQuestions["id_preguntas_prueba"].ToString(), -1))
                {
                    intQuestionID = ModelUtils.ParseInt(drQuestions["id_preguntas_prueba"].ToString(), -1);

                    drAnswer = dtAnswers.NewRow();
                    drAnswer["id_examen_persona"] = objTermanCaptureView.ExamID;
                    drAnswer["id_preguntas_prueba"] = drQuestions["id_preguntas_prueba"];
                    string[] answerValues = objTermanCaptureView.GetValueAnswer(drQuestions["posicionamiento_pregunta"].ToString());
                    strAlphaValue = answerValues[1];
                    intOption = ModelUtils.ParseInt(answerValues[0], -1);

                    intAnswerValue = objTermanCaptureView.GetRespValueAnswer(strAlphaValue);
                    if (intAnswerValue >= 0)
                    {
                        drAnswer["id_respuestas_prueba"] = intOption;
                        drAnswer["resp_alpha"] = strAlphaValue;
                        drAnswer["resp_seleccion"] = intAnswerValue;
                        drAnswer["resp_numero"] = intAnswerValue;

                        dtAnswers.Rows.Add(drAnswer);
                    }
                }
            }
            // With at least one row, the delete is keyed on the first row's exam and question IDs.
            // The rows are then written with SaveAnswers3, and the section is recorded through
            // SaveExamSection. The unboxing casts need those columns typed Int64 and Int32; any
            // other type throws InvalidCastException.
            if (dtAnswers.Rows.Count > 0)
            {
                objModel.DeleteAnswersTermanBySection((long)dtAnswers.Rows[0]["id_examen_persona"], (int)dtAnswers.Rows[0]["id_preguntas_prueba"]);
                objModel.SaveAnswers3(dtAnswers);
                objModel.SaveExamSection((long)dtAnswers.Rows[0]["id_examen_persona"], objTermanCaptureView.SectionID, false, 0);
            }
            else
            {
                // When no answer was kept, the section's stored answers are deleted by exam and
                // section ID instead; nothing new is written and SaveExamSection is not called.
                objModel.DeleteAnswersIABySection(objTermanCaptureView.ExamID, objTermanCaptureView.SectionID);
            }
        }



        /// <summary>
        /// Same as CountAnswersTask, except that at section position 4 each question is read twice,
        /// through GetValueAnswer and GetValueAnswerB, and each read is kept or dropped on its own.
        /// Example: at position 4, three questions answered in both parts give 6, and with one part
        /// of one question unmapped they give 5.
        /// </summary>
        public int CountAnswersTask4()
        {
            DataTable dtQuestions = objModel.GetQuestionsAnswersBySectionID(objTermanCaptureView.LanguageID, objTermanCaptureView.SectionID, false);
            DataRow drAnswer;
            int intAnswerValue = 0;
            string strAlphaValue = "";
            int intOption = -1;
            
            int intQuestionID = -1;
            
            DataTable dtAnswers = objModel.GetExamAnswer(-1);

            foreach (DataRow drQuestions in dtQuestions.Rows)
            {
                if (intQuestionID != ModelUtils.ParseInt(drQuestions["id_preguntas_prueba"].ToString(), -1))
                {
                    intQuestionID = ModelUtils.ParseInt(drQuestions["id_preguntas_prueba"].ToString(), -1);

                    drAnswer = dtAnswers.NewRow();
                    drAnswer["id_examen_persona"] = objTermanCaptureView.ExamID;
                    drAnswer["id_preguntas_prueba"] = drQuestions["id_preguntas_prueba"];
                    string[] answerValues = objTermanCaptureView.GetValueAnswer(drQuestions["posicionamiento_pregunta"].ToString());
                    strAlphaValue = answerValues[1];
                    intOption = ModelUtils.ParseInt(answerValues[0], -1);

                    intAnswerValue = objTermanCaptureView.GetRespValueAnswer(strAlphaValue);
                    if (intAnswerValue >= 0)
                    {
                        drAnswer["id_respuestas_prueba"] = intOption;
                        drAnswer["resp_alpha"] = strAlphaValue;
                        drAnswer["resp_seleccion"] = intAnswerValue;
                        drAnswer["resp_numero"] = intAnswerValue;
                        dtAnswers.Rows.Add(drAnswer);                        
                    }
                    // The second read starts from a fresh row, so a rejected first part does not
                    // affect it; both rows carry the same question ID.
                    if (objTermanCaptureView.SectionPosition == 4)
                    {

                        drAnswer = dtAnswers.NewRow();
                        drAnswer["id_examen_persona"] = objTermanCaptureView.ExamID;
                        drAnswer["id_preguntas_prueba"] = drQuestions["id_preguntas_prueba"];
                        answerValues = objTermanCaptureView.GetValueAnswerB(drQuestions["posicionamiento_pregunta"].ToString());
                        strAlphaValue = answerValues[1];
                        intOption = ModelUtils.ParseInt(answerValues[0], -1);

                        intAnswerValue = objTermanCaptureView.GetRespValueAnswer(strAlphaValue);
                        if (intAnswerValue >= 0)
                        {
                            drAnswer["id_respuestas_prueba"] = intOption;
                            drAnswer["resp_alpha"] = strAlphaValue;
                            drAnswer["resp_seleccion"] = intAnswerValue;
                            drAnswer["resp_numero"] = intAnswerValue;
                            dtAnswers.Rows.Add(drAnswer);
                        }
                    }
                }
            }
            return dtAnswers.Rows.Count;
        }

        /// <summary>
        /// Builds rows as CountAnswersTask4 does; unlike SaveAnswers, it makes no SaveExamSection
        /// call.
        /// </summary>
        public void SaveAnswers_Task4()
        {
            DataTable dtQuestions = objModel.GetQuestionsAnswersBySectionID(objTermanCaptureView.LanguageID, objTermanCaptureView.SectionID, false);
            DataRow drAnswer;
            int intAnswerValue = 0;
            string strAlphaValue = "";
            int intOption = -1;

            int intQuestionID = -1;

            DataTable dtAnswers = objModel.GetExamAnswer(-1);

            foreach (DataRow drQuestions in dtQuestions.Rows)
            {
                if (intQuestionID != ModelUtils.ParseInt(drQuestions["id_preguntas_prueba"].ToString(), -1))
                {
                    intQuestionID = ModelUtils.ParseInt(drQuestions["id_preguntas_prueba"].ToString(), -1);

                    drAnswer = dtAnswers.NewRow();
                    drAnswer["id_examen_persona"] = objTermanCaptureView.ExamID;
                    drAnswer["id_preguntas_prueba"] = drQuestions["id_preguntas_prueba"];
                    string[] answerValues = objTermanCaptureView.GetValueAnswer(drQuestions["posicionamiento_pregunta"].ToString());
                    strAlphaValue = answerValues[1];
                    intOption = ModelUtils.ParseInt(answerValues[0], -1);

                    intAnswerValue = objTermanCaptureView.GetRespValueAnswer(strAlphaValue);
                    if (intAnswerValue >= 0)
                    {
                        drAnswer["id_respuestas_prueba"] = intOption;
                        drAnswer["resp_alpha"] = strAlphaValue;
                        drAnswer["resp_seleccion"] = intAnswerValue;
                        drAnswer["resp_numero"] = intAnswerValue;

                        dtAnswers.Rows.Add(drAnswer);
                    }
                    if (objTermanCaptureView.SectionPosition == 4)
                    {
                        drAnswer = dtAnswers.NewRow();
                        drAnswer["id_examen_persona"] = objTermanCaptureView.ExamID;
                        drAnswer["id_preguntas_prueba"] = drQuestions["id_preguntas_prueba"];

                        answerValues = objTermanCaptureView.GetValueAnswerB(drQuestions["posicionamiento_pregunta"].ToString());
                        strAlphaValue = answerValues[1];
                        intOption = ModelUtils.ParseInt(answerValues[0], -1);
                        intAnswerValue = objTermanCaptureView.GetRespValueAnswer(strAlphaValue);
                        if (intAnswerValue >= 0)
                        {
                            drAnswer["id_respuestas_prueba"] = intOption;
                            drAnswer["resp_alpha"] = strAlphaValue;
                            drAnswer["resp_seleccion"] = intAnswerValue;
                            drAnswer["resp_numero"] = intAnswerValue;

                            dtAnswers.Rows.Add(drAnswer);
                        }
                    }
                }
            }
            if (dtAnswers.Rows.Count > 0)
            {
                objModel.DeleteAnswersTermanBySection((long)dtAnswers.Rows[0]["id_examen_persona"], (int)dtAnswers.Rows[0]["id_preguntas_prueba"]);
                // Rows from position 4, which can hold two answers per question, go to
                // SaveAnswersTermanTask4; other positions use SaveAnswersTerman.
                if (objTermanCaptureView.SectionPosition == 4)
                    objModel.SaveAnswersTermanTask4(dtAnswers);
                else
                    objModel.SaveAnswersTerman(dtAnswers);
            }
            else
            {
                objModel.DeleteAnswersIABySection(objTermanCaptureView.ExamID, objTermanCaptureView.SectionID);
            }
        }












        /// <summary>
        /// Like CountAnswersTask, but it keeps any non-empty alpha answer instead of mapping it
        /// through GetRespValueAnswer. It stores a decimal in resp_numero and leaves resp_seleccion
        /// unset.
        /// </summary>
        public int CountAnswersTask5()
        {
            DataTable dtQuestions = objModel.GetQuestionsAnswersBySectionID(objTermanCaptureView.LanguageID, objTermanCaptureView.SectionID, false);
            DataRow drAnswer;
            decimal strAnswerValue = 0;
            string strAlphaValue = "";
            int intOption = -1;
            int intQuestionID = -1;

            DataTable dtAnswers = objModel.GetExamAnswer(-1);

            foreach (DataRow drQuestions in dtQuestions.Rows)
            {
                if (intQuestionID != ModelUtils.ParseInt(drQuestions["id_preguntas_prueba"].ToString(), -1))
                {
                    intQuestionID = ModelUtils.ParseInt(drQuestions["id_preguntas_prueba"].ToString(), -1);

                    drAnswer = dtAnswers.NewRow();
                    drAnswer["id_examen_persona"] = objTermanCaptureView.ExamID;
                    drAnswer["id_preguntas_prueba"] = drQuestions["id_preguntas_prueba"];
                    string[] answerValues = objTermanCaptureView.GetValueAnswer(drQuestions["posicionamiento_pregunta"].ToString());
                    strAlphaValue = answerValues[1];
                    intOption = ModelUtils.ParseInt(answerValues[0], -1);
                    // The alpha text itself is parsed as the numeric answer with -1 as the
                    // fallback argument. A non-numeric text is still kept, and its resp_numero is
                    // whatever ParseDecimal returns for it.
                    strAnswerValue = ModelUtils.ParseDecimal(answerValues[1], -1);
                    // Emptiness alone decides whether the row is kept; a null alpha element would
                    // throw NullReferenceException on Length.
                    if (strAlphaValue.Length > 0 )
                    {
                        drAnswer["id_respuestas_prueba"] = intOption;
                        drAnswer["resp_alpha"] = strAlphaValue;
                        drAnswer["resp_numero"] = strAnswerValue;
                        dtAnswers.Rows.Add(drAnswer);                        
                    }
                }
            }
            return dtAnswers.Rows.Count;
        }

        /// <summary>
        /// Collects rows by the Task5 rules and persists them through SaveAnswersTerman after
        /// deleting by the first row's IDs, or clears the section when nothing was entered.
        /// </summary>
        public void SaveAnswers_Task5()
        {
            DataTable dtQuestions = objModel.GetQuestionsAnswersBySectionID(objTermanCaptureView.LanguageID, objTermanCaptureView.SectionID, false);
            DataRow drAnswer;
            decimal strAnswerValue = 0;
            string strAlphaValue = "";
            int intOption = -1;
            int intQuestionID = -1;

            DataTable dtAnswers = objModel.GetExamAnswer(-1);

            foreach (DataRow drQuestions in dtQuestions.Rows)
            {
                if (intQuestionID != ModelUtils.ParseInt(drQuestions["id_preguntas_prueba"].ToString(), -1))
                {
                    intQuestionID = ModelUtils.ParseInt(drQuestions["id_preguntas_prueba"].ToString(), -1);

                    drAnswer = dtAnswers.NewRow();
                    drAnswer["id_examen_persona"] = objTermanCaptureView.ExamID;
                    drAnswer["id_preguntas_prueba"] = drQuestions["id_preguntas_prueba"];
                    string[] answerValues = objTermanCaptureView.GetValueAnswer(drQuestions["posicionamiento_pregunta"].ToString());
                    strAlphaValue = answerValues[1];
                    intOption = ModelUtils.ParseInt(answerValues[0], -1);

                    strAnswerValue = ModelUtils.ParseDecimal(answerValues[1], -1);
                    if (strAlphaValue.Length > 0 )
                    {
                        drAnswer["id_respuestas_prueba"] = intOption;
                        drAnswer["resp_alpha"] = strAlphaValue;
                        drAnswer["resp_numero"] = strAnswerValue;
                        dtAnswers.Rows.Add(drAnswer);
                    }
                }
            }
            if (dtAnswers.Rows.Count > 0)
            {
                objModel.DeleteAnswersTermanBySection((long)dtAnswers.Rows[0]["id_examen_persona"], (int)dtAnswers.Rows[0]["id_preguntas_prueba"]);
                objModel.SaveAnswersTerman(dtAnswers);
            }
            else
            {
                objModel.DeleteAnswersIABySection(objTermanCaptureView.ExamID, objTermanCaptureView.SectionID);
            }
        }






        /// <summary>
        /// Each question gets two reads, first through GetValueAnswer and then through
        /// GetValueAnswerB, so a fully answered question adds two rows. The count can therefore
        /// reach twice the number of distinct questions; for example, four questions with both
        /// parts filled return 8.
        /// </summary>
        public int CountAnswersTask10()
        {
            DataTable dtQuestions = objModel.GetQuestionsAnswersBySectionID(objTermanCaptureView.LanguageID, objTermanCaptureView.SectionID, false);
            DataRow drAnswer;
            decimal decAnswerValue = 0;
            string strAlphaValue = "";
            int intOption = -1;
            int intQuestionID = -1;
            bool blnSectionB=false;
            DataTable dtAnswers = objModel.GetExamAnswer(-1);

            foreach (DataRow drQuestions in dtQuestions.Rows)
            {
                if (intQuestionID != ModelUtils.ParseInt(drQuestions["id_preguntas_prueba"].ToString(), -1))
                {
                    for (int intContAns = 1; intContAns <= 2; intContAns++)
                    {
                        // Pass 1 reads part A and pass 2 reads part B. The question ID is set
                        // inside the loop, so both passes use the same question and the outer
                        // check skips its following rows.
                        blnSectionB = intContAns == 2;
                        intQuestionID = ModelUtils.ParseInt(drQuestions["id_preguntas_prueba"].ToString(), -1);

                        drAnswer = dtAnswers.NewRow();
                        drAnswer["id_examen_persona"] = objTermanCaptureView.ExamID;
                        drAnswer["id_preguntas_prueba"] = drQuestions["id_preguntas_prueba"];
                        string[] answerValues;
                        if (blnSectionB)
                            answerValues = objTermanCaptureView.GetValueAnswerB(drQuestions["posicionamiento_pregunta"].ToString());
                        else
                            answerValues = objTermanCaptureView.GetValueAnswer(drQuestions["posicionamiento_pregunta"].ToString());
                        strAlphaValue = answerValues[1]; 
                        intOption = ModelUtils.ParseInt(answerValues[0], -1);
                        decAnswerValue = ModelUtils.ParseDecimal(answerValues[1], -1);
                        if (strAlphaValue.Length > 0 )
                        {
                            // When the text does not parse as a decimal and ParseDecimal falls
                            // back to -1, the answer is treated as an expression: spaces become
                            // plus signs, so "2 3" is evaluated as "2+3". If evaluation or
                            // conversion throws, 0 is stored. A text that itself parses as -1 also
                            // goes through this path.
                            if (decAnswerValue == -1)
                            {
                                try { decAnswerValue = Convert.ToDecimal(ModelUtils.Evaluate(answerValues[1].Trim().Replace(" ", "+"))); }
                                catch { decAnswerValue = 0; }
                            }
                            drAnswer["id_respuestas_prueba"] = intOption;
                            drAnswer["resp_alpha"] = strAlphaValue;
                            drAnswer["resp_numero"] = decAnswerValue;
                            dtAnswers.Rows.Add(drAnswer);
                        }
                    }
                }
            }
            return dtAnswers.Rows.Count;
        }

        /// <summary>
        /// Uses the same collection as CountAnswersTask10. It persists the rows through
        /// SaveAnswersTermanTask10 after deleting by the first row's IDs, or clears the section
        /// when no rows were collected.
        /// </summary>
        public void SaveAnswers_Task10()
        {
            DataTable dtQuestions = objModel.GetQuestionsAnswersBySectionID(objTermanCaptureView.LanguageID, objTermanCaptureView.SectionID, false);
            DataRow drAnswer;
            decimal decAnswerValue = 0;
            string strAlphaValue = "";
            int intOption = -1;
            int intQuestionID = -1;
            bool blnSectionB=false;
            DataTable dtAnswers = objModel.GetExamAnswer(-1);

            foreach (DataRow drQuestions in dtQuestions.Rows)
            {
                if (intQuestionID != ModelUtils.ParseInt(drQuestions["id_preguntas_prueba"].ToString(), -1))
                {
                    for (int intContAns = 1; intContAns <= 2; intContAns++)
                    {
                        blnSectionB = intContAns == 2;
                        intQuestionID = ModelUtils.ParseInt(drQuestions["id_preguntas_prueba"].ToString(), -1);

                        drAnswer = dtAnswers.NewRow();
                        drAnswer["id_examen_persona"] = objTermanCaptureView.ExamID;
                        drAnswer["id_preguntas_prueba"] = drQuestions["id_preguntas_prueba"];
                        string[] answerValues;
                        if (blnSectionB)
                            answerValues = objTermanCaptureView.GetValueAnswerB(drQuestions["posicionamiento_pregunta"].ToString());
                        else
                            answerValues = objTermanCaptureView.GetValueAnswer(drQuestions["posicionamiento_pregunta"].ToString());
                        strAlphaValue = answerValues[1];
                        intOption = ModelUtils.ParseInt(answerValues[0], -1);


                        // Dots are replaced with commas before parsing, so "2.5" is parsed as
                        // "2,5"; CountAnswersTask10 parses the text unchanged. The expression
                        // fallback below still works on the original text.
                        decAnswerValue = ModelUtils.ParseDecimal(answerValues[1].Replace('.',','), -1);
                        if (strAlphaValue.Length > 0 )
                        {
                            if (decAnswerValue == -1)
                            {
                                try { decAnswerValue = Convert.ToDecimal(ModelUtils.Evaluate(answerValues[1].Trim().Replace(" ", "+"))); }
                                catch { decAnswerValue = 0; }
                            }
                            drAnswer["id_respuestas_prueba"] = intOption;
                            drAnswer["resp_alpha"] = strAlphaValue;
                            drAnswer["resp_numero"] = decAnswerValue;
                            dtAnswers.Rows.Add(drAnswer);
                        }
                    }
                }
            }
            if (dtAnswers.Rows.Count > 0)
            {
                objModel.DeleteAnswersTermanBySection((long)dtAnswers.Rows[0]["id_examen_persona"], (int)dtAnswers.Rows[0]["id_preguntas_prueba"]);
                objModel.SaveAnswersTermanTask10(dtAnswers);
            }
            else
            {
                objModel.DeleteAnswersIABySection(objTermanCaptureView.ExamID, objTermanCaptureView.SectionID);
            }
        }



    /// <summary>
    /// Handler for the view's UnlockSection event; it passes the current exam and section IDs
    /// straight to the model.
    /// </summary>
    public void UnlockSection()
        {
            objModel.UnlockSectionExam(objTermanCaptureView.ExamID, objTermanCaptureView.SectionID);
        }
    }
}
