/*
 * Prepares the instructions page for a letter-selection exam. On the first request it takes the
 * questionnaire from the exam, derives the section from it, and loads the demo questions and the
 * section settings. If the section is configured not to show instructions, it asks the view to go
 * straight to the exam; otherwise it binds the instructions, the time limit and the demo
 * questions. GetAnswers is called separately, one demo question at a time, to fetch that
 * question's options. It reads the QuestionaryID that LoadData stored, so the same flag for
 * QuestionaryID 10 is used in both places.
 */
using System;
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
    public class InstructionsForExamLetterSelectionPresenter : InteractiveBasePresenter
    {
        #region "Global Variables"

        IInstructionsForExamLetterSelection _objInstMultSelView;
        ModelPsychometric objModel;

        #endregion

        #region "Constructors"

        public InstructionsForExamLetterSelectionPresenter(IInstructionsForExamLetterSelection view) : base(view)
        {
            _objInstMultSelView = view;
            // The task does not auto-open from this page.
            this.InteractiveAutoOpenTask = false;
            objModel = new ModelPsychometric();
        }

        #endregion

        #region "Public methods"

        public void InitializeView()
        {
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
            DataTable dtbQuestions;
            DataTable dtbExam;
            
            dtbExam = objModel.GetExam(this.ExamID, this.PersonProcessID);
            if (dtbExam.Rows.Count > 0)
            {
                this.QuestionaryID = (int)dtbExam.Rows[0]["id_cuestionario"];
                // The section is derived from the questionnaire rather than taken from the
                // incoming value.
                this.QuestionarieSectionID = objModel.GetSectionQuestionnaireID(this.QuestionaryID);

                dtbQuestions = objModel.GetDemoQuestion(this.LanguageID, this.QuestionaryID);
                if (QuestionaryID == 10)
                    dtbQuestionarieSection = objModel.GetQuestionarieSection(this.LanguageID, this.QuestionarieSectionID, true);
                else
                    dtbQuestionarieSection = objModel.GetQuestionarieSection(this.LanguageID, this.QuestionarieSectionID, false);

                // RedirectToExam is called only when desplegar_instrucciones is present and false.
                // A null value or a missing section row keeps the instructions page. This method
                // keeps binding after the call either way.
                if (dtbQuestionarieSection.Rows.Count > 0 && dtbQuestionarieSection.Rows[0]["desplegar_instrucciones"] != DBNull.Value)
                    if (!(bool)dtbQuestionarieSection.Rows[0]["desplegar_instrucciones"])
                        _objInstMultSelView.RedirectToExam();

                if (dtbQuestions.Rows.Count > 0)
                {
                    _objInstMultSelView.NumberOfQuestions = dtbQuestions.Rows.Count;

                    if (dtbQuestionarieSection.Rows.Count > 0)
                    {
                        _objInstMultSelView.TestInstructions = dtbQuestionarieSection.Rows[0]["instrucciones_largas_texto"].ToString();
                        // The fixed title is used only when seccion_descripcion is exactly "PPV";
                        // any other section gets an empty title.
                        _objInstMultSelView.SectionTitle = (dtbQuestionarieSection.Rows[0]["seccion_descripcion"].ToString() == "PPV" ? "Perfil de Personalidad de Ventas (PPV)":"");
                        // A DBNull time becomes -1. Otherwise the value is unboxed as decimal, so
                        // the column must hold a decimal.
                        _objInstMultSelView.SectionTimeMinutes = (dtbQuestionarieSection.Rows[0]["tiempo_minutos"] == DBNull.Value ? -1 : (decimal)dtbQuestionarieSection.Rows[0]["tiempo_minutos"]);
                        // Questions are bound only when both demo questions and a section row
                        // exist.
                        _objInstMultSelView.QuestionsBind(dtbQuestions);
                    }
                }

                dtbQuestionaries = objModel.GetQuestionary(this.QuestionaryID);
                if (dtbQuestionaries.Rows.Count > 0)
                {
                    this.TestID = (int)dtbQuestionaries.Rows[0]["id_prueba"];
                    dtbTest = objModel.GetTest(this.LanguageID, this.TestID, false);
                    // SectionName comes from the test description, not the section description.
                    if (dtbTest.Rows.Count > 0)
                        _objInstMultSelView.SectionName = dtbTest.Rows[0]["descripcion"].ToString();
                }                    
            }          

            _objInstMultSelView.TestNofX = string.Format(MultiLangUtils.GetString("Label.TestNofM"), ((InteractiveBaseView)_objInstMultSelView).TestNumber, ((InteractiveBaseView)_objInstMultSelView).NumberOfTest);            
            _objInstMultSelView.CandidateName = ((InteractiveBaseView)_objInstMultSelView).CurrentIdentity.UserName;

        }

        public DataTable GetAnswers(int questionID)
        {
            // Uses the same QuestionaryID 10 flag as LoadData. Each call overwrites MaxAnswers
            // with this question's option count. An empty result leaves the previous count in
            // place and is still returned.
            DataTable dtbQuestionAnswers = objModel.GetQuestionAnswers(this.LanguageID, questionID, QuestionaryID == 10);

            if (dtbQuestionAnswers.Rows.Count > 0)
                _objInstMultSelView.MaxAnswers = dtbQuestionAnswers.Rows.Count;

            return dtbQuestionAnswers;
        }

        #endregion
    }
}
