/*
 * Fills the exam instructions page from several related queries, but only on the first request.
 * The exam row supplies the questionnaire id. That id selects a demo question, and the
 * questionnaire row supplies the test id. The test id selects the long instructions, the section
 * name and the demo question's answers. QuestionaryID and TestID are stored on inherited
 * properties and read back by the later queries. The "test n of m" label and the candidate name
 * are set even when no exam row is found.
 */
using System.Text;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.Interactive.Delegates;


namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class InstructionsForExamPresenter : InteractiveBasePresenter
    {
        private IInstructionsForExamView _objInstructionsForExamView;
        private ModelPsychometric objModel;

        #region -=[ Constructor ]=-
        public InstructionsForExamPresenter(IInstructionsForExamView view)
            : base(view)
        {
            _objInstructionsForExamView = view;

            objModel = new ModelPsychometric();
        }
        #endregion

        #region -=[ Methods ]=-

        #region -=[ Public ]=-
        /// <summary>
        /// On a postback nothing is reloaded, so the view fields set by LoadData are not written
        /// again.
        /// </summary>
        public void InitializeView()
        {
            if (!ViewIsPostBack)
                LoadData();
        }
        #endregion

        #region -=[ Private ]=-
        private void LoadData()
        {
            // questionId stays 0 when no demo question row is found. The check further down then
            // skips the instructions and the answer binding.
            int questionId = 0;
            //Get exams data
            System.Data.DataTable examsTable = objModel.GetExam(ExamID, PersonProcessID);

            if (examsTable.Rows.Count > 0)
            {
                // The cast requires id_cuestionario to be a non-null integer column. The value
                // goes to the inherited QuestionaryID, which the next two queries read back.
                QuestionaryID = (int)examsTable.Rows[0]["id_cuestionario"];

                //Get Demo Question
                System.Data.DataTable questionAnswersTable = objModel.GetDemoQuestion(LanguageID, QuestionaryID);
                if (questionAnswersTable.Rows.Count > 0)
                {
                    _objInstructionsForExamView.QuestionText = questionAnswersTable.Rows[0]["pregunta_descripcion"].ToString();
                    // Only the first demo row is shown, so the count is fixed at 1 whatever the
                    // table holds.
                    _objInstructionsForExamView.NumberOfQuestions = 1;
                    questionId = (int)questionAnswersTable.Rows[0]["id_preguntas_prueba"];
                }

                //Get test instructions
                System.Data.DataTable questionaryTable = objModel.GetQuestionary(QuestionaryID);
                if (questionaryTable.Rows.Count > 0)
                {
                    TestID = (int)questionaryTable.Rows[0]["id_prueba"];

                    // The third argument is true only when the questionnaire id is exactly 10. The
                    // same comparison is passed to GetQuestionAnswers below.
                    System.Data.DataTable testTable = objModel.GetTest(LanguageID, TestID, QuestionaryID == 10);

                    // Both a test row and a found demo question are required. If either is
                    // missing, the instructions, section name, answer count and answer list are
                    // left unset.
                    if (testTable.Rows.Count > 0 && questionId>0)
                    {
                        _objInstructionsForExamView.TestInstructions = testTable.Rows[0]["instrucciones_largas"].ToString();

                        //Get Demo Questions Answers
                        System.Data.DataTable answersTable = objModel.GetQuestionAnswers(LanguageID, questionId, QuestionaryID == 10);

                        _objInstructionsForExamView.SectionName = testTable.Rows[0]["descripcion"].ToString();
                        // MaxAnswers is the raw row count of the answer table, so 4 answer rows
                        // give 4.
                        _objInstructionsForExamView.MaxAnswers = answersTable.Rows.Count;
                        _objInstructionsForExamView.QuestionAnswersBind(answersTable);
                    }
                }            
            }
          
            // The localized format receives TestNumber as argument {0} and NumberOfTest as {1}.
            // For example, 2 and 5 fill the "n of m" label for the second of five tests.
            _objInstructionsForExamView.TestNofX = string.Format(MultiLanguage.Utils.MultiLangUtils.GetString("Label.TestNofM"), _objInstructionsForExamView.TestNumber, _objInstructionsForExamView.NumberOfTest);
            _objInstructionsForExamView.CandidateName = _objInstructionsForExamView.CurrentIdentity.UserName;
        }
        #endregion

        #endregion
    }
}
