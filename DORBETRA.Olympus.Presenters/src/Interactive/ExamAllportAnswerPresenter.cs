/*
 * Handles one section of an interactive exam where each question is answered with numbers in two
 * or four slots. On the first load it reads the exam, the test instructions and the section, then
 * gives the view the questions, saved answers, time limits and layout. A section with no questions
 * is saved as done straight away. SaveAnswers reads the view's slots per question and keeps only
 * answers whose numbers add up to the section's required total. It then stores them with the time
 * spent. A manual save of the second-position section also computes results and closes the exam.
 * ExamID, TestID and the section values come from InteractiveBasePresenter.
 */
namespace DORBETRA.Olympus.Presenters.Interactive
{
    using DORBETRA.Olympus.Views.Interactive.Interfaces;

    using MultiLanguage.Utils;

    using DORBETRA.Elrerio.Model;
    using DORBETRA.Olympus.Model.Utils;
    using System;
    using System.Data;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Linq;
    using DORBETRA.Olympus.Model.BusinessLogic;

    public class ExamAllportAnswerPresenter:InteractiveBasePresenter
    {
        private IExamAllportAnswerView _objExamAllportAnswerView;
        private ModelPsychometric objModel;

        public ExamAllportAnswerPresenter(IExamAllportAnswerView view): base(view)
        {
            this._objExamAllportAnswerView = view;
            this.objModel = new ModelPsychometric();
        }
        /// <summary>
        /// Method in charge of initialize the View
        /// </summary>
        public void InitializeView()
        {
            if(!ViewIsPostBack)
                LoadData();
        }

        /// <summary>
        /// Load the exam the candidate is ready to start.
        /// </summary>
        private void LoadData()
        {
            // The exam row is only checked for existence; nothing is read from it. Even with no
            // row, the test count label and candidate name below are still set.
            DataTable testInformation = this.objModel.GetExam(this.ExamID, this._objExamAllportAnswerView.PersonProcessID);
            if (testInformation.Rows.Count > 0)
            {
                DataTable dtInstruction = this.objModel.GetTest(this.LanguageID, this.TestID, QuestionaryID==10);
                //General data for the exam like, Questions, questions per columns etc.
                if (dtInstruction.Rows.Count > 0)
                {
                    this._objExamAllportAnswerView.TimeRegistred = this.objModel.GetSectionRegisteredTime(this.QuestionarieSectionID, this.ExamID);
                    DataTable dt = this.objModel.GetQuestionarieSection(this.LanguageID, this.QuestionarieSectionID, false);
                    if (dt.Rows.Count > 0)
                    {
                        this._objExamAllportAnswerView.TestShortInstructions = dt.Rows[0]["instrucciones_cortas_texto"].ToString();
                        // A null tiempo_minutos defaults to 10. Otherwise the value is unboxed as
                        // decimal, so the column must hold a decimal.
                        this._objExamAllportAnswerView.TimeManagementMiutes = dt.Rows[0]["tiempo_minutos"] == DBNull.Value ? 10 : (decimal)dt.Rows[0]["tiempo_minutos"];

                    }
                    //Get the question list.
                    DataTable dtQuestions;
                    dtQuestions = this.objModel.GetQuestionsListBySectionBaremoAndExam(this.QuestionarieSectionID, this.ExamID);
                    this._objExamAllportAnswerView.QuestionList = dtQuestions;
                    // A null auto-save interval also defaults to 10; otherwise the column is
                    // unboxed as int.
                    this._objExamAllportAnswerView.AutoSaveMiutes = ( dtInstruction.Rows[0]["tiempo_autoguardado"]== System.DBNull.Value)?10:(int)dtInstruction.Rows[0]["tiempo_autoguardado"];
                    // Without a stored value, rows per column are a third of the question count,
                    // truncated: 20 questions give 6, and 2 questions give 0.
                    this._objExamAllportAnswerView.RowsPerColumn = dtInstruction.Rows[0]["columnas_por_renglon"]== System.DBNull.Value?(int)System.Math.Truncate(dtQuestions.Rows.Count / 3.0):(int)dtInstruction.Rows[0]["columnas_por_renglon"];
                    this._objExamAllportAnswerView.PageTitle = dtInstruction.Rows[0]["descripcion"].ToString();
                    DataTable dtSavedAnswers = this.objModel.GetAnswersBySectionAndExam(this.QuestionarieSectionID, this.ExamID);
                    // MaxAnswers is fixed at 2 whatever the section position.
                    this._objExamAllportAnswerView.MaxAnswers = 2;
                    this._objExamAllportAnswerView.NumberOfQuestions = dtQuestions.Rows.Count;
                    this._objExamAllportAnswerView.QuestionsAnswersBind(dtQuestions,dtSavedAnswers);
                    //For no questions sections, next section.
                    if (1 > dtQuestions.Rows.Count)
                    {
                        this.objModel.SaveExamSection(this.ExamID, this.QuestionarieSectionID, true, -1);
                    }

                }
            }
            // This runs whether or not the exam was found. The localized format fills its first
            // placeholder with TestNumber and its second with NumberOfTest.
            this._objExamAllportAnswerView.TestNofX = string.Format(MultiLangUtils.GetString("Label.TestNofM"),this._objExamAllportAnswerView.TestNumber , this._objExamAllportAnswerView.NumberOfTest);
            this._objExamAllportAnswerView.CandidateName = this._objExamAllportAnswerView.CurrentIdentity.UserName;

        }

