/*
 * Runs a timed section of true/false and multiple-choice questions. On the first request it reads
 * the exam, the section, its questions and their answers through ModelPsychometric, fills the
 * view's texts, layout and counts, and records the section's start. SaveAnswers later reads each
 * chosen answer back from the view, stores all of them in one call, records the time spent and
 * updates the exam status. Every lookup passes true when QuestionaryID is 10 and false otherwise,
 * so LoadData and SaveAnswers read the same question list. LoadData must run first, because the
 * start record and the bound questions come from it.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.Utils;
using MultiLanguage.Utils;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class ExamBinaryAndMultiplePresenter : InteractiveBasePresenter
    {
        #region "Private variable(s)"
        private IExamBinaryAndMultipleView _objExamBinaryAndMultipleView;
        private ModelPsychometric objModel;
        #endregion

        #region "Constructor"
        public ExamBinaryAndMultiplePresenter(IExamBinaryAndMultipleView view)
            : base(view)
        {
            //  Local variables initialization
            this._objExamBinaryAndMultipleView = view;
            // Created once per presenter and used for every read and write in both LoadData and
            // SaveAnswers.
            objModel = new ModelPsychometric();
            // Starts true; SaveAnswers later replaces it with the inverse of what UpdateExamStatus
            // returns.
            InteractiveAutoOpenTask = true;
        }
        #endregion
        
        #region "Public method(s)"
        //Validates the database connection
        public bool validateConnection()
        {
            return objModel.validateConn();
        }

        public void InitializeView()
        {
            // Loading only when the page is not posted back keeps a postback from binding the
            // questions again and from writing a second start record for the section.
            if (!ViewIsPostBack)
            {
                LoadData();
            }
        }
        #endregion

        #region "Private method(s)"
        private void LoadData()
        {
            // Only the row count of the exam table is used. An empty result skips all section
            // loading, but the test counter and candidate name below are still set.
            DataTable dt = objModel.GetExam(ExamID, PersonProcessID);

            if (dt.Rows.Count > 0)
            {
                DataTable  dtSection;

                if (this._objExamBinaryAndMultipleView.QuestionaryID == 10)
                    dtSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, true);
                else
                    dtSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, false);

                if (dtSection.Rows.Count > 0)
                {
                    //  Show Test UI Elements
                    _objExamBinaryAndMultipleView.TestShortInstructions = dtSection.Rows[0]["instrucciones_cortas_texto"].ToString();
                    // A missing time limit becomes 10 minutes, and that value is used below too.
                    decimal decSectionTime = SectionMinutesOrTen(dtSection.Rows[0]);
                    _objExamBinaryAndMultipleView.SectionTimeMinutes = decSectionTime;
                    _objExamBinaryAndMultipleView.TimeToWork = SectionTimeText(decSectionTime, "Label.SectionTimeSec");

                      
                        
                        DataTable dt_questions; 
                        if (QuestionaryID == 10)
                            dt_questions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, true);
                        else
                            dt_questions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, false);

                        // Without a stored value, the count is derived from the questions. For
                        // example, 30 questions give Math.Truncate(30 / 6.0) = 5, 20 questions
                        // give 3 (3.33 truncated), and fewer than 6 give 0.
                        _objExamBinaryAndMultipleView.RowsPerColumn = dtSection.Rows[0]["columnas_por_renglon"] == DBNull.Value ? (int)Math.Truncate(dt_questions.Rows.Count / 6d) : (int)dtSection.Rows[0]["columnas_por_renglon"];

                        //  Get Answers
                        DataTable dt_answer;
                        if (QuestionaryID == 10)
                            dt_answer = objModel.GetQuestionsAnswersTypeBySectionID(LanguageID, QuestionarieSectionID, null, true);
                        else
                            dt_answer = objModel.GetQuestionsAnswersTypeBySectionID(LanguageID, QuestionarieSectionID, null, false);

                        if (dt_answer.Rows.Count > 0)
                        {
                            DataRow[] drForQuestion = dt_answer.Select("id_preguntas_prueba = " + dt_answer.Rows[0]["id_preguntas_prueba"].ToString());
                            // The answer limit is fixed at 4 here rather than taken from the
                            // answer rows.
                            _objExamBinaryAndMultipleView.MaxAnswers = 4;
                            // The true and false words come from the first question's type only,
                            // so every binary question in the section shows that type's words.
                            // They are set only when the section has answer rows.
                            string strQuestionType = dt_questions.Rows[0]["id_tipo_pregunta"].ToString();
                            _objExamBinaryAndMultipleView.BinaryWordFalse = MultiLangUtils.GetString("Label.BinaryQuestWord.False." + strQuestionType);
                            _objExamBinaryAndMultipleView.BinaryWordTrue = MultiLangUtils.GetString("Label.BinaryQuestWord.True." + strQuestionType);
                        }

                        //  Show Binary & Multiple Selection Questions

                        _objExamBinaryAndMultipleView.NumberOfQuestions = dt_questions.Rows.Count;
                        // SaveAnswers later asks the view for each answer by the question's
                        // "posicionamiento" value, so the binding and the save must work on the
                        // same question list.
                        _objExamBinaryAndMultipleView.QuestionsAnswersBind(dt_questions, dt_answer);

                        DataTable dt_test = objModel.GetTest(LanguageID, TestID, QuestionaryID == 10 ? true : false);
                        if (dt_test.Rows.Count > 0)
                            _objExamBinaryAndMultipleView.PageTitle = dt_test.Rows[0]["descripcion"].ToString();

                      //  Save Test begin time
                      objModel.SaveExamSection(ExamID, QuestionarieSectionID, true, -1);
                    
                }
            }

            // This runs outside the exam check, so the counter text and candidate name are filled
            // even when no exam row is found.
            _objExamBinaryAndMultipleView.TestNofX = String.Format(MultiLangUtils.GetString("Label.TestNofM"), _objExamBinaryAndMultipleView.TestNumber, _objExamBinaryAndMultipleView.NumberOfTest);

            //  Obtain candidate's information
            _objExamBinaryAndMultipleView.CandidateName = _objExamBinaryAndMultipleView.CurrentIdentity.UserName;
        }

        public void SaveAnswers()
        {
            
            // The question list is reloaded with the same flag that LoadData used, so each row
            // here matches a question that the view bound.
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
            // Rows for all answered questions are collected in this table and saved together after
            // the loop.
            dt = objModel.GetExamAnswer(-1);

            foreach (DataRow drQuestion in dtTest.Rows)
            {
                drAnswer = dt.NewRow();
                drAnswer["id_examen_persona"] = ExamID;
                drAnswer["id_preguntas_prueba"] = drQuestion["id_preguntas_prueba"];
                // The view returns the answer id at index 0 and the chosen letter or word at index
                // 1.
                strValues = _objExamBinaryAndMultipleView.GetValueAnswer(drQuestion["posicionamiento"].ToString());
                intAnswerID = ModelUtils.ParseInt(strValues[0], 0);
                // An id that parses to 0 or less, which is the default for text that does not
                // parse, adds no row, so unanswered questions are not saved.
                if (intAnswerID > 0)
                {
                    drAnswer["id_respuestas_prueba"] = intAnswerID;
                    drAnswer["resp_alpha"] = strValues[1];
                    try
                    {
                        // A boolean column gives "True" through ToString, so only rows flagged as
                        // binary take this branch.
                        if (drQuestion["isBinary"].ToString() == "True")
                        {
                            // A binary answer scores 1 only when the chosen text equals the
                            // localized true letter for that question's type. For example, if that
                            // resource is "T", then "T" stores 1 and any other letter stores 0.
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
                            drAnswer["resp_seleccion"] = ModelUtils.GetValueFromLetter(strValues[1]);
                        }
                        

                    } catch {
                        // If filling resp_seleccion throws, the row is still added below with its
                        // id and text already set.
                        intResSel = 0;
                    }

                    dt.Rows.Add(drAnswer);
                }
            }

            // The save call is skipped when nothing was answered, but the end time and the status
            // update below still run.
            if (dt.Rows.Count > 0)
                objModel.SaveAnswers3(dt);

            //  Save Test end time
            objModel.SaveExamSection(ExamID, QuestionarieSectionID, true, _objExamBinaryAndMultipleView.TimeAnsweredSpent);

            // The result of the status update is inverted, so a true result sets
            // InteractiveAutoOpenTask to false.
            InteractiveAutoOpenTask = !objModel.UpdateExamStatus(ExamID, TestID, QuestionarieSectionID, _objExamBinaryAndMultipleView.PersonProcessID, true, _objExamBinaryAndMultipleView.Has_Comp);

        }
        #endregion
    }
}
