/*
 * Shows an instructions page with a single demo question. It reads the questionnaire from the exam
 * row, takes the first demo question, and finds the test through the questionnaire. Only when both
 * the test and a demo question are found does it show the long instructions and test name and bind
 * that question's answers. Nothing is saved.
 */
using System;
using System.Text;
using System.Data;

using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.Utils;
using MultiLanguage.Utils;


namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class InstructionsValoresExamPresenter : InteractiveBasePresenter
    {
        #region "Private variable(s)"
        private IInstructionsValoresExamView _objInstValoresExamView;
        private ModelPsychometric objModel;
        #endregion

        #region "Constructor"
        public InstructionsValoresExamPresenter(IInstructionsValoresExamView view)
            : base(view)
        {
            //  Local variables initialization
            this._objInstValoresExamView = view;
            objModel = new ModelPsychometric();
        }
        #endregion

        #region "Public method(s)"
        public void InitializeView()
        {
            if (!ViewIsPostBack)
                LoadData();
        }
        #endregion

        #region "Private method(s)"
        private void LoadData()
        {
            // Instructions test
            int questionID = 0;
            DataTable dt;
            DataTable dtExam = objModel.GetExam(ExamID, PersonProcessID);
            if (dtExam.Rows.Count > 0)
            {
                // This must be assigned before the demo question and questionnaire lookups, which
                // both use it.
                QuestionaryID = (int)dtExam.Rows[0]["id_cuestionario"];

                dt = objModel.GetDemoQuestion(LanguageID, QuestionaryID);
                if (dt.Rows.Count > 0)
                {
                    //ShowTestUIElements
                    _objInstValoresExamView.QuestionText = dt.Rows[0]["pregunta_descripcion"].ToString();
                    // Only the first demo row is used, so the page reports one question whenever a
                    // demo exists.
                    _objInstValoresExamView.NumberOfQuestions = 1;
                    questionID = (int)dt.Rows[0]["id_preguntas_prueba"];
                }

                DataTable dtQuestionary = objModel.GetQuestionary(QuestionaryID);
                if (dtQuestionary.Rows.Count > 0)
                {
                    // TestID is overwritten from the questionnaire row before the test lookup uses
                    // it.
                    TestID = (int)dtQuestionary.Rows[0]["id_prueba"];
                    DataTable dt_instructions = objModel.GetTest(LanguageID, TestID, QuestionaryID == 10 ? true : false);
                    if (dt_instructions.Rows.Count > 0 && questionID > 0)
                    {
                        _objInstValoresExamView.TestInstructions = dt_instructions.Rows[0]["instrucciones_largas"].ToString();
                        //  Get Answers
                        DataTable dt_answer = objModel.GetQuestionAnswers(LanguageID, questionID,QuestionaryID==10?true:false);

                        _objInstValoresExamView.SectionName = dt_instructions.Rows[0]["descripcion"].ToString();
                        // The answer limit here equals the number of answer rows for the demo
                        // question, rather than a fixed value.
                        _objInstValoresExamView.MaxAnswers = dt_answer.Rows.Count;
                        _objInstValoresExamView.QuestionAnswersBind(dt_answer);
                    }
                }
            }
            // These are filled even when no exam row exists.
            _objInstValoresExamView.TestNofX = String.Format(MultiLangUtils.GetString("Label.TestNofM"), _objInstValoresExamView.TestNumber, _objInstValoresExamView.NumberOfTest);

            //  Obtain candidate's information
            _objInstValoresExamView.CandidateName = _objInstValoresExamView.CurrentIdentity.UserName;
        }
        #endregion
    }
}
