/*
 * Prepares the instructions page shown before the Allport exam. On the first request it reads the
 * exam to get its questionnaire and loads the demo question with its answer options. It then
 * switches QuestionarieSectionID to the section that demo belongs to, and binds that section's
 * long instructions, name and demo answers to the view. Finally it resolves TestID from the
 * questionnaire. QuestionaryID, QuestionarieSectionID and TestID are written to inherited
 * properties, so anything read from them afterwards sees the values set here.
 */
using System.Data;

using DORBETRA.Olympus.Presenters.Common;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Model.Utils;

using DORBETRA.Olympus.Presenters.Interactive;
using DORBETRA.Olympus.Views.Interactive.Interfaces;

using DORBETRA.Elrerio.Model;
using System.Web.UI;
using DORBETRA.Olympus.Views;

using MultiLanguage.Utils;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class InstructionsAllportExamPresenter : InteractiveBasePresenter
    {
        #region "Global Variables"

        IInstructionsAllportExamView _objInstructionsForExamView;
        ModelPsychometric objModel;

        #endregion

        #region "Constructors"

        public InstructionsAllportExamPresenter(IInstructionsAllportExamView view) : base(view)
        {
            _objInstructionsForExamView = view;

            objModel = new ModelPsychometric();
        }

        #endregion

        #region "Public methods"

        public void InitializeView()
        {
            // Loading happens only on the first request, never on postback.
            if (!ViewIsPostBack)
                LoadData();
        }

        #endregion

        #region "Private methods"

        private void LoadData()
        {
            DataTable dtbQuestionarieSection;
            DataTable dtbQuestionaries;
            DataTable dtbTest;
            DataTable dtbAnswerDemo;
            DataTable dtbExam = new DataTable();
            int intAnswerDemo = 0;
            
            dtbExam= objModel.GetExam(this.ExamID, this.PersonProcessID);
            if (dtbExam.Rows.Count > 0)
            {
                // Overwrites QuestionaryID with the exam's id_cuestionario. The unboxing cast
                // throws if that column holds DBNull.
                this.QuestionaryID = (int)dtbExam.Rows[0]["id_cuestionario"];
                                               
                // The demo lookup still uses the section ID that came in with the request. It is
                // replaced just below.
                dtbAnswerDemo = objModel.GetAllportDemoQuestions(this.LanguageID, this.QuestionarieSectionID);
                
                if (dtbAnswerDemo.Rows.Count > 0)
                {
                    // From here on the section ID is the demo row's id_seccion_cuestionario, so
                    // the section lookup that follows reads the demo's section.
                    this.QuestionarieSectionID = int.Parse(dtbAnswerDemo.Rows[0]["id_seccion_cuestionario"].ToString());
                    dtbQuestionarieSection = objModel.GetQuestionarieSection(this.LanguageID, this.QuestionarieSectionID, false);
                    
                    _objInstructionsForExamView.QuestionText = dtbAnswerDemo.Rows[0]["pregunta_descripcion"].ToString();
                    _objInstructionsForExamView.NumberOfQuestions = 1;
                    // The page shows a single question, and each row of the demo table counts as
                    // one of its answer options. For example, 5 rows give MaxAnswers 5.
                    _objInstructionsForExamView.MaxAnswers = dtbAnswerDemo.Rows.Count;
                    
                    intAnswerDemo = (int)dtbAnswerDemo.Rows[0]["id_preguntas_prueba"];
                    
                    if (dtbQuestionarieSection.Rows.Count > 0)
                    {
                        _objInstructionsForExamView.TestInstructions = dtbQuestionarieSection.Rows[0]["instrucciones_largas_texto"].ToString();
                        _objInstructionsForExamView.SectionName = dtbQuestionarieSection.Rows[0]["seccion_descripcion"].ToString();
                        
                        // The demo answers are bound only when the section lookup also returned a
                        // row.
                        _objInstructionsForExamView.QuestionAnswersBind(dtbAnswerDemo);
                    }
                }

                dtbQuestionaries = objModel.GetQuestionary(this.QuestionaryID);
                
                if (dtbQuestionaries.Rows.Count > 0)
                {
                    // TestID is replaced by the questionnaire's id_prueba. The cast requires an
                    // int value there.
                    this.TestID = (int)dtbQuestionaries.Rows[0]["id_prueba"];
                    dtbTest = objModel.GetTest(this.LanguageID, this.TestID, false);
                }
            }

            // The counter and candidate name are set even when the exam lookup returned nothing.
            _objInstructionsForExamView.TestNofX = string.Format(MultiLangUtils.GetString("Label.TestNofM"), ((InteractiveBaseView)_objInstructionsForExamView).TestNumber, ((InteractiveBaseView)_objInstructionsForExamView).NumberOfTest);
            _objInstructionsForExamView.CandidateName = ((InteractiveBaseView)_objInstructionsForExamView).CurrentIdentity.UserName;
        }

        #endregion
    }
}
