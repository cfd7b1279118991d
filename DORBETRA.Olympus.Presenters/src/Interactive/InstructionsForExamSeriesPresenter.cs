using System;
using System.Data;
using System.Text;

using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using MultiLanguage.Utils;


namespace DORBETRA.Olympus.Presenters.Interactive
{
    /// <summary>
    /// Presenter for the instructions page shown before a series exam. It sets the questionnaire
    /// and test ids from the exam row and shows the demo questions.
    /// </summary>
    public class InstructionsForExamSeriesPresenter : InteractiveBasePresenter
    {
        #region Attributes
        private ModelPsychometric objModel;

        private IInstructionsForExamSeriesView objView;
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="InstructionsForExamSeriesPresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        public InstructionsForExamSeriesPresenter(IInstructionsForExamSeriesView view)
            : base(view)
        {
            objView = view;
            objModel = new ModelPsychometric();
        }
        #endregion //Constructors

        #region Methods

        #region Initialize

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
            if (!ViewIsPostBack)
                LoadData();
        }
        #endregion

        /// <summary>
        /// Loads the data.
        /// </summary>
        private void LoadData()
        {
            DataTable dtLastQuestions;
            DataTable dtLast9;
            DataTable dtQArieSection;
            DataTable dtExam = objModel.GetExam(ExamID, objView.PersonProcessID);

            if (dtExam.Rows.Count > 0)
            {
                // QuestionaryID and QuestionarieSectionID are set here from the exam row.
                // GetAnswers relies on QuestionaryID, so it is only set once this has run.
                QuestionaryID = Convert.ToInt32(dtExam.Rows[0]["id_cuestionario"]);
                QuestionarieSectionID = objModel.GetSectionQuestionnaireID(QuestionaryID);
                // false and true return two different sets of demo questions. NumberOfQuestions is
                // their sum, and both sets are bound together.
                dtLastQuestions = objModel.GetBarsitDemoQuestion(LanguageID, QuestionarieSectionID, false);
                dtLast9 = objModel.GetBarsitDemoQuestion(LanguageID, QuestionarieSectionID, true);
                dtQArieSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, false);

                // The section table is read at row 0 here only when it has rows; an empty result
                // keeps the instructions page. A false flag skips straight to the exam; a null
                // flag keeps the instructions page.
                if (dtQArieSection.Rows.Count > 0 && dtQArieSection.Rows[0]["desplegar_instrucciones"] != DBNull.Value)
                    if (!(bool)dtQArieSection.Rows[0]["desplegar_instrucciones"])
                        objView.RedirectToExam();

                if (dtLastQuestions.Rows.Count > 0)
                {
                    objView.NumberOfQuestions = dtLastQuestions.Rows.Count + dtLast9.Rows.Count;

                    if (dtQArieSection.Rows.Count > 0)
                    {
                        objView.TestInstructions = dtQArieSection.Rows[0]["instrucciones_largas_texto"].ToString();
                        // A null time becomes -1, and no time label is set for it.
                        objView.SectionTimeMinutes = (dtQArieSection.Rows[0]["tiempo_minutos"] == DBNull.Value) ? -1 : (decimal)dtQArieSection.Rows[0]["tiempo_minutos"];
                        
                        // Both branches cast the raw column again, so the seconds branch runs only
                        // when the time is not null. Both also use the minutes label format.
                        if (objView.SectionTimeMinutes >= 1)                        
                            objView.TimeToWork = string.Format(MultiLangUtils.GetString("Label.SectionTime"), decimal.Round((decimal)(dtQArieSection.Rows[0]["tiempo_minutos"]), 1));
                        else if (dtQArieSection.Rows[0]["tiempo_minutos"] != DBNull.Value)
                            objView.TimeToWork = string.Format(MultiLangUtils.GetString("Label.SectionTime"), decimal.Round(60 * (decimal)(dtQArieSection.Rows[0]["tiempo_minutos"]), 0));

                        objView.QuestionsBind(dtLastQuestions, dtLast9);
                    }
                }
                DataTable dtQuestionary = objModel.GetQuestionary(QuestionaryID);
                if (dtQuestionary.Rows.Count > 0)
                {
                    TestID = Convert.ToInt32(dtQuestionary.Rows[0]["id_prueba"]);
                    // Here TestID 3 chooses the alternate lookup, whereas the other presenters key
                    // it on QuestionaryID 10.
                    DataTable dtTest = objModel.GetTest(LanguageID, TestID, (TestID == 3 ? true : false));
                    if (dtTest.Rows.Count > 0)
                        objView.SectionName = dtTest.Rows[0]["descripcion"].ToString();
                }
            }
            objView.TestNofX = string.Format(MultiLangUtils.GetString("Label.TestNofM"), objView.TestNumber, objView.NumberOfTest);
            objView.CandidateName = objView.CurrentIdentity.UserName;
        }

        /// <summary>
        /// Gets the answers of a question.
        /// </summary>
        public DataTable GetAnswers(int questionID)
        {
            // Stores this question's option count as MaxAnswers, and only when there is at least
            // one option.
            DataTable dtAnswers = objModel.GetQuestionAnswers(LanguageID, questionID, QuestionaryID == 10);
            if (dtAnswers.Rows.Count > 0)
                objView.MaxAnswers = dtAnswers.Rows.Count;
            return dtAnswers;
        }

        #endregion //Methods
    }
}
