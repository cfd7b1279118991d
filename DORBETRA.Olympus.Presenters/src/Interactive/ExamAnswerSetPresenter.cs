/*
 * Runs the four-choice answer set of an interactive psychometric exam. LoadData runs only on the
 * first request. It reads the exam, its test settings, the question list, all answers and a
 * further answer table from ModelPsychometric, pushes them into the view, and marks the exam
 * finished when no questions remain. SaveAnswers reads back slots A to D for every question in the
 * view's QuestionList and keeps only the choices with a nonzero number. It saves them, records the
 * section and, unless auto-saving, updates the exam status. ExamID, TestID, LanguageID,
 * QuestionaryID and QuestionarieSectionID are inherited state shared by both steps.
 */
using MultiLanguage.Utils;
using DORBETRA.Olympus.Views.Interactive;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;
using System;
using System.Data;
using System.Linq;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class ExamAnswerSetPresenter : InteractiveBasePresenter
    {
        private IExamAnswerSetView objView;
        private ModelPsychometric objModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExamAnswerSetPresenter"/> class.
        /// </summary>
        /// <param name="view">The view that the presenter is going to act upon.</param>
        public ExamAnswerSetPresenter(IExamAnswerSetView view)
            : base(view)
        {
            objView = view;
            objModel = new ModelPsychometric();
        }

        /// <summary>
        /// Initialize the view
        /// </summary>
        public void Initialize(bool hasComp)
        {
            // hasComp is passed through to LoadData, where it only matters when the exam is closed
            // for having no questions.
            if (!ViewIsPostBack)
                LoadData(hasComp, objView.CurrentCompanyConfiguration.CompanyID);
        }

        private void LoadData(bool hasComp, int CompanyId)
        {
            // Everything except the progress label and candidate name depends on this exam lookup;
            // with no row, the view receives only those two values.
            DataTable dtbExam = objModel.GetExam(ExamID, objView.PersonProcessID);
            if (dtbExam.Rows.Count > 0)
            {
                // The last argument is true only when QuestionaryID is 10; the same comparison
                // selects the query variant in the other exam presenters too.
                DataTable dtbTest = objModel.GetTest(LanguageID, TestID, this.QuestionaryID == 10);
                if (dtbTest.Rows.Count > 0)
                {
                    objView.TestShortInstructions = dtbTest.Rows[0]["instrucciones_cortas"].ToString();
                    // Stored on the presenter because SaveAnswers later passes it to
                    // SaveExamSection and UpdateExamStatus.
                    QuestionarieSectionID = objModel.GetSectionQuestionnaireID(QuestionaryID);
                    // A null auto-save setting or a null time-management setting each falls back
                    // to 10.
                    objView.AutoSaveMiutes = dtbTest.Rows[0]["tiempo_autoguardado"] == DBNull.Value ? 10 : (int)dtbTest.Rows[0]["tiempo_autoguardado"];
                    objView.TimeManagementMiutes = (decimal)(dtbTest.Rows[0]["manejo_tiempo"] == DBNull.Value ? 10 : (int)dtbTest.Rows[0]["manejo_tiempo"]);
                    DataTable dtbQuestions = objModel.GetQuestionsListCleGor(LanguageID, ExamID);
                    objView.QuestionList = dtbQuestions;
                    // Without a configured value, the count is a sixth of the questions,
                    // truncated: 20 questions give 3, and fewer than 6 give 0.
                    objView.RowsPerColumn = dtbTest.Rows[0]["columnas_por_renglon"] == DBNull.Value ? (int)Math.Truncate(dtbQuestions.Rows.Count / 6d) : (int)dtbTest.Rows[0]["columnas_por_renglon"];
                    DataTable dtbAllAnswers = objModel.GetAnswersListCleGor(LanguageID, QuestionaryID, ExamID);

                    DataTable dtbLifoMissingAnswers = objModel.GetLifoMissingAnswers(LanguageID, ExamID);

                    // Fixed at 4 to match the four slots A to D that SaveAnswers reads back.
                    objView.MaxAnswers = 4;
                    // NumberOfQuestions comes from the row count of this table, not from the
                    // question list.
                    objView.NumberOfQuestions = dtbLifoMissingAnswers.Rows.Count;
                    objView.QuestionsAnswersBind(dtbQuestions, dtbAllAnswers, dtbLifoMissingAnswers);
                    objView.PageTitle = dtbTest.Rows[0]["descripcion"].ToString();

                    // An exam with no questions left is marked complete at once, and the view is
                    // told it is already finished.
                    if (dtbQuestions.Rows.Count < 1)
                    {
                        objModel.UpdateExamStatus(ExamID, true, PersonProcessID,hasComp);
                        objView.AlreadyFinished(MultiLangUtils.GetString("Alert.AlreadyFinished"));
                    }
                }
            }

            // Runs even when the exam or test is not found, so these two labels are set in every
            // case.
            objView.TestNofX = string.Format(MultiLangUtils.GetString("Label.TestNofM"), objView.TestNumber, objView.NumberOfTest);
            objView.CandidateName = objView.CurrentIdentity.UserName;
        }

        /// <summary>
        /// saves the answers.
        /// </summary>
        public void SaveAnswers(bool autoSave)
        {
            DataTable dtbQuestions = objView.QuestionList;
            string valueAnswer;
            int answerID;
            // Used for its column layout: rows are created with NewRow and filled by column name.
            DataTable dtbExamAnswers = objModel.GetExamAnswer(-1);
            DataRow dtrNewRow;
            foreach (DataRow dtrQuestion in dtbQuestions.Rows)
            {
                // Each slot value has the form "answerId,number": "152,3" gives answerID 152 and
                // resp_numero 3, while an empty value gives 0 for both. The four blocks repeat
                // this for slots A, B, C and D, so every question yields four rows.
                valueAnswer = objView.GetValue(dtrQuestion["posicionamiento"].ToString(), "A");
                answerID = DORBETRA.Olympus.Model.Utils.ModelUtils.ParseInt(valueAnswer.Equals(string.Empty) ? "0" : valueAnswer.Split(',')[0], 0);
                dtrNewRow = dtbExamAnswers.NewRow();
                dtrNewRow["id_examen_persona"] = ExamID;
                dtrNewRow["id_respuestas_prueba"] = answerID;
                dtrNewRow["id_preguntas_prueba"] = dtrQuestion["id_preguntas_prueba"];
                dtrNewRow["resp_numero"] = answerID == 0 ? 0 : int.Parse(valueAnswer.Split(',')[1]);
                dtbExamAnswers.Rows.Add(dtrNewRow);

                valueAnswer = objView.GetValue(dtrQuestion["posicionamiento"].ToString(), "B");
                answerID = DORBETRA.Olympus.Model.Utils.ModelUtils.ParseInt(valueAnswer.Equals(string.Empty) ? "0" : valueAnswer.Split(',')[0], 0);
                dtrNewRow = dtbExamAnswers.NewRow();
                dtrNewRow["id_examen_persona"] = ExamID;
                dtrNewRow["id_respuestas_prueba"] = answerID;
                dtrNewRow["id_preguntas_prueba"] = dtrQuestion["id_preguntas_prueba"];
                dtrNewRow["resp_numero"] = answerID == 0 ? 0 : int.Parse(valueAnswer.Split(',')[1]);
                dtbExamAnswers.Rows.Add(dtrNewRow);

                valueAnswer = objView.GetValue(dtrQuestion["posicionamiento"].ToString(), "C");
                answerID = DORBETRA.Olympus.Model.Utils.ModelUtils.ParseInt(valueAnswer.Equals(string.Empty) ? "0" : valueAnswer.Split(',')[0], 0);
                dtrNewRow = dtbExamAnswers.NewRow();
                dtrNewRow["id_examen_persona"] = ExamID;
                dtrNewRow["id_respuestas_prueba"] = answerID;
                dtrNewRow["id_preguntas_prueba"] = dtrQuestion["id_preguntas_prueba"];
                dtrNewRow["resp_numero"] = answerID == 0 ? 0 : int.Parse(valueAnswer.Split(',')[1]);
                dtbExamAnswers.Rows.Add(dtrNewRow);

                valueAnswer = objView.GetValue(dtrQuestion["posicionamiento"].ToString(), "D");
                answerID = DORBETRA.Olympus.Model.Utils.ModelUtils.ParseInt(valueAnswer.Equals(string.Empty) ? "0" : valueAnswer.Split(',')[0], 0);
                dtrNewRow = dtbExamAnswers.NewRow();
                dtrNewRow["id_examen_persona"] = ExamID;
                dtrNewRow["id_respuestas_prueba"] = answerID;
                dtrNewRow["id_preguntas_prueba"] = dtrQuestion["id_preguntas_prueba"];
                dtrNewRow["resp_numero"] = answerID == 0 ? 0 : int.Parse(valueAnswer.Split(',')[1]);
                dtbExamAnswers.Rows.Add(dtrNewRow);
            }

            if (dtbExamAnswers.Rows.Count > 0)
            {
                // CopyToDataTable throws on an empty sequence, so the check for at least one
                // nonzero row must come first.
                if (dtbExamAnswers.Select("resp_numero > 0").Count() > 0)
                {
                    // The copy only supplies a table with the same schema. It is cleared and
                    // refilled from dtbExamAnswers, skipping rows whose resp_numero is 0.
                    DataTable dtbAnswersToSave = dtbExamAnswers.Select("resp_numero > 0").CopyToDataTable();
                    dtbAnswersToSave.Rows.Clear();
                    foreach (DataRow r in dtbExamAnswers.Rows)
                    {
                        if (!r["resp_numero"].ToString().Equals("0"))
                        {
                            DataRow dr = dtbAnswersToSave.NewRow();
                            dr.ItemArray = r.ItemArray;
                            dtbAnswersToSave.Rows.Add(dr);
                        }
                    }
                    objModel.SaveAnswers3(dtbAnswersToSave);
                    // The exam id is read from the first built row, which holds ExamID because
                    // every row was set from it.
                    objModel.SaveExamSection((long)dtbExamAnswers.Rows[0]["id_examen_persona"], QuestionarieSectionID, true, 3);
                    // An auto-save stores the answers and the section but leaves the exam status
                    // unchanged.
                    if (!autoSave)
                        objModel.UpdateExamStatus(ExamID, TestID, this.QuestionarieSectionID,  objView.PersonProcessID, true, objView.Has_Comp);
                }
            }
        }

    }
}
