/*
 * Drives a capture view where answers for one exam section are typed in. The constructor wires the
 * view's UnlockSection event to the model, and the first page load binds the section's questions
 * with their answers. CountAnswersTask and SaveAnswers walk the section's question rows the same
 * way. They take each question once and read its left value, plus a right value for three
 * positions. From these they build rows with option ID, text, selection value and numeric value.
 * CountAnswersTask only counts these rows, while SaveAnswers replaces the stored answers and saves
 * the section. Both read the view's inputs as they are at call time.
 */
namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    using MultiLanguage.Utils;
    using DORBETRA.Elrerio.Model;
    using DORBETRA.Olympus.Model.Utils;
    using System.Data;
    using System.Linq;
    using global::View.ProcessTracking.Interfaces.Candidates;
    
	public class WONCaptureTaskPresenter
    {
        private IWonderlicCaptureTaskView objWonderlicCaptureView;
        private ModelPsychometric objModel;

        public WONCaptureTaskPresenter(IWonderlicCaptureTaskView view)
        {
            this.objWonderlicCaptureView = view;
            this.objWonderlicCaptureView.UnlockSection += new Views.ProcessTracking.Delegates.UnlockSectionHandler(UnlockSection);
            this.objModel = new ModelPsychometric();
        }

        public void InitializeView()
        {
            if (!this.objWonderlicCaptureView.PageIsPostBack)
            {
                BindWonderlicCapture();
            }
        }

        public void BindWonderlicCapture()
        {
            DataTable dt = this.objModel.GetWonderlicQuestionsAnswersBySectionID(this.objWonderlicCaptureView.LanguageID, this.objWonderlicCaptureView.ExamID, this.objWonderlicCaptureView.SectionID);
            // NumberOfQuestions is the row count of this query, so it equals the question count
            // only when the query returns one row per question.
            this.objWonderlicCaptureView.NumberOfQuestions = dt.Rows.Count;
            this.objWonderlicCaptureView.QuestionsAnswersWonderlic(dt);
        }

        /// <summary>
        /// Cuenta las respuestas capturadas en la sección.
        /// </summary>
        /// <returns>Número de respuestas encontradas</returns>
        public int CountAnswersTask()
        {
            // Counts what SaveAnswers would store, without saving anything. Rows go into a local
            // table, and only their number is returned.
            DataRow newRow;
            string[] sValue;
            // Rows can repeat a question ID. A question is handled only when its ID differs from
            // the previous row's, so repeats are skipped only when they are adjacent.
            DataTable dt = this.objModel.GetQuestionsAnswersBySectionID(this.objWonderlicCaptureView.LanguageID, this.objWonderlicCaptureView.SectionID, false);
            int intAnswerValue = 0;
            string strAlphaValue = "";
            decimal decAnswerValue = 0;
            int intOption = -1;
            int intQuestionID = -1;
            bool isM = false;
            DataTable dtAnswers = this.objModel.GetExamAnswer(-1);

        foreach (DataRow r in dt.Rows)
            {
                if (intQuestionID != ModelUtils.ParseInt(r["id_preguntas_prueba"].ToString(), -1))
                {
                    intQuestionID = ModelUtils.ParseInt(r["id_preguntas_prueba"].ToString(), -1);
                    //Answer on the left
                    newRow = dtAnswers.NewRow();
                    newRow["id_examen_persona"] = this.objWonderlicCaptureView.ExamID;
                    newRow["id_preguntas_prueba"] = r["id_preguntas_prueba"];
                    // GetValueAnswer returns [0] as the option ID (-1 when not a number) and [1]
                    // as the typed text, from which the view derives the selection value.
                    sValue = this.objWonderlicCaptureView.GetValueAnswer(r["posicionamiento_pregunta"].ToString());
                    strAlphaValue = sValue[1];
                    intOption = ModelUtils.ParseInt(sValue[0],-1);
                    intAnswerValue = this.objWonderlicCaptureView.GetRespValueAnswer(strAlphaValue);
                    // The first parse swaps '.' for ',', so "2.5" is tried as "2,5". Types 4 and
                    // 13 re-parse the raw text instead. A failed parse gives -1.
                    decAnswerValue = ModelUtils.ParseDecimal(sValue[1].Replace('.', ','), -1);
                    strAlphaValue = sValue[1];
                    if (new[] { "4", "13" }.Contains(r["id_tipo_pregunta"].ToString()))
                    {
                        decAnswerValue = ModelUtils.ParseDecimal(sValue[1], -1);
                    }
                    // Empty text adds no row. Otherwise a -1 result evaluates the text as an
                    // expression with spaces turned into '+', so "2 3" becomes "2+3". Any
                    // exception during evaluation stores 0.
                    if (strAlphaValue.Length > 0)
                    {
                        if (decAnswerValue == -1)
                        {
                            try
                            {
                                decAnswerValue = System.Convert.ToDecimal(ModelUtils.Evaluate(sValue[1].Trim().Replace(" ", "+")));
                            }
                            catch
                            {
                                decAnswerValue = 0;
                            }
                        }
                        newRow["id_respuestas_prueba"] = intOption;
                        newRow["resp_alpha"] = strAlphaValue;
                        newRow["resp_seleccion"] = intAnswerValue;
                        newRow["resp_numero"] = decAnswerValue;
                        dtAnswers.Rows.Add(newRow);
                    }

                    /*Respuestas con fórmula columna derecha*/
                    if (new[]{"19","23","49"}.Contains(r["posicionamiento_pregunta"].ToString()))
                    {
                        newRow = dtAnswers.NewRow();
                        newRow["id_examen_persona"] = this.objWonderlicCaptureView.ExamID;
                        newRow["id_preguntas_prueba"] = r["id_preguntas_prueba"];
                        sValue = this.objWonderlicCaptureView.GetValueAnswerB(r["posicionamiento_pregunta"].ToString());
                        strAlphaValue = sValue[1];
                        intOption = ModelUtils.ParseInt(sValue[0], -1);
                        intAnswerValue = this.objWonderlicCaptureView.GetRespValueAnswer(strAlphaValue);
                        strAlphaValue = sValue[1];
                        decAnswerValue = ModelUtils.ParseDecimal(sValue[1].Replace('.', ','), -1);
                        if (new[] { "4", "13" }.Contains(r["id_tipo_pregunta"].ToString()))
                        {
                            decAnswerValue = ModelUtils.ParseDecimal(sValue[1], -1);
                        }
                        if (strAlphaValue.Length > 0)
                        {
                            if (decAnswerValue == -1)
                            {
                                try
                                {
                                    decAnswerValue = System.Convert.ToDecimal(ModelUtils.Evaluate(sValue[1].Trim().Replace(" ", "+")));
                                }
                                catch
                                {
                                    decAnswerValue = 0;
                                }
                            }
                            newRow["id_respuestas_prueba"] = intOption;
                            newRow["resp_alpha"] = strAlphaValue;
                            newRow["resp_seleccion"] = intAnswerValue;
                            newRow["resp_numero"] = decAnswerValue;
                            dtAnswers.Rows.Add(newRow);
                        }
                    }


                }
                // The reset runs for every row, including skipped repeats, so one question's
                // values never carry into the next.
                intAnswerValue = 0;
                strAlphaValue = "";
                decAnswerValue = 0;
            }
            // Rows with empty text are not added, so the result counts filled answers, not
            // questions.
            return dtAnswers.Rows.Count;
            
        }

        /// <summary>
        /// Builds rows from the view and writes them. Stored answers are deleted first, then the
        /// new rows are saved and the section is saved with false and 0. When nothing was entered,
        /// the section's answers are deleted through a different model call and the section is not
        /// saved.
        /// </summary>
        public void SaveAnswers()
        {
            string[] sValue;
            DataTable dt = this.objModel.GetQuestionsAnswersBySectionID(this.objWonderlicCaptureView.LanguageID, this.objWonderlicCaptureView.SectionID, false);
            DataRow newRow;
            int intAnswerValue = 0;
            decimal decAnswerValue = 0;
            string strAlphaValue = "";
            int intOption = -1;
            int intQuestionID = -1;
            DataTable dtAnswers = this.objModel.GetExamAnswer(-1);



            foreach (DataRow r in dt.Rows)
            {
                if (intQuestionID != ModelUtils.ParseInt(r["id_preguntas_prueba"].ToString(), -1))
                {
                    intQuestionID = ModelUtils.ParseInt(r["id_preguntas_prueba"].ToString(), -1);
            
                    //Answer on the left
                    newRow = dtAnswers.NewRow();
                    newRow["id_examen_persona"] = this.objWonderlicCaptureView.ExamID;
                    newRow["id_preguntas_prueba"] = r["id_preguntas_prueba"];
                    sValue = this.objWonderlicCaptureView.GetValueAnswer(r["posicionamiento_pregunta"].ToString());
                    strAlphaValue = sValue[1];
                    intOption = ModelUtils.ParseInt(sValue[0],-1);
                    intAnswerValue = this.objWonderlicCaptureView.GetRespValueAnswer(strAlphaValue);
                    strAlphaValue= sValue[1];
                    // Unlike CountAnswersTask, decAnswerValue is only parsed for types 4 and 13. For other
                    // types decAnswerValue stays 0 from the reset, so the expression step below does not run
                    // and 0 is stored.
                    if (new[] { "4", "13" }.Contains(r["id_tipo_pregunta"].ToString()))
                    {
                        decAnswerValue = ModelUtils.ParseDecimal(sValue[1], -1);
                    }
                    if (strAlphaValue.Length > 0)
                    {
                        if (decAnswerValue == -1)
                        {
                            try
                            {
                                decAnswerValue = System.Convert.ToDecimal(ModelUtils.Evaluate(sValue[1].Trim().Replace(" ", "+")));
                            }
                            catch
                            {
                                decAnswerValue = 0;
                            }
                        }
                        newRow["id_respuestas_prueba"] = intOption;
                        newRow["resp_alpha"] = strAlphaValue;
                        newRow["resp_seleccion"] = intAnswerValue;
                        newRow["resp_numero"] = decAnswerValue;
                        dtAnswers.Rows.Add(newRow);
                    }

                    /*Respuestas con fórmula columna derecha*/
                    if (new[] { "19", "23", "49" }.Contains(r["posicionamiento_pregunta"].ToString()))
                    {
                        newRow = dtAnswers.NewRow();
                        newRow["id_examen_persona"] = this.objWonderlicCaptureView.ExamID;
                        newRow["id_preguntas_prueba"] = r["id_preguntas_prueba"];
                        sValue = this.objWonderlicCaptureView.GetValueAnswerB(r["posicionamiento_pregunta"].ToString());
                        strAlphaValue = sValue[1];
                        intOption = ModelUtils.ParseInt(sValue[0], -1);
                        intAnswerValue = this.objWonderlicCaptureView.GetRespValueAnswer(strAlphaValue);
                        strAlphaValue = sValue[1];
                        if (new[] { "4", "13" }.Contains(r["id_tipo_pregunta"].ToString()))
                        {
                            decAnswerValue = ModelUtils.ParseDecimal(sValue[1], -1);
                        }
                        if (strAlphaValue.Length > 0)
                        {
                            if (decAnswerValue == -1)
                            {
                                try
                                {
                                    decAnswerValue = System.Convert.ToDecimal(ModelUtils.Evaluate(sValue[1].Trim().Replace(" ", "+")));
                                }
                                catch
                                {
                                    decAnswerValue = 0;
                                }
                            }
                            newRow["id_respuestas_prueba"] = intOption;
                            newRow["resp_alpha"] = strAlphaValue;
                            newRow["resp_seleccion"] = intAnswerValue;
                            newRow["resp_numero"] = decAnswerValue;
                            dtAnswers.Rows.Add(newRow);
                        }
                    }


                }
                intAnswerValue = 0;
                strAlphaValue = "";
                decAnswerValue = 0;
            }

            if (dtAnswers.Rows.Count > 0)
            {
                // The delete uses the exam and question ID of the first built row. They are
                // unboxed as long and int, so the table columns must hold exactly those types.
                this.objModel.DeleteAnswersWonderlicBySection((long)dtAnswers.Rows[0]["id_examen_persona"], (int)dtAnswers.Rows[0]["id_preguntas_prueba"]);
                this.objModel.SaveAnswers3(dtAnswers);
                this.objModel.SaveExamSection((long)dtAnswers.Rows[0]["id_examen_persona"], this.objWonderlicCaptureView.SectionID, false, 0);
            }
            else
            {
                // With no rows to read IDs from, deletion goes by the view's exam and section ID.
                this.objModel.DeleteAnswersIABySection(this.objWonderlicCaptureView.ExamID,this.objWonderlicCaptureView.SectionID);
            }
            
        }

        /// <summary>
        /// Runs when the view raises UnlockSection, through the handler wired in the constructor;
        /// being public, it can also be called directly.
        /// </summary>
        public void UnlockSection()
        {
            this.objModel.UnlockSectionExam(this.objWonderlicCaptureView.ExamID, this.objWonderlicCaptureView.SectionID);
        }
    }
}
