/*
 * Runs a timed multiple-selection exam section. InitializeView loads the section's instructions,
 * time limit, questions and answer options from ModelPsychometric into the view on the first,
 * non-postback request. SaveAnswers reads the choice for each question back from the view and
 * stores it. Every section lookup passes true as its flag only when QuestionaryID is 10, so load
 * and save read the same data. SaveAnswers fetches the question list again rather than keeping it
 * from the load, and it settles InteractiveAutoOpenTask from the exam status update.
 */
using System;
using System.Text;
using System.Data;

using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using MultiLanguage.Utils;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class ExamMultipleSelectionPresenter : InteractiveBasePresenter
    {
        #region Attributes
        private IExamMultipleSelectionView _objMultSelView;

        private ModelPsychometric objModel;

        #endregion //Attributes

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExamMultipleSelectionPresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        public ExamMultipleSelectionPresenter(IExamMultipleSelectionView view)
            : base(view)
        {
            _objMultSelView = view;
            // Starts true; only a non-auto SaveAnswers whose status update returns true sets it to
            // false.
            InteractiveAutoOpenTask = true;
            objModel = new ModelPsychometric();
        }
        #endregion //Constructor

        public bool validateConnection()
        {
            return objModel.validateConn();
        }

        public void InitializeView()
        {
            if (!ViewIsPostBack)
                LoadData();
        }

        private void LoadData()
        {
            // Nothing is read from the exam table; it only gates the load, so an unknown exam
            // still gets the test counter and candidate name set below.
            DataTable dtExam = objModel.GetExam(ExamID, PersonProcessID);
            if (dtExam.Rows.Count > 0)
            {
                DataTable dtQArieSection;


                if (QuestionaryID == 10)
                    dtQArieSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, true);
                else
                    dtQArieSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, false);

                if (dtQArieSection.Rows.Count > 0)
                {
                    _objMultSelView.TestShortInstructions = dtQArieSection.Rows[0]["instrucciones_cortas_texto"].ToString();
                    // The same value feeds both the numeric limit and its label, so the two cannot
                    // disagree.
                    decimal sectionTime = SectionMinutesOrTen(dtQArieSection.Rows[0]);
                    _objMultSelView.SectionTimeMinutes = sectionTime;
                    _objMultSelView.TimeToWork = SectionTimeText(sectionTime, "Label.SectionTimeSec");

                    DataTable dtQuestions;

                    if (QuestionaryID == 10)
                        dtQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, true);
                    else
                        dtQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, false);

                    // With a null column the value is the question count divided by 6 and
                    // truncated: 20 questions give 3, and fewer than 6 give 0.
                    _objMultSelView.RowsPerColumn = (dtQArieSection.Rows[0]["columnas_por_renglon"] == DBNull.Value) ? (int)(Math.Truncate(Convert.ToDouble(dtQuestions.Rows.Count) / 6)) : (int)dtQArieSection.Rows[0]["columnas_por_renglon"];
                    DataTable dtAnsQue;

                    if (QuestionaryID == 10)
                        dtAnsQue = objModel.GetQuestionsAnswersBySectionID(LanguageID, QuestionarieSectionID, true);
                    else
                        dtAnsQue = objModel.GetQuestionsAnswersBySectionID(LanguageID, QuestionarieSectionID, false);

                    DataRow[] drs;

                    if (dtAnsQue.Rows.Count > 0)
                    {
                        // Counts the answer rows that share the first row's question id and uses
                        // that as the maximum for every question, so 4 options on the first
                        // question give 4. With no answer rows MaxAnswers is left unset.
                        drs = dtAnsQue.Select("id_preguntas_prueba = " + dtAnsQue.Rows[0]["id_preguntas_prueba"].ToString());
                        _objMultSelView.MaxAnswers = drs.Length;
                    }
                    _objMultSelView.NumberOfQuestions = dtQuestions.Rows.Count;
                    _objMultSelView.QuestionsAnswersBind(dtQuestions, dtAnsQue);

                    DataTable dtTest = objModel.GetTest(LanguageID, TestID, (QuestionaryID == 10));
                    if (dtTest.Rows.Count > 0)
                        _objMultSelView.PageTitle = dtTest.Rows[0]["descripcion"].ToString();

                    // Written with -1 as the time on each first load; SaveAnswers later writes the
                    // same section with the time the view reports.
                    objModel.SaveExamSection(ExamID, QuestionarieSectionID, true, -1);
                }
            }
            // These two lines run even when the exam is not found, so the test position and user
            // name are always set.
            _objMultSelView.TestNofX = string.Format(MultiLangUtils.GetString("Label.TestNofM"), _objMultSelView.TestNumber, _objMultSelView.NumberOfTest);
            _objMultSelView.CandidateName = _objMultSelView.CurrentIdentity.UserName;
        }

        /// <summary>
        /// Saves the answers for each question.
        /// </summary>
        public void SaveAnswers(bool autoSave)
        {
            DataTable dtQuestions;

            if (QuestionaryID == 10)
                dtQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, true);
            else
                dtQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, false);

            string[] strValues;
            int iAnsValue;
            // New answer rows are appended to the table returned for -1, and that table is what
            // SaveAnswers3 receives.
            DataTable dtAnswers = objModel.GetExamAnswer(-1);
            DataRow dr;

            foreach (DataRow drQue in dtQuestions.Rows)
            {
                dr = dtAnswers.NewRow();
                dr["id_examen_persona"] = ExamID;
                dr["id_preguntas_prueba"] = drQue["id_preguntas_prueba"];
                // The view is queried by the question's position value; element 0 must be the
                // answer id and element 1 its letter.
                strValues = _objMultSelView.GetValueAnswer(drQue["posicionamiento"].ToString());
                // A blank or non-numeric id parses to 0, and a question gets a row only when the
                // id is above 0, so unanswered questions are left out rather than saved empty.
                iAnsValue = ModelUtils.ParseInt(strValues[0], 0);
                if (iAnsValue > 0)
                {
                    dr["id_respuestas_prueba"] = iAnsValue;
                    dr["resp_alpha"] = strValues[1];
                    // The numeric selection is derived from the letter, so both forms of the same
                    // choice are stored.
                    dr["resp_seleccion"] = ModelUtils.GetValueFromLetter(strValues[1]);
                    dtAnswers.Rows.Add(dr);
                }
            }

            // With no answers the answer save is skipped, but the section time is still updated,
            // and the exam status too unless this is an auto-save.
            if (dtAnswers.Rows.Count > 0)
                objModel.SaveAnswers3(dtAnswers);

            objModel.SaveExamSection(ExamID, QuestionarieSectionID, true, _objMultSelView.TimeAnsweredSpent);
            // Auto-saves leave the status and the auto-open flag alone; a final save turns
            // auto-open off only when UpdateExamStatus returns true.
            if (!autoSave)
                InteractiveAutoOpenTask = !objModel.UpdateExamStatus(ExamID, TestID, QuestionarieSectionID, _objMultSelView.PersonProcessID, true, _objMultSelView.Has_Comp);
        }
    }
}
