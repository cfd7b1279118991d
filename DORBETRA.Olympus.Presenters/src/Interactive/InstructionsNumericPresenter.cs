/*
 * Shows the instructions page for a section that comes with demo questions. It takes the
 * questionnaire from the exam row, loads that section's demo questions and, when there are any,
 * its long instructions, title and time limit. It then looks up the test's name through the
 * questionnaire. Unlike the exam presenters, it only reads data and saves nothing.
 */
using System;
using System.Text;
using System.Data;

using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;
using MultiLanguage.Utils;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class InstructionsNumericPresenter : InteractiveBasePresenter
    {
        #region "Private variable(s)"

        private IInstructionsNumericView _objInstNumView;
        private ModelPsychometric objModel;

        #endregion

        #region "Constructor"

        public InstructionsNumericPresenter(IInstructionsNumericView view)
            : base(view)
        {
            //  Local variables initialization
            this._objInstNumView = view;
            InteractiveAutoOpenTask = false;
            objModel = new ModelPsychometric();
        }

        #endregion

        #region "Public method(s)"

        public void InitializeView()
        {
            // Data is loaded only on the first request, not on postbacks.
            if (!ViewIsPostBack)
                LoadData();
        }

        #endregion

        #region "Private method(s)"

        private void LoadData()
        {
            DataTable dtTest;

            DataTable dt = objModel.GetExam(ExamID, PersonProcessID);
            DataTable dtSection;
            if (dt.Rows.Count > 0)
            {
                // The questionnaire is read from the exam row and stored before any lookup,
                // because every query below and the check for 10 depend on it.
                QuestionaryID = (int)dt.Rows[0]["id_cuestionario"];

                if (QuestionaryID == 10)
                    dtTest = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, true);
                else
                    dtTest = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, false);

                // Section details are loaded only when demo questions exist; without them, the
                // page gets no instructions, time or bound questions.
                if (dtTest.Rows.Count > 0)
                {
                    _objInstNumView.NumberOfQuestions = dtTest.Rows.Count;
                    // The demo uses a fixed limit of two answers.
                    _objInstNumView.MaxAnswers = 2;


                    if (QuestionaryID == 10)
                        dtSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, true);
                    else
                        dtSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, false);

                      if (dtSection.Rows.Count > 0)
                      {
                        _objInstNumView.TestInstructions = dtSection.Rows[0]["instrucciones_largas_texto"].ToString();
                        _objInstNumView.SectionTitle = dtSection.Rows[0]["seccion_descripcion"].ToString();
                        // A missing time limit is stored as -1 minutes, and no time label is shown
                        // for it.
                        if (dtSection.Rows[0]["tiempo_minutos"] == DBNull.Value)
                            _objInstNumView.SectionTimeMinutes = -1M;
                        else
                            _objInstNumView.SectionTimeMinutes = (decimal)dtSection.Rows[0]["tiempo_minutos"];

                        // The -1 marker keeps both branches from reading a null column. For
                        // example, 2.5 minutes uses "Label.SectionTime" with 2.5, 12.25 rounds to
                        // 12.2 (midpoints round to even), 0.75 uses "Label.SectionTimeSec" with 45
                        // seconds, and -1 sets no time text.
                        if (_objInstNumView.SectionTimeMinutes >= 1)
                            _objInstNumView.TimeToWork = String.Format(MultiLangUtils.GetString("Label.SectionTime"), decimal.Round((decimal)dtSection.Rows[0]["tiempo_minutos"], 1));
                        else if (_objInstNumView.SectionTimeMinutes >= 0)
                            _objInstNumView.TimeToWork = String.Format(MultiLangUtils.GetString("Label.SectionTimeSec"), decimal.Round(60 * (decimal)dtSection.Rows[0]["tiempo_minutos"]));

                        _objInstNumView.QuestionsBind(dtTest);
                      }
                }

                //  Show test title
                DataTable dtq = objModel.GetQuestionary(QuestionaryID);
                if (dtq.Rows.Count > 0)
                {
                    // TestID is replaced with the questionnaire's test before the name lookup.
                    // This runs whether or not demo questions were found.
                    TestID = (int)dtq.Rows[0]["id_prueba"];
                    DataTable dt_test = objModel.GetTest(LanguageID, TestID, QuestionaryID == 10 ? true : false);
                    if (dt_test.Rows.Count > 0)
                    {
                        _objInstNumView.SectionName = dt_test.Rows[0]["descripcion"].ToString();
                    }
                }
            }

            // This is set even when no exam row exists, so the counter text and candidate name are
            // always present.
            _objInstNumView.TestNofX = String.Format(MultiLangUtils.GetString("Label.TestNofM"), _objInstNumView.TestNumber, _objInstNumView.NumberOfTest);
            //  Obtain candidate's information
            _objInstNumView.CandidateName = _objInstNumView.CurrentIdentity.UserName;
        }

        #endregion
    }
}
