/*
 * Runs one section of an interactive exam in which each question has two answer slots, each read
 * back as an id plus text. LoadData runs only on the first request. It loads the section, its
 * questions and answers, sets the section time and layout in the view, and records the section
 * with SaveExamSection. SaveAnswers queries the questions again and turns each filled slot into an
 * answer row whose number is computed from the text. It then saves the rows, records the time
 * spent and updates the exam status. InteractiveAutoOpenTask starts true and is afterwards changed
 * only by the result of that status update.
 */
using MultiLanguage.Utils;
using DORBETRA.Olympus.Presenters.CustomControls;
using DORBETRA.Olympus.Views.Interactive;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;
using System;
using System.Data;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class ExamCompleteSeriesPresenter : InteractiveBasePresenter
    {
        private IExamCompleteSeriesView _objExamCompSeriesView = null;
        private ModelPsychometric objModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExamCompleteSeriesPresenter"/> class.
        /// </summary>
        /// <param name="view">The view that the presenter is going to act upon.</param>
        public ExamCompleteSeriesPresenter(IExamCompleteSeriesView view)
            : base(view)
        {
            _objExamCompSeriesView = view ;
            // SaveAnswers later sets this to the negation of UpdateExamStatus's result.
            InteractiveAutoOpenTask = true;
            objModel = new ModelPsychometric();
        }

        /// <summary>
        /// Initialize the view
        /// </summary>
        public void InitializeView()
        {
            if (!ViewIsPostBack)
                LoadData();
        }

        private void LoadData()
        {
            DataTable dtbExam = objModel.GetExam(ExamID,PersonProcessID);
            if (dtbExam.Rows.Count > 0)
            {
                DataTable dtbSection = null;
                // Every model call in this presenter passes true only when QuestionaryID is 10,
                // choosing between two query variants.
                if (QuestionaryID == 10)
                {
                    dtbSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, true);
                }
                else
                {
                    dtbSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, false);
                }

                if (dtbSection.Rows.Count > 0)
                {
                    _objExamCompSeriesView.TestShortInstructions = dtbSection.Rows[0]["instrucciones_cortas_texto"].ToString();
                    // The same minutes value feeds both the numeric SectionTimeMinutes and the
                    // text built with the "Label.SectionTime" resource key.
                    decimal sectionMinutes = SectionMinutesOrTen(dtbSection.Rows[0]);
                    _objExamCompSeriesView.SectionTimeMinutes = sectionMinutes;
                    _objExamCompSeriesView.TimeToWork = SectionTimeText(sectionMinutes, "Label.SectionTime");
                    DataTable dtbQuestions = null;
                    if (QuestionaryID == 10)
                    {
                        dtbQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, true);
                    }
                    else
                    {
                        dtbQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, false);
                    }

                    // Without a configured value, the count is a sixth of the questions,
                    // truncated: 14 questions give 2.
                    _objExamCompSeriesView.RowsPerColumn = dtbSection.Rows[0]["columnas_por_renglon"] == DBNull.Value ? (int)Math.Truncate(dtbQuestions.Rows.Count / 6d) : (int)dtbSection.Rows[0]["columnas_por_renglon"];

                    DataTable dtbAllAnswers = null;
                    if (QuestionaryID == 10)
                    {
                        dtbAllAnswers = objModel.GetQuestionsAnswersBySectionID(LanguageID, QuestionarieSectionID, true);
                    }
                    else
                    {
                        dtbAllAnswers = objModel.GetQuestionsAnswersBySectionID(LanguageID, QuestionarieSectionID, false);
                    }

                    // MaxAnswers is set only when answers exist; otherwise the view keeps whatever
                    // value it had.
                    if (dtbAllAnswers.Rows.Count > 0)
                    {
                        // Counts the answer rows that share the first row's question id and uses
                        // that count as the answers per question for the whole section. For
                        // example, 5 rows with that id give 5.
                        DataRow[] dtrAnswers = dtbAllAnswers.Select("id_preguntas_prueba = " + dtbAllAnswers.Rows[0]["id_preguntas_prueba"].ToString());
                        _objExamCompSeriesView.MaxAnswers = dtrAnswers.Length;
                    }

                    _objExamCompSeriesView.NumberOfQuestions = dtbQuestions.Rows.Count;
                    _objExamCompSeriesView.QuestionsAnswersBind(dtbQuestions, dtbAllAnswers);
                    DataTable dtbTesting = objModel.GetTest(LanguageID, TestID, QuestionaryID == 10);
                    if (dtbTesting.Rows.Count > 0)
                    {
                        _objExamCompSeriesView.PageTitle = dtbTesting.Rows[0]["descripcion"].ToString();
                    }

                    // At load the section is recorded with -1 as the last argument; SaveAnswers
                    // records it again with the time the view reports as spent.
                    objModel.SaveExamSection(ExamID, QuestionarieSectionID, true, -1);
                }
            }

            // Set even when the exam or section is missing.
            _objExamCompSeriesView.TestNofX = string.Format(MultiLangUtils.GetString("Label.TestNofM"), _objExamCompSeriesView.TestNumber, _objExamCompSeriesView.NumberOfTest);
            _objExamCompSeriesView.CandidateName = _objExamCompSeriesView.CurrentIdentity.UserName;
        }

        /// <summary>
        /// saves the answers.
        /// </summary>
        public void SaveAnswers()
        {
            // Questions are queried again with the same flag as LoadData instead of being kept
            // from the first request.
            DataTable dtbQuestions = null;
            if (QuestionaryID == 10)
            {
                dtbQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, true);
            }
            else
            {
                dtbQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, false);
            }

            string[] valueAnswer;
            int answerID;
            DataTable dtbExamAnswers = objModel.GetExamAnswer(-1);
            DataRow dtrNewRow;
            decimal numberAnswer = 0;

            foreach (DataRow dtrQuestion in dtbQuestions.Rows)
            {
                dtrNewRow = dtbExamAnswers.NewRow();
                dtrNewRow["id_examen_persona"] = ExamID;
                dtrNewRow["id_preguntas_prueba"] = dtrQuestion["id_preguntas_prueba"];

                // GetValueAnswer returns the answer id in element 0 and its text in element 1.
                // Slot "1" rows get resp_mas 1 and slot "2" rows get resp_mas 2.
                valueAnswer = _objExamCompSeriesView.GetValueAnswer(dtrQuestion["posicionamiento"].ToString(), "1");
                answerID = DORBETRA.Olympus.Model.Utils.ModelUtils.ParseInt(valueAnswer[0], 0);
                // A row is added only when the id parses above 0, so an empty slot produces no
                // row, and the row created for it is dropped.
                if (answerID > 0)
                {
                    dtrNewRow["id_respuestas_prueba"] = answerID;
                    dtrNewRow["resp_alpha"] = valueAnswer[1];
                    
                    try
                    {
                        // Spaces inside the text become plus signs before evaluation: " 3 4 "
                        // trims to "3 4" and becomes "3+4". Any exception from evaluation or
                        // conversion sets resp_numero to 0.
                        numberAnswer = Convert.ToDecimal(DORBETRA.Olympus.Model.Utils.ModelUtils.Evaluate(valueAnswer[1].Trim().Replace(" ", "+")));
                    }
                    catch 
                    {
                        numberAnswer = 0;
                    }

                    dtrNewRow["resp_numero"] = numberAnswer;
                    dtrNewRow["resp_mas"] = 1;
                    dtbExamAnswers.Rows.Add(dtrNewRow);
                }

                dtrNewRow = dtbExamAnswers.NewRow();
                dtrNewRow["id_examen_persona"] = ExamID;
                dtrNewRow["id_preguntas_prueba"] = dtrQuestion["id_preguntas_prueba"];

                valueAnswer = _objExamCompSeriesView.GetValueAnswer(dtrQuestion["posicionamiento"].ToString(), "2");
                answerID = DORBETRA.Olympus.Model.Utils.ModelUtils.ParseInt(valueAnswer[0], 0);
                if (answerID > 0)
                {
                    dtrNewRow["id_respuestas_prueba"] = answerID;
                    dtrNewRow["resp_alpha"] = valueAnswer[1];
                    try
                    {
                        numberAnswer = Convert.ToDecimal(DORBETRA.Olympus.Model.Utils.ModelUtils.Evaluate(valueAnswer[1].Trim().Replace(" ", "+")));
                    }
                    catch
                    {
                        numberAnswer = 0;
                    }
                    dtrNewRow["resp_numero"] = numberAnswer;
                    dtrNewRow["resp_mas"] = 2;
                    dtbExamAnswers.Rows.Add(dtrNewRow);
                }
            }

            // Answers are saved only if at least one row exists, but the section time and the exam
            // status below are recorded in every case.
            if (dtbExamAnswers.Rows.Count > 0)
                objModel.SaveAnswers3(dtbExamAnswers);

            objModel.SaveExamSection(ExamID, QuestionarieSectionID, true, _objExamCompSeriesView.TimeAnsweredSpent);

            // InteractiveAutoOpenTask becomes true when UpdateExamStatus returns false and false
            // when it returns true.
            InteractiveAutoOpenTask = !objModel.UpdateExamStatus(ExamID, TestID, this.QuestionarieSectionID, _objExamCompSeriesView.PersonProcessID ,true, _objExamCompSeriesView.Has_Comp);

        }

    }
}