        /// <summary>
        /// Builds answer rows from the view and saves them in one batch. The question list comes
        /// from the view, or from the model when the view holds none. autoSave matters only at
        /// position 2: a manual save there computes results and marks the exam finished, while an
        /// auto-save only stores answers and time.
        /// </summary>
        public void SaveAnswers(bool autoSave)
        {
            DataTable dtq;
            dtq = this._objExamAllportAnswerView.QuestionList;
            if (dtq == null)
            {
                dtq = objModel.GetQuestionsListBySectionAndExam(QuestionarieSectionID, ExamID);
            }
            string[] Value1 = new string[2];
            int idResp1;
            string[] Value2 = new string[2];
            int idResp2;
            // WValue3 and WValue4 are filled only at position 2. At any position other than 1 or 2
            // their elements stay null, so the four-slot check fails and no rows are stored.
            string[] WValue3 = new string[2];
            int idWResp3 = 0;
            string[] WValue4 = new string[2];
            int idWResp4 =0;
            // The table from GetExamAnswer(-1) collects the new rows, so its columns must include
            // the four set below.
            DataTable dtAnswers = objModel.GetExamAnswer(-1);
            DataRow dRow;
            foreach (DataRow r in dtq.Rows)
            {

                // GetValue returns a pair for the question's position and slot. [0] is the entered
                // number, stored as resp_numero. [1] is the answer ID, which becomes 0 when it
                // does not parse.
                Value1 = this._objExamAllportAnswerView.GetValue(r["posicionamiento"].ToString(), 1);
                idResp1 = ModelUtils.ParseInt(Value1[1], 0);

                Value2 = this._objExamAllportAnswerView.GetValue(r["posicionamiento"].ToString(), 2);
                idResp2 = ModelUtils.ParseInt(Value2[1], 0);

                if (this.QuestionarieSectionPosition.Equals(2))
                {
                    WValue3 = this._objExamAllportAnswerView.GetValue(r["posicionamiento"].ToString(), 3);
                    idWResp3 = ModelUtils.ParseInt(WValue3[1], 0);

                    WValue4 = this._objExamAllportAnswerView.GetValue(r["posicionamiento"].ToString(), 4);
                    idWResp4 = ModelUtils.ParseInt(WValue4[1], 0);
                }

                if (this.QuestionarieSectionPosition.Equals(1))
                {
                    // Both slots must be filled, differ as text, and sum to 3, for example 1 and
                    // 2, or 0 and 3. A non-numeric value counts as 0 in the sum. A question
                    // failing any test gets no rows.
                    if (!string.IsNullOrEmpty(Value1[0]) && !string.IsNullOrEmpty(Value2[0]) && !Value1[0].ToString().Equals(Value2[0].ToString()))
                    {
                        if (ModelUtils.ParseInt(Value2[0], 0) + ModelUtils.ParseInt(Value1[0], 0) == 3)
                        {
                            dRow = dtAnswers.NewRow();
                            dRow["id_examen_persona"] = this.ExamID;
                            dRow["id_respuestas_prueba"] = idResp1;
                            dRow["id_preguntas_prueba"] = r["id_preguntas_prueba"];
                            dRow["resp_numero"] = Value1[0];
                            dtAnswers.Rows.Add(dRow);

                            dRow = dtAnswers.NewRow();
                            dRow["id_examen_persona"] = this.ExamID;
                            dRow["id_respuestas_prueba"] = idResp2;
                            dRow["id_preguntas_prueba"] = r["id_preguntas_prueba"];
                            dRow["resp_numero"] = Value2[0];
                            dtAnswers.Rows.Add(dRow);
                        }
                    }
                }
                else
                {
                    // All four slots must be filled and sum to 10, for example 4, 3, 2 and 1.
                    // Unlike position 1, repeated values are allowed, so 3, 3, 2 and 2 also pass.
                    if (!string.IsNullOrEmpty(Value1[0]) && !string.IsNullOrEmpty(Value2[0]) && !string.IsNullOrEmpty(WValue3[0]) && !string.IsNullOrEmpty(WValue4[0]) )
                    {
                        if (ModelUtils.ParseInt(Value2[0], 0) + ModelUtils.ParseInt(Value1[0], 0) + ModelUtils.ParseInt(WValue3[0], 0) + ModelUtils.ParseInt(WValue4[0], 0) == 10)
                        {
                            dRow = dtAnswers.NewRow();
                            dRow["id_examen_persona"] = this.ExamID;
                            dRow["id_respuestas_prueba"] = idResp1;
                            dRow["id_preguntas_prueba"] = r["id_preguntas_prueba"];
                            dRow["resp_numero"] = Value1[0];
                            dtAnswers.Rows.Add(dRow);

                            dRow = dtAnswers.NewRow();
                            dRow["id_examen_persona"] = this.ExamID;
                            dRow["id_respuestas_prueba"] = idResp2;
                            dRow["id_preguntas_prueba"] = r["id_preguntas_prueba"];
                            dRow["resp_numero"] = Value2[0];
                            dtAnswers.Rows.Add(dRow);

                            dRow = dtAnswers.NewRow();
                            dRow["id_examen_persona"] = this.ExamID;
                            dRow["id_respuestas_prueba"] = idWResp3;
                            dRow["id_preguntas_prueba"] = r["id_preguntas_prueba"];
                            dRow["resp_numero"] = WValue3[0];
                            dtAnswers.Rows.Add(dRow);

                            dRow = dtAnswers.NewRow();
                            dRow["id_examen_persona"] = this.ExamID;
                            dRow["id_respuestas_prueba"] = idWResp4;
                            dRow["id_preguntas_prueba"] = r["id_preguntas_prueba"];
                            dRow["resp_numero"] = WValue4[0];
                            dtAnswers.Rows.Add(dRow);
                        }
                    }
                }
            }
            // Answers are written only if some question passed.
            if (dtAnswers.Rows.Count > 0)
                this.objModel.SaveAnswers3(dtAnswers);
            // The section is saved on every call, with the view's time spent added to the time
            // already registered for the section.
            this.objModel.SaveExamSection(this.ExamID, this.QuestionarieSectionID, true, this._objExamAllportAnswerView.TimeAnsweredSpent + this._objExamAllportAnswerView.TimeRegistred);

            // Only a manual save at the second position calculates results, updates the exam
            // status and sets HasFinished. Position 1 and auto-saves stop after storing.
            if (this.QuestionarieSectionPosition.Equals(2))
            {
                if (!autoSave)
                {
                    InteractiveBusinessComponent interactiveBusinessComponent = new InteractiveBusinessComponent();
                    interactiveBusinessComponent.CalculateP8Results(this.ExamID, this._objExamAllportAnswerView.PersonProcessID);
                    this.objModel.UpdateExamStatus(this.ExamID, true, this.PersonProcessID, this._objExamAllportAnswerView.Has_Comp);
                    this._objExamAllportAnswerView.HasFinished = true;
                }
            }
        }
    }
}
