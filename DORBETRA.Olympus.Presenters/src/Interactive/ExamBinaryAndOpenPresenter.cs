/*
 * Runs a timed section that mixes true/false questions with open-text questions. On the first
 * request it reads the exam, the section, its questions and their answers through
 * ModelPsychometric, fills the view, and writes the section's start record. SaveAnswers reads each
 * answer back from the view by question position, stores all of them in one call, then writes the
 * elapsed time and updates the exam status. Every lookup passes true only when QuestionaryID is
 * 10, and both methods use the same test, so they see the same question list.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.Utils;
using MultiLanguage.Utils;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class ExamBinaryAndOpenPresenter : InteractiveBasePresenter
    {
        #region "Private variable(s)"
        private IExamBinaryAndOpenView _objExamBinaryAndOpenView;
        private ModelPsychometric objModel;
        #endregion

        #region "Constructor"
        public ExamBinaryAndOpenPresenter(IExamBinaryAndOpenView view)
            : base(view)
        {
            //  Local variables initialization
            this._objExamBinaryAndOpenView = view;
            // Starts true; SaveAnswers later overwrites it with the inverse of the exam status
            // update's result.
            InteractiveAutoOpenTask = true;
            objModel = new ModelPsychometric();
        }
        #endregion

        #region "Public method(s)"
        public void InitializeView()
        {
            // Loading only when the page is not posted back stops a postback from writing a second
            // start record and from rebinding the questions.
            if (!ViewIsPostBack)
            {
                LoadData();
            }
        }
        #endregion

        #region "Private method(s)"
        private void LoadData()
        {
            // Only the row count is checked. Without an exam row, no section data is loaded, but
            // the counter text and candidate name at the end are still set.
            DataTable dt = objModel.GetExam(ExamID, PersonProcessID);
            if (dt.Rows.Count > 0)
            {
                DataTable dtSection;
                if (QuestionaryID == 10)
                    dtSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, true);
                else
                    dtSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, false);
                if (dtSection.Rows.Count > 0)
                {
                    //  Show Test UI Elements
                    _objExamBinaryAndOpenView.TestShortInstructions = dtSection.Rows[0]["instrucciones_cortas_texto"].ToString();
                    // A missing time limit becomes 10 minutes, both for the view and for the
                    // time label below.
                    decimal decMinutes = SectionMinutesOrTen(dtSection.Rows[0]);
                    _objExamBinaryAndOpenView.SectionTimeMinutes = decMinutes;
                    _objExamBinaryAndOpenView.TimeToWork = SectionTimeText(decMinutes, "Label.SectionTimeSec");

                    
                      
                        DataTable dt_questions; 
                        if (QuestionaryID == 10)
                            dt_questions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, true);
                        else
                            dt_questions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, false);
                        

                        // With no stored value, the count is the question count divided by 6 and
                        // truncated. For example, 12 questions give 2, 17 give 2 (2.83 truncated),
                        // and 5 give 0.
                        _objExamBinaryAndOpenView.RowsPerColumn = dtSection.Rows[0]["columnas_por_renglon"] == DBNull.Value ? (int)Math.Truncate(dt_questions.Rows.Count / 6d) : (int)dtSection.Rows[0]["columnas_por_renglon"];

                        //  Get Answers
                        DataTable dt_answer;
                        if (QuestionaryID == 10)
                            dt_answer = objModel.GetQuestionsAnswersTypeBySectionID(LanguageID, QuestionarieSectionID, null, true);
                        else
                            dt_answer = objModel.GetQuestionsAnswersTypeBySectionID(LanguageID, QuestionarieSectionID, null, false);
                        if (dt_answer.Rows.Count > 0)
                        {
                            DataRow[] drForQuestion = dt_answer.Select("id_preguntas_prueba = " + dt_answer.Rows[0]["id_preguntas_prueba"].ToString());
                            // The answer limit is fixed at 4 regardless of how many answer rows
                            // exist.
                            _objExamBinaryAndOpenView.MaxAnswers = 4;
                            // The first question's type selects the localized true and false words
                            // for the whole section. They are set only when answer rows exist.
                            string strQuestionType = dt_questions.Rows[0]["id_tipo_pregunta"].ToString();
                            _objExamBinaryAndOpenView.BinaryWordFalse = MultiLangUtils.GetString("Label.BinaryQuestWord.False." + strQuestionType);
                            _objExamBinaryAndOpenView.BinaryWordTrue = MultiLangUtils.GetString("Label.BinaryQuestWord.True." + strQuestionType);
                        }

                        //  Show Binary & Open Questions
                        _objExamBinaryAndOpenView.NumberOfQuestions = dt_questions.Rows.Count;
                        // SaveAnswers later asks the view for each answer by the question's
                        // "posicionamiento" value, so it must reload the same questions that are
                        // bound here.
                        _objExamBinaryAndOpenView.QuestionsAnswersBind(dt_questions, dt_answer);
                        DataTable dt_test = objModel.GetTest(LanguageID, TestID,QuestionaryID==10?true:false);
                        if (dt_test.Rows.Count > 0)
                            _objExamBinaryAndOpenView.PageTitle = dt_test.Rows[0]["descripcion"].ToString();

                        //  Save Test begin time
                        objModel.SaveExamSection(ExamID, QuestionarieSectionID, true, -1);
                    
                }
            }

            // This runs outside the exam check, so the counter text and candidate name are always
            // filled.
            _objExamBinaryAndOpenView.TestNofX = String.Format(MultiLangUtils.GetString("Label.TestNofM"), _objExamBinaryAndOpenView.TestNumber, _objExamBinaryAndOpenView.NumberOfTest);

            //  Obtain candidate's information
            _objExamBinaryAndOpenView.CandidateName = _objExamBinaryAndOpenView.CurrentIdentity.UserName;
        }

        public void SaveAnswers()
        {
            // The flag rule matches the one in LoadData, so the rows here correspond to the
            // questions the view showed.
            DataTable dtTest;
            if (QuestionaryID == 10)
                dtTest = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, true);
            else
                dtTest = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, false);
            string[] strValues;
            int intAnswerID;
            DataTable dt;
            DataRow drAnswer;

            //Insert Answers
            int intResSel = 0;
            // New answer rows are added to this table and sent to the model together after the
            // loop.
            dt = objModel.GetExamAnswer(-1);

            foreach (DataRow drQuestion in dtTest.Rows)
            {
                drAnswer = dt.NewRow();
                drAnswer["id_examen_persona"] = ExamID;
                drAnswer["id_preguntas_prueba"] = drQuestion["id_preguntas_prueba"];
                // The view returns the answer id at index 0 and the chosen letter or typed text at
                // index 1.
                strValues = _objExamBinaryAndOpenView.GetValueAnswer(drQuestion["posicionamiento"].ToString());
                intAnswerID = ModelUtils.ParseInt(strValues[0], 0);

                // Questions whose id parses to 0 or less, which is the default for unparseable
                // text, get no row, so only answered questions are stored.
                if (intAnswerID > 0)
                {
                    drAnswer["id_respuestas_prueba"] = intAnswerID;
                    drAnswer["resp_alpha"] = strValues[1];
                    try
                    {
                        // A boolean column gives "True" through ToString, so only questions
                        // flagged as binary are scored as 0 or 1.
                        if (drQuestion["isBinary"].ToString() == "True")
                        {
                            // A binary answer stores 1 only when its text equals the localized
                            // true letter for that question's type. For example, if the resource
                            // is "T", then "T" stores 1 and any other text stores 0.
                            if (strValues[1] == MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + drQuestion["id_tipo_pregunta"].ToString()))
                            {
                                intResSel = 1;
                            }
                            else
                            {
                                intResSel = 0;
                            }
                            drAnswer["resp_seleccion"] = intResSel;
                        }
                        else
                        {
                            // Open answers keep only their text, and resp_seleccion is not set for
                            // them.
                            drAnswer["resp_alpha"] = strValues[1];
                        }


                    } catch 
                    {
                        // Even when scoring throws, the row is added below with the id and text it
                        // already holds.
                        intResSel = 0;
                    }
                    dt.Rows.Add(drAnswer);
                }
            }

            // Nothing is sent when no question was answered, but the end time and status are still
            // written.
            if (dt.Rows.Count > 0)
            {
                objModel.SaveAnswers3(dt);
            }

            //  Save Test end time
            objModel.SaveExamSection(ExamID, QuestionarieSectionID, true, _objExamBinaryAndOpenView.TimeAnsweredSpent);

            // The status update's result is inverted, so a true result turns
            // InteractiveAutoOpenTask off.
            InteractiveAutoOpenTask = !objModel.UpdateExamStatus(ExamID, TestID, QuestionarieSectionID, _objExamBinaryAndOpenView.PersonProcessID, true, _objExamBinaryAndOpenView.Has_Comp);
        }

        #endregion
    }
}
