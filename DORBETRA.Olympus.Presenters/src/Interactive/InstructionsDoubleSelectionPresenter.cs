/*
 * Prepares the instructions page for a double-selection test section. It reads the exam, takes its
 * questionnaire ID, loads the section's demo question and that question's answer options, and
 * hands the text, counts and option list to the view. Loading happens only on the first request;
 * postbacks leave the view as it is.
 */
using System.Text;
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;
using MultiLanguage.Utils;
using System.Data;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    /// <summary>
    /// <para>PSYCHOMETRIC TESTING<para>
    /// InstructionsDoubleSelectionPresenter Class.
    /// </summary>
    public class InstructionsDoubleSelectionPresenter : InteractiveBasePresenter
    {
        private IInstructionsDoubleSelectionView _objInstDoubleSelectionView;
        private ModelPsychometric objModel;

        public InstructionsDoubleSelectionPresenter(IInstructionsDoubleSelectionView view)
            : base(view)
        {
            // Keeps the view and creates the model that every query in LoadData uses.
            this._objInstDoubleSelectionView = view;
            objModel = new ModelPsychometric();
        }

        #region Public Methods

        public void InitializeView()
        {
            if (!ViewIsPostBack)
            {
                LoadData();
            }
        }

        #endregion

        #region Private Methods

        private void LoadData()
        {
            int idPregunta = 0;
            DataTable ExamTable = objModel.GetExam(this.ExamID, this.PersonProcessID);

            if (ExamTable.Rows.Count > 0)
            {
                // QuestionaryID is overwritten from the exam row before any lookup, so the flag
                // choices below follow the exam's own questionnaire. The cast needs
                // id_cuestionario to hold an int.
                this.QuestionaryID = (int)ExamTable.Rows[0]["id_cuestionario"];
                DataTable dtQuestion;

                if (this.QuestionaryID == 10)
                    dtQuestion = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, true);
                else
                    dtQuestion = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, false);

                if (dtQuestion.Rows.Count > 0)
                {
                    this._objInstDoubleSelectionView.QuestionText = dtQuestion.Rows[0]["pregunta_descripcion"].ToString();
                    // The demo page always shows exactly one question.
                    _objInstDoubleSelectionView.NumberOfQuestions = 1;
                    // idPregunta stays 0 when no demo question is found, and that blocks the
                    // answer loading further down.
                    idPregunta = (int)dtQuestion.Rows[0]["id_preguntas_prueba"];

                }

                DataTable dtPrueba;

                if (this.QuestionaryID == 10)
                    dtPrueba = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, true);
                else
                    dtPrueba = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, false);

                if (dtPrueba.Rows.Count > 0)
                {
                    DataTable dtPregunta;
                    if (this.QuestionaryID == 10)
                        dtPregunta = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, true);
                    else
                        dtPregunta = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, false);

                    if (dtPregunta.Rows.Count > 0 && idPregunta > 0)
                    {

                        // The long instructions come from the same demo-question query. The
                        // answers are loaded for the demo question ID, with the QuestionaryID 10
                        // flag.
                        this._objInstDoubleSelectionView.TestInstructions = dtPregunta.Rows[0]["instrucciones_largas"].ToString();
                        DataTable dtQuestionAnswers = objModel.GetQuestionAnswers(LanguageID, idPregunta, (this.QuestionaryID == 10));
                        // MaxAnswers equals the number of option rows of the demo question; for
                        // example, 4 option rows give 4.
                        _objInstDoubleSelectionView.MaxAnswers = dtQuestionAnswers.Rows.Count;

                        _objInstDoubleSelectionView.QuestionAnswersBind(dtQuestionAnswers);
                    }
                }
            }

            // The test counter and the candidate name are set even when no exam row exists.
            _objInstDoubleSelectionView.TestNofX = string.Format(MultiLangUtils.GetString("Label.TestNofM"), this._objInstDoubleSelectionView.TestNumber, this._objInstDoubleSelectionView.NumberOfTest);
            _objInstDoubleSelectionView.CandidateName = _objInstDoubleSelectionView.CurrentIdentity.UserName;
        }
        #endregion
    }
}
