/*
 * Runs one true/false section of a psychometric exam. On the first request, LoadData reads the
 * exam, section, questions, answers and test from a ModelPsychometric instance and fills the
 * view's instructions, timer, layout, counts, labels and bindings. It then records the section as
 * opened with -1. SaveAnswers later reads the selections back from the view, keyed by each
 * question's position, and stores one row per answered question. It then records the section again
 * with the view's spent time and updates the exam status, which decides InteractiveAutoOpenTask.
 * Every model query gets a flag that is true only when QuestionaryID is 10.
 */
#pragma warning disable 1591
using System;
using System.Linq;
using System.Text;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Elrerio.Model;
using System.Data;
using MultiLanguage.Utils;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    /// <summary>
    /// <para>PSYCHOMETRIC TESTING<para>
    /// ExamBinaryPresenter Class.
    /// </summary>
    public class ExamBinaryPresenter : InteractiveBasePresenter
    {
        /// <summary>
        /// Holds the same view passed to the base class, typed so the exam-specific members can be
        /// reached.
        /// </summary>
        private IExamBinaryView _objExamBinaryView;
        /// <summary>
        /// One model instance serves every query and save this presenter makes.
        /// </summary>
        private ModelPsychometric objModel;

        public ExamBinaryPresenter(IExamBinaryView view)
            : base(view)
        {
            _objExamBinaryView = view;
            // Auto-open is on until SaveAnswers finds the exam status update has succeeded.
            this.InteractiveAutoOpenTask = true;
            objModel = new ModelPsychometric();

        }

        #region Conexion BD
        public bool validateConnection()
        {
            return objModel.validateConn();
        }
        #endregion

        #region Public Methods

        public void InitializeView()
        {
            // Loading only on the first request keeps posted-back selections and stops the section
            // from being recorded as opened again with -1.
            if (!ViewIsPostBack)
                LoadData();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads the true/false section for the first request. The questionnaire id 10 changes the
        /// flag passed to every model query.
        /// </summary>
        private void LoadData()
        {
            // When no exam row is found, no section data is set, but the test counter and
            // candidate name at the end are still filled.
            DataTable examTable = objModel.GetExam(this.ExamID, this.PersonProcessID);
            if (examTable.Rows.Count > 0)
            {
                DataTable dtQuestionary;
                if (this.QuestionaryID == 10)
                    dtQuestionary = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, true);
                else
                    dtQuestionary = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, false);

                if (dtQuestionary.Rows.Count > 0)
                {
                    _objExamBinaryView.TestShortInstructions = dtQuestionary.Rows[0]["instrucciones_cortas_texto"].ToString();
                    // A null time defaults to 10 minutes for the timer and the label code below.
                    decimal sectionTimeMinutes = SectionMinutesOrTen(dtQuestionary.Rows[0]);
                    _objExamBinaryView.SectionTimeMinutes = sectionTimeMinutes;

                    _objExamBinaryView.TimeToWork = SectionTimeText(sectionTimeMinutes, "Label.SectionTimeSec");

                    DataTable dtQuestions;
                    
                    if (this.QuestionaryID == 10)
                        dtQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, true);
                    else
                        dtQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, false);

                    // Without a stored column count, the value is the question count divided by 6
                    // and truncated, for example 20 questions give 3.
                    _objExamBinaryView.RowsPerColumn = (dtQuestionary.Rows[0]["columnas_por_renglon"] == DBNull.Value) ? (int)(Math.Truncate(dtQuestions.Rows.Count / 6.0)) : (int)dtQuestionary.Rows[0]["columnas_por_renglon"];

                    DataTable dtQuestionsAnswers;

                    if (this.QuestionaryID == 10)
                        dtQuestionsAnswers = objModel.GetQuestionsAnswersBySectionID(LanguageID, QuestionarieSectionID, true);
                    else
                        dtQuestionsAnswers = objModel.GetQuestionsAnswersBySectionID(LanguageID, QuestionarieSectionID, false);

                    if (dtQuestionsAnswers.Rows.Count > 0)
                    {
                        // The number of answer rows for the first question sets the maximum number
                        // of answers for all questions.
                        System.Data.DataRow[] dr = dtQuestionsAnswers.Select("id_preguntas_prueba = " + dtQuestionsAnswers.Rows[0]["id_preguntas_prueba"].ToString());

                        // When the section has no answer rows, MaxAnswers is left at whatever the
                        // view already holds.
                        _objExamBinaryView.MaxAnswers = dr.Length;
                    }

                    // This is the full section's question count, so a section with no questions
                    // shows 0.
                    _objExamBinaryView.NumberOfQuestions = dtQuestions.Rows.Count;

                    // Binding happens even when the answer table is empty.
                    _objExamBinaryView.QuestionsAnswersBind(dtQuestions, dtQuestionsAnswers);

                    DataTable dtPrueba = objModel.GetTest(this.LanguageID, this.TestID, (this.QuestionaryID == 10));
                    if (dtPrueba.Rows.Count > 0)
                        _objExamBinaryView.PageTitle = dtPrueba.Rows[0]["descripcion"].ToString();

                    if (dtQuestions.Rows.Count > 0)
                    {
                        // When the section has no questions, the true/false words are left unset.
                        string questionType = dtQuestions.Rows[0]["id_tipo_pregunta"].ToString();
                        // The true/false words are chosen from the first question's type only.
                        _objExamBinaryView.BinaryWordFalse = MultiLangUtils.GetString("Label.BinaryQuestWord.False." + questionType);
                        _objExamBinaryView.BinaryWordTrue = MultiLangUtils.GetString("Label.BinaryQuestWord.True." + questionType);
                    }

                    // Registers the section with -1 as the time when it is opened.
                    objModel.SaveExamSection(this.ExamID, this.QuestionarieSectionID, true, -1);
                }
            }

            // The localized pattern is formatted with the view's current test number and total
            // number of tests.
            _objExamBinaryView.TestNofX = string.Format(MultiLangUtils.GetString("Label.TestNofM"), _objExamBinaryView.TestNumber, _objExamBinaryView.NumberOfTest);
            _objExamBinaryView.CandidateName = _objExamBinaryView.CurrentIdentity.UserName;

        }

        /// <summary>
        /// Saves only answered questions. resp_seleccion is 1 when the chosen letter matches the
        /// localized "true" letter for that question type, otherwise 0.
        /// </summary>
        public void SaveAnswers()
        {
            // The question list is queried again because LoadData ran on an earlier request.
            DataTable dtQuestions;

            if (this.QuestionaryID == 10)
                dtQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, true);
            else
                dtQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, false);

            string[] value;
            int answer;
            DataTable dtTempAnswer;
            DataRow drEA;
            // Set again for every answered question, so no value carries over from an earlier row.
            int respSeleccion = 0;
            // Called with -1, and the result is used as an in-memory table that new answer rows
            // are added to.
            dtTempAnswer = objModel.GetExamAnswer(-1);
            foreach (DataRow drQuestion in dtQuestions.Rows)
            {
                drEA = dtTempAnswer.NewRow();
                drEA["id_examen_persona"] = this.ExamID;
                drEA["id_preguntas_prueba"] = drQuestion["id_preguntas_prueba"];
                // The question's position is the key the view uses. Element 0 is the chosen answer
                // id and element 1 is its letter.
                value = _objExamBinaryView.GetValueAnswer(drQuestion["posicionamiento"].ToString());
                // An empty or unparsable id becomes 0, so that question is treated as unanswered
                // and skipped.
                answer = ModelUtils.ParseInt(value[0], 0);
                if (answer > 0)
                {
                    drEA["id_respuestas_prueba"] = answer;
                    drEA["resp_alpha"] = value[1];

                    try
                    {
                        // The key ends with the question's type id. For example, type 2 looks up
                        // "Label.BinaryQuestLetr.True.2". Any exception from the lookup or
                        // comparison stores 0.
                        if (value[1] == MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + drQuestion["id_tipo_pregunta"].ToString()))
                        {
                            respSeleccion = 1;
                        }
                        else
                        {
                            respSeleccion = 0;
                        }
                    }
                    catch { respSeleccion = 0; }

                    drEA["resp_seleccion"] = respSeleccion;

                    // Unanswered questions get no row, so they are not written.
                    dtTempAnswer.Rows.Add(drEA);
                }
            }
            // When nothing was answered, no answers are saved, but the section and exam status
            // below are still updated.
            if (dtTempAnswer.Rows.Count > 0)
                objModel.SaveAnswers3(dtTempAnswer);

            // The spent time reported by the view replaces the -1 written when the section was
            // opened.
            objModel.SaveExamSection(this.ExamID, this.QuestionarieSectionID, true, _objExamBinaryView.TimeAnsweredSpent);

            // Auto-open stays on only when the status update returns false.
            this.InteractiveAutoOpenTask = !objModel.UpdateExamStatus(this.ExamID, this.TestID, this.QuestionarieSectionID, _objExamBinaryView.PersonProcessID, true, _objExamBinaryView.Has_Comp);
        }

        #endregion

    }
}
