/*
 * Prepares the instructions page of a binary or multiple-choice section on its first request.
 * LoadData reads the exam row, takes the questionnaire from it, and then fetches the sample
 * questions and the section settings, passing each lookup a flag that is true only for
 * questionnaire 10. A section marked to hide its instructions sends the view to the exam.
 * Otherwise the instructions, title, time label and sample questions are bound to the view.
 * GetAnswers is called separately for each sample question and uses the QuestionaryID that
 * LoadData set.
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
    /// <summary>
    /// Shows the instructions and sample questions of a binary or multiple-choice section; it may
    /// skip directly to the exam.
    /// </summary>
    public class InstructionsBinaryAndMultiplePresenter : InteractiveBasePresenter
    {
        #region "Private variable(s)"

        private IInstructionsBinaryAndMultipleView _objInstBinaryAndMultipleView;
        private ModelPsychometric objModel;

        #endregion

        #region "Constructor"

        public InstructionsBinaryAndMultiplePresenter(IInstructionsBinaryAndMultipleView view)
            : base(view)
        {
            //  Local variables initialization
            this._objInstBinaryAndMultipleView = view;
            // The instructions page never opens the exam task automatically.
            InteractiveAutoOpenTask = false;
            objModel = new ModelPsychometric();
        }

        #endregion

        #region "Public method(s)"

        public void InitializeView()
        {
            // Data is loaded only on the first request; on postbacks the view keeps what it
            // already holds.
            if (!ViewIsPostBack)
                LoadData();
        }

        #endregion

        #region "Private method(s)"

        private void LoadData()
        {
            DataTable dtTest;

            DataTable dt = objModel.GetExam(ExamID, PersonProcessID);
            // Without an exam row no section data is loaded, but the counter and candidate name at
            // the end are still set.
            if (dt.Rows.Count > 0)
            {
                // QuestionaryID is set here, before the lookups that branch on questionnaire 10.
                QuestionaryID = (int)dt.Rows[0]["id_cuestionario"];

                if (QuestionaryID == 10)
                    dtTest = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, true);
                else
                    dtTest = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, false);

                //  Hide Instructions if here do not have to appear

                DataTable dtSection;
                if (QuestionaryID == 10)
                    dtSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, true);
                else
                    dtSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, false);

                // Row 0 is read only when the section lookup returns rows.
                if (dtSection.Rows.Count > 0 && dtSection.Rows[0]["desplegar_instrucciones"] != DBNull.Value)
                    if (!(bool)dtSection.Rows[0]["desplegar_instrucciones"])
                        _objInstBinaryAndMultipleView.RedirectToExam();

                // NumberOfQuestions is set whenever sample questions exist, but the questions are
                // bound only when a section row was also found.
                if (dtTest.Rows.Count > 0)
                {
                    _objInstBinaryAndMultipleView.NumberOfQuestions = dtTest.Rows.Count;

                    if (dtSection.Rows.Count > 0)
                    {
                        _objInstBinaryAndMultipleView.TestInstructions = dtSection.Rows[0]["instrucciones_largas_texto"].ToString();
                        _objInstBinaryAndMultipleView.SectionTitle = dtSection.Rows[0]["seccion_descripcion"].ToString();
                        // A missing time limit becomes -1, and no time label is shown for it.
                        if (dtSection.Rows[0]["tiempo_minutos"] == DBNull.Value)
                            _objInstBinaryAndMultipleView.SectionTimeMinutes = -1M;
                        else
                            _objInstBinaryAndMultipleView.SectionTimeMinutes = (decimal)dtSection.Rows[0]["tiempo_minutos"];

                        // One minute or more is shown in minutes to one decimal, e.g. 2.75 becomes
                        // 2.8. Less than that is shown in seconds, e.g. 0.75 minutes becomes 45.
                        // The -1 stored for a missing limit matches neither branch, so the raw
                        // column is never cast while it is null.
                        if (_objInstBinaryAndMultipleView.SectionTimeMinutes >= 1)
                            _objInstBinaryAndMultipleView.TimeToWork = String.Format(MultiLangUtils.GetString("Label.SectionTime"), decimal.Round((decimal)dtSection.Rows[0]["tiempo_minutos"], 1));
                        else if (_objInstBinaryAndMultipleView.SectionTimeMinutes >= 0)
                            _objInstBinaryAndMultipleView.TimeToWork = String.Format(MultiLangUtils.GetString("Label.SectionTimeSec"), decimal.Round(60 * (decimal)dtSection.Rows[0]["tiempo_minutos"]));

                        _objInstBinaryAndMultipleView.QuestionsBind(dtTest);
                    }
                }

            }
            // This runs even when no exam row is found, so the view always gets the test counter
            // and the candidate name.
            _objInstBinaryAndMultipleView.TestNofX = String.Format(MultiLangUtils.GetString("Label.TestNofM"), _objInstBinaryAndMultipleView.TestNumber, _objInstBinaryAndMultipleView.NumberOfTest);

            //  Obtain candidate's information
            _objInstBinaryAndMultipleView.CandidateName = _objInstBinaryAndMultipleView.CurrentIdentity.UserName;
        }




        /// <summary>
        /// Returns the answer choices of a single sample question and sets MaxAnswers to their
        /// count; with no rows MaxAnswers is not changed.
        /// </summary>
        public DataTable GetAnswers(int questionID)
        {
            // The flag depends on QuestionaryID, so the answers are looked up correctly only after
            // LoadData has read it from the exam row.
            DataTable dt_answer = objModel.GetQuestionAnswers(LanguageID, questionID, QuestionaryID == 10 ? true : false);
            if (dt_answer.Rows.Count > 0)
            {
                // The number of answer slots follows the number of answer rows, e.g. 3 rows give
                // MaxAnswers 3.
                _objInstBinaryAndMultipleView.MaxAnswers = dt_answer.Rows.Count;
            }
            return dt_answer;
        }
        #endregion
    }
}
