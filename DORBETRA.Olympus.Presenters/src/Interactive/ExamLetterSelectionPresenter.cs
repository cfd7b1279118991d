/*
 * Loads one letter-selection test section into an IExamLetterSelection view and writes the
 * candidate's picks back through ModelPsychometric. InitializeView runs LoadData only on the first
 * request. LoadData reads the exam, the section, its pending questions and answers and the test
 * settings, and pushes each one into view properties before binding the question grid. SaveAnswers
 * later reads the selected values back from the view by question position, keeps only the scored
 * ones and stores them together with a section record. Both paths use the single model created in
 * the constructor and the exam, section and language IDs held by the base presenter.
 */
using System;
using System.Data;
using MultiLanguage.Utils;
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;
using System.Linq;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    /// <summary>
    /// <para>PSYCHOMETRIC TESTING<para>
    /// ExamLetterSelectionPresenter Class.
    /// </summary>
    public class ExamLetterSelectionPresenter : InteractiveBasePresenter
    {
        private IExamLetterSelection _objExamLetterSelectionView;
        private ModelPsychometric objModel;

        /// <summary>
        /// Keeps the typed view for the calls below and creates the one ModelPsychometric that
        /// every method of this presenter shares.
        /// </summary>
        public ExamLetterSelectionPresenter(IExamLetterSelection view)
            : base(view)
        {
            _objExamLetterSelectionView = view;
            this.InteractiveAutoOpenTask = true;
            objModel = new ModelPsychometric();
        }

        #region Conexion BD
        public bool validateConnection()
        {
            // Returns the model's own connection check unchanged.
            return objModel.validateConn();
        }
        #endregion

        #region "Public Methods"

        /// <param name="hasComp">Has Competencies</param>
        public void InitializeView(bool hasComp)
        {
            // Data is loaded only on the first request; on a postback nothing is reloaded.
            if (!ViewIsPostBack)
                LoadData(hasComp, this._objExamLetterSelectionView.CurrentCompanyConfiguration.CompanyID);
        }
        #endregion

        #region Private Methods

        /// <param name="hasComp">Has Competencies</param>
        private void LoadData(bool hasComp, int CompanyId)
        {

            // Everything down to the test settings depends on the exam lookup returning a row;
            // with no exam row only the header texts at the end are set.
            DataTable examTable = objModel.GetExam(this.ExamID, this.PersonProcessID);

            if (examTable.Rows.Count > 0)
            {
                DataTable dtQuestionary;

                // A QuestionaryID of 10 switches the last flag to true; the same test picks the
                // flag for GetTest further down.
                if (this.QuestionaryID == 10)
                    dtQuestionary = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, true);
                else
                    dtQuestionary = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, false);

                if (dtQuestionary.Rows.Count > 0)
                {
                    // These section-level short instructions are replaced by the test-level ones
                    // below whenever a test row is found.
                    _objExamLetterSelectionView.TestShortInstructions = dtQuestionary.Rows[0]["instrucciones_cortas_texto"].ToString();
                    decimal sectionMinutes = SectionMinutesOrTen(dtQuestionary.Rows[0]);
                    _objExamLetterSelectionView.SectionTimeMinutes = sectionMinutes;

                    _objExamLetterSelectionView.TimeToWork = SectionTimeText(sectionMinutes, "Label.SectionTimeSec");

                    DataTable dtQuestions;
                    DataTable missing_dtQuestions;
                    dtQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, false);
                    missing_dtQuestions = objModel.GetQuestionsListBySectionIDPPV(LanguageID, QuestionarieSectionID, false, this.ExamID);

                    // With no stored columns-per-row value, the number of pending questions is
                    // divided by six and truncated. For example, 20 pending questions give 20 /
                    // 6.0 = 3.33, truncated to 3; fewer than six give 0.
                    _objExamLetterSelectionView.RowsPerColumn = (dtQuestionary.Rows[0]["columnas_por_renglon"] == DBNull.Value) ? (int)(Math.Truncate(missing_dtQuestions.Rows.Count / 6.0)) : (int)dtQuestionary.Rows[0]["columnas_por_renglon"];

                    DataTable dtQuestionsAnswers;
                    DataTable missing_dtQuestionsAnswers;

                    missing_dtQuestionsAnswers = objModel.GetPPVMissingAnswers(LanguageID, this.ExamID, false);

                    dtQuestionsAnswers = objModel.GetQuestionsAnswersBySectionID(LanguageID, QuestionarieSectionID, false);

                    // MaxAnswers is the number of answer rows that share the first row's question
                    // ID, so a first question with 5 option rows gives 5. With no answer rows,
                    // MaxAnswers is left unset.
                    if (dtQuestionsAnswers.Rows.Count > 0)
                    {
                        System.Data.DataRow[] dr = dtQuestionsAnswers.Select("id_preguntas_prueba = " + dtQuestionsAnswers.Rows[0]["id_preguntas_prueba"].ToString());

                        _objExamLetterSelectionView.MaxAnswers = dr.Length;
                    }

                    DataTable dtMissingQuestions;

                    // The question count comes from the pending-answer query with its flag set to
                    // true, not from the section's full question list.
                    dtMissingQuestions = objModel.GetPPVMissingAnswers(LanguageID, this.ExamID, true);
                    _objExamLetterSelectionView.NumberOfQuestions = dtMissingQuestions.Rows.Count;

                    // The grid is bound with the pending questions and pending answers, not with
                    // the full section lists read above.
                    _objExamLetterSelectionView.QuestionsAnswersBind(missing_dtQuestions, missing_dtQuestionsAnswers);

                    DataTable dtPrueba = objModel.GetTest(this.LanguageID, this.TestID, (this.QuestionaryID == 10));
                    if (dtPrueba.Rows.Count > 0)
                    {
                        _objExamLetterSelectionView.PageTitle = dtPrueba.Rows[0]["descripcion"].ToString();
                        _objExamLetterSelectionView.TestShortInstructions = dtPrueba.Rows[0]["instrucciones_cortas"].ToString();
                        // Auto-save and time-management minutes fall back to 10 when the stored
                        // value is null.
                        _objExamLetterSelectionView.AutoSaveMiutes = dtPrueba.Rows[0]["tiempo_autoguardado"] == DBNull.Value ? 10 : (int)dtPrueba.Rows[0]["tiempo_autoguardado"];
                        _objExamLetterSelectionView.TimeManagementMiutes = dtPrueba.Rows[0]["manejo_tiempo"] == DBNull.Value ? 10 : (int)dtPrueba.Rows[0]["manejo_tiempo"];
                    }
                }
            }

            // The counter text is formatted from the localized "Label.TestNofM" pattern and set,
            // with the candidate name, even when the exam or section lookups return no rows.
            _objExamLetterSelectionView.TestNofX = string.Format(MultiLangUtils.GetString("Label.TestNofM"), _objExamLetterSelectionView.TestNumber, _objExamLetterSelectionView.NumberOfTest);
            _objExamLetterSelectionView.CandidateName = _objExamLetterSelectionView.CurrentIdentity.UserName;

        }

        /// <summary>
        /// Turns the candidate's selections into answer rows and saves them; when autoSave is
        /// false, the exam status is also updated after saving.
        /// </summary>
        public void SaveAnswers(bool autoSave)
        {
            DataTable dtQuestions;
            // The flag is chosen by QuestionaryID 10, as for the section lookup in LoadData.
            if (this.QuestionaryID == 10)
                dtQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, true);
            else
                dtQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, false);

            string[] value;
            int answer;
            DataTable dtTempAnswer;
            DataRow drEA;
            // Rows from GetExamAnswer(-1) give the column layout for NewRow; each question adds at
            // most one row.
            dtTempAnswer = objModel.GetExamAnswer(-1);
            foreach (DataRow drQuestion in dtQuestions.Rows)
            {
                drEA = dtTempAnswer.NewRow();
                drEA["id_examen_persona"] = this.ExamID;
                drEA["id_preguntas_prueba"] = drQuestion["id_preguntas_prueba"];
                // For each question's position, the view returns the picked answer ID in value[0]
                // and its letter in value[1].
                value = _objExamLetterSelectionView.GetValueAnswer(drQuestion["posicionamiento"].ToString());
                answer = ModelUtils.ParseInt(value[0], 0);
                // An ID that does not parse becomes 0, so unanswered questions produce no row.
                if (answer > 0)
                {
                    drEA["id_respuestas_prueba"] = answer;
                    drEA["resp_alpha"] = value[1];
                    drEA["resp_mas"] = ModelUtils.GetValueFromLetter(value[1]);
                    dtTempAnswer.Rows.Add(drEA);
                }
            }

            if (dtTempAnswer.Rows.Count > 0)
            {
                DataTable dtScoredAnswers;

                // Only rows whose letter maps to a resp_mas above 0 are stored. The count check is
                // needed because CopyToDataTable throws on an empty row set. If no row qualifies,
                // neither the answers nor the section record is saved.
                if (dtTempAnswer.Select("resp_mas > 0").Count() > 0) {
                    dtScoredAnswers = dtTempAnswer.Select("resp_mas > 0").CopyToDataTable();
                    objModel.SaveAnswers3(dtScoredAnswers);
                    int pSect = 3;
                    // The exam ID is read back from the first built row, so the column must hold a
                    // long for this cast to succeed.
                    objModel.SaveExamSection((long)dtTempAnswer.Rows[0]["id_examen_persona"], this.QuestionarieSectionID, true, pSect);
                    if (!autoSave)
                        objModel.UpdateExamStatus(this.ExamID, this.TestID, this.QuestionarieSectionID, _objExamLetterSelectionView.PersonProcessID, true, _objExamLetterSelectionView.Has_Comp);
                }
            }
        }

        #endregion
    }
}
