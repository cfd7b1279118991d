/*
 * Shows the instructions screen of an interactive test. On the first request, LoadData reads the
 * exam to find its questionary and takes the demo question's text and id. It then resolves the
 * test through the questionary and binds the long instructions and the demo question's answers,
 * each labelled with a letter. The questionary and test ids found along the way are written into
 * the inherited presenter state.
 */
using MultiLanguage.Utils;
using DORBETRA.Olympus.Views.Interactive;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;
using System;
using System.Data;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class InstructionsAnswerSetPresenter : InteractiveBasePresenter
    {
        private IInstructionsAnswerSetView objView;
        private ModelPsychometric objModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="InstructionsAnswerSetPresenter"/> class.
        /// </summary>
        /// <param name="view">The view that the presenter is going to act upon.</param>
        public InstructionsAnswerSetPresenter(IInstructionsAnswerSetView view)
            : base(view)
        {
            objView = view;
            objModel = new ModelPsychometric();
        }

        /// <summary>
        /// Initialize the view
        /// </summary>
        public void Initialize()
        {
            if (!ViewIsPostBack)
                LoadData();
        }

        private void LoadData()
        {
            int questionID = 0;
            DataTable dtbDemScreen;
            DataTable dtbExam = objModel.GetExam(ExamID, PersonProcessID);
            if (dtbExam.Rows.Count > 0)
            {
                // QuestionaryID and TestID are overwritten here from the database, replacing the
                // values the presenter held before.
                QuestionaryID = (int)dtbExam.Rows[0]["id_cuestionario"];
                dtbDemScreen = objModel.GetDemoQuestion(LanguageID, QuestionaryID);
                if (dtbDemScreen.Rows.Count > 0)
                {
                    string[] separators = { ".-" };
                    // Keeps the text after the ".-" separator: "3.-Choose one" splits into "3" and
                    // "Choose one". The description must contain the separator with text on both
                    // sides of it.
                    objView.QuestionText = dtbDemScreen.Rows[0]["pregunta_descripcion"].ToString().Split(separators, StringSplitOptions.RemoveEmptyEntries)[1];
                    objView.NumberOfQuestions = 1;
                    questionID = (int)dtbDemScreen.Rows[0]["id_preguntas_prueba"];
                }

                DataTable dtbQuestionary = objModel.GetQuestionary(QuestionaryID);
                if (dtbQuestionary.Rows.Count > 0)
                {
                    TestID = (int)dtbQuestionary.Rows[0]["id_prueba"];
                    DataTable dtbTest = objModel.GetTest(LanguageID, TestID, QuestionaryID == 10);
                    // The instructions and answers are bound only when the demo question was
                    // found, because questionID stays 0 otherwise.
                    if (dtbTest.Rows.Count > 0 && questionID > 0)
                    {
                        objView.TestInstructions = dtbTest.Rows[0]["instrucciones_largas"].ToString();
                        DataTable dtbAnswers = objModel.GetQuestionAnswers(LanguageID, questionID, QuestionaryID == 10);

                        // Positions 1 to 4 map to the letters A to D; a row with any other
                        // position keeps a DBNull letra.
                        dtbAnswers.Columns.Add("letra");
                        foreach (DataRow dtrAnswer in dtbAnswers.Rows)
                        {
                            if (dtrAnswer["posicionamiento"].ToString() == "1")
                                dtrAnswer["letra"] = "A";
                            if (dtrAnswer["posicionamiento"].ToString() == "2")
                                dtrAnswer["letra"] = "B";
                            if (dtrAnswer["posicionamiento"].ToString() == "3")
                                dtrAnswer["letra"] = "C";
                            if (dtrAnswer["posicionamiento"].ToString() == "4")
                                dtrAnswer["letra"] = "D";
                        }

                        // Marks the added letters as unchanged, so the table reaches the view with
                        // no pending row edits.
                        dtbAnswers.AcceptChanges();

                        objView.SectionName = dtbTest.Rows[0]["descripcion"].ToString();
                        // MaxAnswers equals the number of answers of the demo question.
                        objView.MaxAnswers = dtbAnswers.Rows.Count;
                        objView.QuestionAnswersBind(dtbAnswers);
                    }
                }
            }

            objView.TestNofX = string.Format(MultiLangUtils.GetString("Label.TestNofM"), objView.TestNumber, objView.NumberOfTest);
            objView.CandidateName = objView.CurrentIdentity.UserName;
        }
    }
}
