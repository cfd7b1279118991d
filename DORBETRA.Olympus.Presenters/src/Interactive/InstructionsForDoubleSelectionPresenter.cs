/*
 * Prepares the instruction page shown before a double-selection questionnaire section. On the
 * first request, LoadData reads the exam to find its questionnaire. It then loads the section's
 * demo questions and section data, and either redirects straight to the exam or fills the view
 * with the question count, the answer limit, instructions, title and time. It then looks up the
 * test name through the questionnaire and sets the "test N of M" label and the candidate name.
 * Each model call passes true only when the questionnaire id is 10. GetAnswers uses the same rule
 * and resizes MaxAnswers to the answers it returns.
 */
using DORBETRA.Olympus.Views.Interactive;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;
using System;
using System.Data;
using MultiLanguage.Utils;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class InstructionsForDoubleSelectionPresenter : InteractiveBasePresenter
    {
        private IInstructionsForDoubleSelectionView _objInstDoubleSelectView;
        private ModelPsychometric objModel;

        #region "Constructors"
        public InstructionsForDoubleSelectionPresenter(IInstructionsForDoubleSelectionView view)
            : base(view)
        {
            this._objInstDoubleSelectView = view;
            this.InteractiveAutoOpenTask = false;
            this.objModel = new ModelPsychometric();
        }
        #endregion "Constructors"

        public void InitializeView()
        {
            if (!ViewIsPostBack)
                LoadData();
        }

        private void LoadData()
        {
            DataTable dataTable;
            // The exam is looked up by exam and person-process id; with no row, only the label and
            // candidate name at the end are set.
            DataTable examTable = objModel.GetExam(this.ExamID, this.PersonProcessID);
            if (examTable.Rows.Count > 0)
            {
                // The id is stored on the base presenter, and GetAnswers reads it there to choose
                // its flag.
                this.QuestionaryID = (int)examTable.Rows[0]["id_cuestionario"];

                if (QuestionaryID == 10)
                    dataTable = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, true);
                else
                    dataTable = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, false);
                
                DataTable questionarieSectionTable;

                if (QuestionaryID == 10)
                    questionarieSectionTable = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, true);
                else
                    questionarieSectionTable = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, false);

                // A section whose flag is false skips the instructions and goes straight to the
                // exam; a null flag or an empty table shows them.
                if (questionarieSectionTable.Rows.Count > 0 && !(questionarieSectionTable.Rows[0]["desplegar_instrucciones"] == DBNull.Value))
                    if (!(bool)questionarieSectionTable.Rows[0]["desplegar_instrucciones"])
                    {
                        // Returning here also skips TestNofX and CandidateName, since the page
                        // leaves for the exam.
                        this._objInstDoubleSelectView.RedirectToExam();
                        return;
                    }

                DataRow[] rows;

                if (dataTable.Rows.Count > 0)
                {
                    // NumberOfQuestions counts only the rows whose respuesta_pos is 1, not every
                    // row in the table.
                    rows = dataTable.Select("respuesta_pos = 1");

                    this._objInstDoubleSelectView.NumberOfQuestions = rows.Length;
                    // Starts at 2; GetAnswers later overwrites it with the number of answers a
                    // question has.
                    this._objInstDoubleSelectView.MaxAnswers = 2;

                    if (questionarieSectionTable.Rows.Count > 0)
                    {
                        this._objInstDoubleSelectView.TestInstructions = questionarieSectionTable.Rows[0]["instrucciones_largas_texto"].ToString();
                        this._objInstDoubleSelectView.SectionTitle = questionarieSectionTable.Rows[0]["seccion_descripcion"].ToString();
                        // A null time becomes -1, which neither branch below formats.
                        this._objInstDoubleSelectView.SectionTimeMinutes = questionarieSectionTable.Rows[0]["tiempo_minutos"] == DBNull.Value ? -1 : (decimal)questionarieSectionTable.Rows[0]["tiempo_minutos"];
                        // Values above 1 are shown as rounded minutes; anything else as seconds,
                        // e.g. 0.5 minutes shows as 30 seconds; -1 shows no time.
                        if (this._objInstDoubleSelectView.SectionTimeMinutes > 1)
                            this._objInstDoubleSelectView.TimeToWork = String.Format(MultiLangUtils.GetString("Label.SectionTime"), Decimal.Round((decimal)questionarieSectionTable.Rows[0]["tiempo_minutos"]), 2);
                        else if (this._objInstDoubleSelectView.SectionTimeMinutes >= 0)
                            this._objInstDoubleSelectView.TimeToWork = String.Format(MultiLangUtils.GetString("Label.SectionTimeSec"), decimal.Round(60 * (decimal)questionarieSectionTable.Rows[0]["tiempo_minutos"]));
                        // Questions are bound only when both demo questions and a section row
                        // exist.
                        this._objInstDoubleSelectView.QuestionsBind(dataTable);
                    }
                }

                DataTable questionaryTable = objModel.GetQuestionary(this.QuestionaryID);

                if (questionaryTable.Rows.Count > 0)
                {
                    // The test id from the questionnaire row is kept on the base presenter and
                    // then used to fetch the test's description.
                    this.TestID = (int)questionaryTable.Rows[0]["id_prueba"];

                    DataTable testTable;

                    if (QuestionaryID == 10)
                        testTable = objModel.GetTest(this.LanguageID, this.TestID, true);
                    else
                        testTable = objModel.GetTest(this.LanguageID, this.TestID, false);

                    if (testTable.Rows.Count > 0)
                    {
                        this._objInstDoubleSelectView.SectionName = testTable.Rows[0]["descripcion"].ToString();
                    }
                }
            }

            // Set whether or not an exam row was found, using the view's own test number and test
            // count.
            this._objInstDoubleSelectView.TestNofX = String.Format(MultiLangUtils.GetString("Label.TestNofM"), this._objInstDoubleSelectView.TestNumber, this._objInstDoubleSelectView.NumberOfTest);

            this._objInstDoubleSelectView.CandidateName = this._objInstDoubleSelectView.CurrentIdentity.UserName;
        }

        /// <summary>
        /// Returns the answers for one question. When any exist, MaxAnswers becomes their count,
        /// e.g. 4 answer rows give 4; an empty result leaves the previous limit.
        /// </summary>
        public DataTable GetAnswers(int questionID)
        {
            DataTable dataTable;

            if (QuestionaryID == 10)
                dataTable = objModel.GetQuestionAnswers(this.LanguageID, questionID, true);
            else
                dataTable = objModel.GetQuestionAnswers(this.LanguageID, questionID, false);

            if (dataTable.Rows.Count > 0)
            {
                this._objInstDoubleSelectView.MaxAnswers = dataTable.Rows.Count;
            }

            return dataTable;
        }
    }
}
