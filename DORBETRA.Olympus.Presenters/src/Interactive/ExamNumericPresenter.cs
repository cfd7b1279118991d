/*
 * Runs the numeric-answer exam page. On the first request it reads the exam, then the section, the
 * questions and the answer options through ModelPsychometric, and pushes them onto the
 * IExamNumericView. It then records the section as opened. On submit, SaveAnswers reads each
 * question's answer back from the view by its position, builds answer rows and stores them,
 * records the time spent and updates the exam status. Every lookup passes a flag that is true only
 * when QuestionaryID is 10, so both methods read from the same branch. SaveAnswers queries the
 * question list again instead of reusing anything from LoadData.
 */
using System;
using System.Data;
using System.Web.UI;

using DORBETRA.Olympus.Presenters.Interactive;
using DORBETRA.Olympus.Presenters.Common;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Model.Utils;

using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.Interactive.Interfaces;

using DORBETRA.Elrerio.Model;

using MultiLanguage.Utils;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class ExamNumericPresenter : InteractiveBasePresenter
    {
        #region "Global Variables"

        IExamNumericView _objExamNumView;
        ModelPsychometric objModel;

        #endregion

        #region "Constructors"

        public ExamNumericPresenter(IExamNumericView view) : base(view)
        {
            this._objExamNumView = view;
            // Starts as true; SaveAnswers later sets it to the opposite of what UpdateExamStatus
            // returns.
            this.InteractiveAutoOpenTask = true;
            objModel = new ModelPsychometric();
        }

        #endregion

        #region "Public methods"

        public void InitializeView()
        {
            // Data is loaded only on the first request. A postback keeps the view's values and
            // does not record the section as opened a second time.
            if (!ViewIsPostBack)
                LoadData();
        }

        #endregion

        #region "Private methods"

        private void LoadData()
        {
            DataTable dtbExam;
            DataTable dtbTest;
            DataTable dtbQuestionarieSection;
            DataTable dtbQuestions;
            DataTable dtbQuestionsAnswers;

            // If the exam lookup returns no rows, nothing is bound or saved, and only the test
            // counter and candidate name at the end are set.
            dtbExam = objModel.GetExam(this.ExamID, this.PersonProcessID);
            if (dtbExam.Rows.Count > 0)
            {
                if (QuestionaryID == 10)
                    dtbQuestionarieSection = objModel.GetQuestionarieSection(this.LanguageID, this.QuestionarieSectionID, true);
                else
                    dtbQuestionarieSection = objModel.GetQuestionarieSection(this.LanguageID, this.QuestionarieSectionID, false);
                
                if (dtbQuestionarieSection.Rows.Count > 0)
                {
                    _objExamNumView.TestShortInstructions = dtbQuestionarieSection.Rows[0]["instrucciones_cortas_texto"].ToString();
                    decimal decSectionTime = SectionMinutesOrTen(dtbQuestionarieSection.Rows[0]);
                    _objExamNumView.SectionTimeMinutes = decSectionTime;
                    
                    _objExamNumView.TimeToWork = SectionTimeText(decSectionTime, "Label.SectionTimeSec");

                    if (QuestionaryID == 10)
                    {
                        dtbQuestions = objModel.GetQuestionsListBySectionID(this.LanguageID, this.QuestionarieSectionID, true);
                    }
                    else
                    {
                        dtbQuestions = objModel.GetQuestionsListBySectionID(this.LanguageID, this.QuestionarieSectionID, false);
                    }

                    // When columnas_por_renglon is DBNull, the question count is divided by 6 and
                    // truncated, so 20 questions give 3 and fewer than 6 give 0. Otherwise the
                    // stored value is unboxed directly as int.
                    _objExamNumView.RowsPerColumn = (dtbQuestionarieSection.Rows[0]["columnas_por_renglon"] == DBNull.Value ? (int)Math.Truncate((double)dtbQuestions.Rows.Count / 6) : (int)dtbQuestionarieSection.Rows[0]["columnas_por_renglon"]);

                    if (QuestionaryID == 10)
                    {
                        dtbQuestionsAnswers = objModel.GetQuestionsAnswersBySectionID(this.LanguageID, this.QuestionarieSectionID, true);
                    }
                    else
                    {
                        dtbQuestionsAnswers = objModel.GetQuestionsAnswersBySectionID(this.LanguageID, this.QuestionarieSectionID, false);
                    }

                    if (dtbQuestionsAnswers.Rows.Count > 0)
                    {
                        // Counts the answer rows that share the first row's id_preguntas_prueba.
                        // For example, a first question with 4 options gives MaxAnswers 4, which
                        // fits the whole section only if every question has as many options.
                        DataRow[] dtrArrAnswers = dtbQuestionsAnswers.Select("id_preguntas_prueba = " + dtbQuestionsAnswers.Rows[0]["id_preguntas_prueba"].ToString());
                        _objExamNumView.MaxAnswers = dtrArrAnswers.Length;
                    }

                    _objExamNumView.NumberOfQuestions = dtbQuestions.Rows.Count;
                    _objExamNumView.QuestionsAnswersBind(dtbQuestions, dtbQuestionsAnswers);

                    // The ternary gives the same flag as the QuestionaryID == 10 branches above.
                    dtbTest = objModel.GetTest(this.LanguageID, this.TestID, (QuestionaryID == 10) ? true : false);
                    if (dtbTest.Rows.Count > 0)
                    {
                        _objExamNumView.PageTitle = dtbTest.Rows[0]["descripcion"].ToString();
                    }
                    
                    // Time -1 marks the section as opened. SaveAnswers calls the same method with
                    // the real time spent.
                    objModel.SaveExamSection(this.ExamID, this.QuestionarieSectionID, true, -1);
                }
            }

            // The view is cast to InteractiveBaseView for the test number, the test count and the
            // identity. A view of any other type throws InvalidCastException here.
            _objExamNumView.TestNofX = string.Format(MultiLangUtils.GetString("Label.TestNofM"), ((InteractiveBaseView)_objExamNumView).TestNumber, ((InteractiveBaseView)_objExamNumView).NumberOfTest);
            _objExamNumView.CandidateName = ((InteractiveBaseView)_objExamNumView).CurrentIdentity.UserName;
        }
        #endregion

        #region "Public Methods"

        public void SaveAnswers()
        {
            DataTable dtbQuestions;

            if (QuestionaryID == 10)
            {
                dtbQuestions = objModel.GetQuestionsListBySectionID(this.LanguageID, this.QuestionarieSectionID, true);
            }
            else
            {
                dtbQuestions = objModel.GetQuestionsListBySectionID(this.LanguageID, this.QuestionarieSectionID, false);
            }

            string[] strRespArr;
            int intRespNumber;
            DataTable dtbExamAnswer;
            DataRow dtrAnswers;
            decimal decRespNumber = 0;

            // New answer rows follow this table's schema, and the rows added in the loop below are
            // what gets saved.
            dtbExamAnswer = objModel.GetExamAnswer(-1);
            foreach (DataRow dtrQuestion in dtbQuestions.Rows)
            {
                dtrAnswers = dtbExamAnswer.NewRow();
                dtrAnswers["id_examen_persona"] = this.ExamID;
                dtrAnswers["id_preguntas_prueba"] = dtrQuestion["id_preguntas_prueba"];
                // The view returns the answer for this question's posicionamiento, with the answer
                // id at index 0 and its text at index 1.
                strRespArr = _objExamNumView.GetValueAnswer(dtrQuestion["posicionamiento"].ToString());

                // A non-numeric id or an id of 0 parses to 0, which is treated as unanswered, so
                // no row is added.
                intRespNumber = ModelUtils.ParseInt(strRespArr[0], 0);
                if (intRespNumber > 0)
                {
                    dtrAnswers["id_respuestas_prueba"] = intRespNumber;
                    dtrAnswers["resp_alpha"] = strRespArr[1];
                    
                    try
                    { 
                        // Spaces become '+' before evaluation, so "1 1/2" is passed as "1+1/2".
                        // Any exception, including null text, stores 0 in resp_numero.
                        decRespNumber = Convert.ToDecimal(ModelUtils.Evaluate(strRespArr[1].Trim().Replace(' ', '+')));
                    }
                    catch
                    {
                        decRespNumber = 0;
                    }

                    dtrAnswers["resp_numero"] = decRespNumber;

                    dtbExamAnswer.Rows.Add(dtrAnswers);
                }
            }

            // SaveAnswers3 runs only when at least one answer was given. The section time and the
            // exam status are saved even when nothing was answered.
            if (dtbExamAnswer.Rows.Count > 0)
                objModel.SaveAnswers3(dtbExamAnswer);

            objModel.SaveExamSection(this.ExamID, this.QuestionarieSectionID, true, _objExamNumView.TimeAnsweredSpent);
            
            // The task auto-opens again only when UpdateExamStatus returns false.
            this.InteractiveAutoOpenTask = !objModel.UpdateExamStatus(this.ExamID, this.TestID, this.QuestionarieSectionID, ((InteractiveBaseView)_objExamNumView).PersonProcessID, true, _objExamNumView.Has_Comp);            
        }
        #endregion
    }
}
