/*
 * Runs a picture-based test section for a candidate. On first load LoadData reads the exam, test
 * and section, and fills the view with the title, timings, question pictures, answers and the time
 * already recorded. GetAnswers supplies one question's options on request. When the view raises
 * SaveAnswers, each question's answer from the view becomes a row, and the time spent is added to
 * the stored section time. Unless the save is an autosave, results are then calculated and the
 * exam is marked finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Olympus.Views.Interactive.Delegates;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;
using System.Data;
using DORBETRA.Olympus.Model.Utils;
using MultiLanguage.Utils;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class ExamPicturesPagePresenter : InteractiveBasePresenter
    {
        #region Attributes
            ModelPsychometric objModel;
            IExamPicturesPageView objView;
        #endregion

        /// <summary>
        /// Inicia la instancia de la clase
        /// </summary>
        /// <param name="view">Objeto que contiene la vista</param>
        public ExamPicturesPagePresenter(IExamPicturesPageView view)
            : base(view)
        {
            objView = view;
            objModel = new ModelPsychometric();
            // SaveAnswers runs only through this event, and the view says whether the save is an
            // autosave.
            objView.SaveAnswers += new SaveAnswersHandler(SaveAnswers);
        }

        #region Methods

        public void Initialize()
        {
            if (!ViewIsPostBack)
                LoadData();
        }

        /// <summary>
        /// Carga los datos de la vista
        /// </summary>
        private void LoadData()
        {
            // Unless the exam row exists, only the test counter and the candidate name below are
            // set.
            DataTable dtExam = objModel.GetExam(ExamID, PersonProcessID);
            if (dtExam.Rows.Count > 0)
            {
                // The flag passed to the model is true only when QuestionaryID is 10; GetAnswers
                // passes the same flag.
                DataTable dtTest = objModel.GetTest(LanguageID, TestID, QuestionaryID == 10);
                if (dtTest.Rows.Count > 0)
                {
                    objView.PageTitle = dtTest.Rows[0]["descripcion"].ToString();
                    // A DBNull autosave interval falls back to 10; otherwise the column is cast to
                    // int.
                    objView.AutoSaveMinutes = dtTest.Rows[0]["tiempo_autoguardado"] is DBNull ? 10 : (int)dtTest.Rows[0]["tiempo_autoguardado"];
                }

                DataTable dtQuestionarieSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID,false);
                if (dtQuestionarieSection.Rows.Count > 0)
                {
                    objView.TestShortInstructions = dtQuestionarieSection.Rows[0]["instrucciones_cortas_texto"].ToString();
                    // A null section time falls back to 10 minutes.
                    decimal sectionMinutes = SectionMinutesOrTen(dtQuestionarieSection.Rows[0]);
                    objView.SectionTimeMinutes = sectionMinutes;
                    objView.TimeToWork = SectionTimeText(sectionMinutes, "Label.SectionTimeSec");

                    DataTable dtQuestions = objModel.GetQuestionsListBySectionAndExam(QuestionarieSectionID, ExamID);
                    if (dtQuestions.Rows.Count > 0)
                    {
                        // The first question's posicionamiento becomes the starting question
                        // number.
                        objView.InitialQuestion = int.Parse(dtQuestions.Rows[0]["posicionamiento"].ToString());
                        // Without a columnas_por_renglon value, the question count is divided by 6
                        // and truncated: 20 questions give 3, and 5 give 0.
                        objView.RowsPerColumn = dtQuestionarieSection.Rows[0]["columnas_por_renglon"] is DBNull ? (int)Math.Truncate(dtQuestions.Rows.Count / (double)6) : (int)dtQuestionarieSection.Rows[0]["columnas_por_renglon"];
                        objView.NumberOfQuestions = dtQuestions.Rows.Count;

                        List<byte[]> pictures = new List<byte[]>();
                        // Picture bytes are collected in row order, matching the order of
                        // dtQuestions.
                        foreach (DataRow dr in dtQuestions.Rows)
                            pictures.Add((byte[])dr["imagen"]);

                        objView.Pictures = pictures;
                    }

                    DataTable dtAnswers = objModel.GetAnswersBySectionAndExam(QuestionarieSectionID, ExamID);
                    // obtiene la máxima cantidad de respuestas posibles para el número de respuestas
                    if(dtAnswers.Rows.Count > 0)
                    {
                     // Counts the answer rows that share the first row's question id; four options
                     // for that question give MaxAnswers 4.
                     DataRow[] dra = dtAnswers.Select("id_preguntas_prueba = " + dtAnswers.Rows[0]["id_preguntas_prueba"].ToString());
                        objView.MaxAnswers = dra.Length;
                    }
                    objView.QuestionsAnswersBind(dtQuestions, dtAnswers);
                    objView.RegisteredTimeExam = objModel.GetSectionRegisteredTime(QuestionarieSectionID, ExamID);
                }
            }

            // Runs whether or not the exam was found.
            objView.TestNofX = string.Format(MultiLangUtils.GetString("Label.TestNofM"), objView.TestNumber, objView.NumberOfTest);
            objView.CandidateName = objView.CurrentIdentity.UserName;
        }

        public DataTable GetAnswers(int questionID)
        {
            // Sets MaxAnswers and ValidTopAnswerNumber to this question's option count, and leaves
            // them unchanged when it has none.
            DataTable dtAnswers = objModel.GetQuestionAnswers(LanguageID, questionID,QuestionaryID==10);
            if (dtAnswers.Rows.Count > 0)
            {
                objView.MaxAnswers = dtAnswers.Rows.Count;
                objView.ValidTopAnswerNumber = dtAnswers.Rows.Count.ToString();
            }
            return dtAnswers;
        }

        /// <summary>
        /// hace el guardado de las respuestas de las pregunats de este examen y finaliza el examen en caso de
        /// no provenir de un auto guardado
        /// </summary>
        /// <param name="isAutoSave"></param>
        private void SaveAnswers(bool isAutoSave)
        {

            DataTable dtExamAnswer;

            // With no questions counted on the view, nothing is written; a final save only closes
            // the exam.
            if (objView.NumberOfQuestions > 0)
            {
                DataTable dtQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, false);

                // Rows for this exam are added to the table returned for id -1, and only the added
                // rows are saved.
                dtExamAnswer = objModel.GetExamAnswer(-1);

                string[] ansValue;
                int ansValID;

                DataRow drAns;
                foreach (DataRow dr in dtQuestions.Rows)
                {
                    drAns = dtExamAnswer.NewRow();
                    drAns["id_examen_persona"] = ExamID;
                    drAns["id_preguntas_prueba"] = dr["id_preguntas_prueba"];
                    // The view answers by position. Element 0 is the answer id, and element 1 is
                    // copied into both resp_seleccion and resp_numero.
                    ansValue = objView.GetValueAnswer(dr["posicionamiento"].ToString());
                    ansValID = ModelUtils.ParseInt(ansValue[0], 0);
                    // An answer id that parses to 0 or less, with 0 as the given default, is not
                    // added, so unanswered questions produce no row.
                    if (ansValID > 0)
                    {
                        drAns["id_respuestas_prueba"] = ansValID;
                        drAns["resp_seleccion"] = ansValue[1];
                        drAns["resp_numero"] = ansValue[1];
                        dtExamAnswer.Rows.Add(drAns);
                    }
                }

                // The save call is skipped when no question was answered.
                if (dtExamAnswer.Rows.Count > 0)
                    objModel.SaveAnswers3(dtExamAnswer);

                // Accumulates time: 120 already stored plus 45 reported by the view saves 165.
                int TimeAnsweredSpent = objModel.GetSectionRegisteredTime(QuestionarieSectionID, ExamID) + objView.TimeAnsweredSpent;
                // The section is saved with the flag true on autosaves and final saves alike.
                objModel.SaveExamSection(ExamID, QuestionarieSectionID, true, TimeAnsweredSpent);

                if (!isAutoSave)
                {
                    // Results are calculated before the exam status is updated.
                    InteractiveBusinessComponent ibc = new InteractiveBusinessComponent();
                    ibc.CalculateP9Results(ExamID, objView.PersonProcessID);

                    objModel.UpdateExamStatus(ExamID, true,PersonProcessID,objView.Has_Comp);
                    // Set only on a final save of a section that has questions.
                    objView.HasFinished = true;
                }
            }
            else
                if (!isAutoSave) objModel.UpdateExamStatus(ExamID, true, PersonProcessID, objView.Has_Comp);
            
        }
        #endregion
    }
}
