/*
 * Presenter for the instructions page of a multiple-selection questionnaire section. On first load
 * it reads the exam to get the questionnaire ID. It then loads the section's demo questions and
 * settings, and may send the candidate straight to the exam when the section disables
 * instructions. It fills the view with the time allowed, the test name, the test number label and
 * the candidate name. GetAnswers relies on the QuestionaryID that LoadData sets, and uses it to
 * choose the same model flag.
 */
using System;
using System.Data;
using System.Text;
using MultiLanguage.Utils;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class InstructionsMultipleSelectionPresenter : InteractiveBasePresenter
    {
        private IInstructionsMultipleSelectionView _objInstMultSelView;
        private ModelPsychometric objModel;
        
        public InstructionsMultipleSelectionPresenter(IInstructionsMultipleSelectionView view)
            : base(view)
        {
            _objInstMultSelView = view;
            InteractiveAutoOpenTask = false;
            objModel = new ModelPsychometric();
        }

        public void InitializeView()
        {
            if (!ViewIsPostBack)
                LoadData();
        }

        private void LoadData()
        {
            DataTable dtQuestions;
            DataTable dtExam = objModel.GetExam(ExamID, PersonProcessID);
            if (dtExam.Rows.Count > 0)
            {
                QuestionaryID = (int) dtExam.Rows[0]["id_cuestionario"];

                // A questionnaire ID of 10 passes true to the model calls here, below, and in
                // GetAnswers; every other ID passes false.
                if(QuestionaryID == 10)
                    dtQuestions = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, true);
                else
                    dtQuestions = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, false);

                DataTable dt;

                if (QuestionaryID == 10)
                    dt = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, true);
                else
                    dt = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, false);

                // The redirect happens only when the flag is present and false. A null value shows
                // the instructions.
                if (dt.Rows.Count > 0 && dt.Rows[0]["desplegar_instrucciones"] != DBNull.Value) 
                    if (!(bool) dt.Rows[0]["desplegar_instrucciones"]) 
                        _objInstMultSelView.RedirectToExam();

                if (dtQuestions.Rows.Count > 0)
                {
                    _objInstMultSelView.NumberOfQuestions = dtQuestions.Rows.Count;

                    // Instructions, timing and the question list are set only when both demo
                    // questions and a section row exist.
                    if (dt.Rows.Count > 0)
                    {
                        _objInstMultSelView.TestInstructions = dt.Rows[0]["instrucciones_largas_texto"].ToString();
                        _objInstMultSelView.SectionTitle = dt.Rows[0]["seccion_descripcion"].ToString();
                        // A missing time is stored as -1 so neither branch below sets TimeToWork.
                        _objInstMultSelView.SectionTimeMinutes = dt.Rows[0]["tiempo_minutos"] == DBNull.Value ? -1 : (decimal)dt.Rows[0]["tiempo_minutos"];

                        // One minute or more is shown in minutes rounded to one decimal, for
                        // example 2.25 becomes 2.2 under decimal.Round's default to-even rounding.
                        // Less than a minute is multiplied by 60 and rounded to a whole number, so
                        // 0.5 becomes 30.
                        if (_objInstMultSelView.SectionTimeMinutes >= 1)
                            _objInstMultSelView.TimeToWork = String.Format(MultiLangUtils.GetString("Label.SectionTime"), decimal.Round((decimal) dt.Rows[0]["tiempo_minutos"], 1));
                        else if (_objInstMultSelView.SectionTimeMinutes >= 0)
                            _objInstMultSelView.TimeToWork = String.Format(MultiLangUtils.GetString("Label.SectionTime"), decimal.Round((decimal)60 * (decimal)dt.Rows[0]["tiempo_minutos"]));

                        _objInstMultSelView.QuestionsBind(dtQuestions);
                    }
                }

                DataTable dtQuestionary = objModel.GetQuestionary(QuestionaryID);
                if (dtQuestionary.Rows.Count > 0)
                {
                    TestID = (int)dtQuestionary.Rows[0]["id_prueba"];

                    DataTable dtTest = objModel.GetTest(LanguageID, TestID, false);
                    if (dtTest.Rows.Count > 0)
                        _objInstMultSelView.SectionName = dtTest.Rows[0]["descripcion"].ToString();
                }
            }

            // Set even when no exam row was found, from view values alone.
            _objInstMultSelView.TestNofX = String.Format(MultiLangUtils.GetString("Label.TestNofM"), _objInstMultSelView.TestNumber, _objInstMultSelView.NumberOfTest);
            _objInstMultSelView.CandidateName = _objInstMultSelView.CurrentIdentity.UserName;
        }

        public DataTable GetAnswers(int questionID)
        {
            DataTable dt = objModel.GetQuestionAnswers(LanguageID, questionID, (QuestionaryID == 10));

            // With no answers, MaxAnswers keeps whatever value it had before.
            if (dt.Rows.Count > 0)
                _objInstMultSelView.MaxAnswers = dt.Rows.Count;

            return dt;
        }        
    }
}
