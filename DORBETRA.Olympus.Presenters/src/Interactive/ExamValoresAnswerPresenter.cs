/*
 * Runs an interactive exam in which each question takes two choices, read from the view as "mas"
 * and "menos". InitializeView loads test settings, questions, answer options and still-unanswered
 * section rows into the view on the first request. When no questions remain, it closes the exam
 * and computes results for the PrincipiosAA or CongruenciaP2 test. SaveAnswers reads both choices
 * per question, keeps only pairs that pass its checks and stores them for section 58. On a final
 * save it also computes CongruenciaP4 results and marks the exam finished. The question list is
 * shared between load and save through the view's QuestionList.
 */
using System;
using System.Text;
using System.Data;

using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using MultiLanguage.Utils;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class ExamValoresAnswerPresenter : InteractiveBasePresenter
    {
        #region Attributes
        private IExamValoresAnswerView _objExamValoresAnswerView;
        /// <summary>
        /// Used only to compute PrincipiosAA results when the exam has no questions left.
        /// </summary>
        private CleaverProcess CleaverProcess;

        private ModelPsychometric objModel;

        #endregion //Attributes

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExamValoresAnswerPresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        public ExamValoresAnswerPresenter(IExamValoresAnswerView view)
            : base(view)
        {
            _objExamValoresAnswerView = view;
            CleaverProcess = new CleaverProcess();
            objModel = new ModelPsychometric();
        }
        #endregion //Constructor

        public void InitializeView(Boolean hasComp)
        {
            if (!ViewIsPostBack)
                LoadData(hasComp);
        }

        private void LoadData(Boolean hasComp)
        {
            DataTable dtExam = objModel.GetExam(ExamID, PersonProcessID);

            if (dtExam.Rows.Count > 0)
            {
                // For PrincipiosAA the stored results are cleared on every first load, before the
                // remaining questions are read.
                if (TestID == (int)TestType.PrincipiosAA)
                    objModel.UpdateExamClearCleaverResults(ExamID, PersonProcessID);

                DataTable dtTest = objModel.GetTest(LanguageID, TestID, QuestionaryID == 10);
                if (dtTest.Rows.Count > 0)
                {
                    _objExamValoresAnswerView.TestShortInstructions = dtTest.Rows[0]["instrucciones_cortas"].ToString();
                    // Null auto-save and time-management settings both fall back to 10.
                    _objExamValoresAnswerView.AutoSaveMiutes = (dtTest.Rows[0]["tiempo_autoguardado"] == DBNull.Value) ? 10 : (int)dtTest.Rows[0]["tiempo_autoguardado"];
                    _objExamValoresAnswerView.TimeManagementMiutes = (dtTest.Rows[0]["manejo_tiempo"] == DBNull.Value) ? 10 : (int)dtTest.Rows[0]["manejo_tiempo"];

                    DataTable dtQuestions;

                    dtQuestions = objModel.GetQuestionsListCleGor(LanguageID, ExamID);
                    // Kept on the view so SaveAnswers can reuse it; SaveAnswers fetches it again
                    // only when the view returns null.
                    _objExamValoresAnswerView.QuestionList = dtQuestions;
                    // A null column gives the question count divided by 6 and truncated: 13
                    // questions give 2, and fewer than 6 give 0.
                    _objExamValoresAnswerView.RowsPerColumn = (dtTest.Rows[0]["columnas_por_renglon"] == DBNull.Value) ? (int)(Math.Truncate(Convert.ToDouble(dtQuestions.Rows.Count) / 6)) : (int)dtTest.Rows[0]["columnas_por_renglon"];
                    DataTable dtAnsQue;

                    dtAnsQue = objModel.GetAnswersListCleGor(LanguageID, QuestionaryID, ExamID);

                    DataTable dtAns = new DataTable();
                    DataTable dtSectionAnswers = objModel.GetQuestionsAnswersValBySectionID(LanguageID, ExamID, 58);
                    // Clone copies only the columns. ImportRow then copies each section-58 row
                    // whose id_respuesta_mas is null, so the view is bound only to rows still
                    // lacking a "mas" answer.
                    DataTable dtUnanswered = dtSectionAnswers.Clone();
                    foreach (DataRow dr in dtSectionAnswers.Select("id_respuesta_mas is null"))
                        dtUnanswered.ImportRow(dr);

                    // Fixed at 4 regardless of the data loaded.
                    _objExamValoresAnswerView.MaxAnswers = 4;
                    _objExamValoresAnswerView.NumberOfQuestions = dtQuestions.Rows.Count;
                    _objExamValoresAnswerView.QuestionsAnswersBind(dtQuestions, dtAnsQue, dtUnanswered);
                    _objExamValoresAnswerView.PageTitle = dtTest.Rows[0]["descripcion"].ToString();

                    // An empty question list is treated as a completed exam: the status is
                    // updated, results are computed and the view is told the exam is already
                    // finished.
                    if (1 > dtQuestions.Rows.Count)
                    {
                        objModel.UpdateExamStatus(ExamID, true, PersonProcessID,hasComp );
                        // Read for every test type but passed on only in the CongruenciaP2 branch.
                        int topPerformance = objModel.ObtenerTopeRendimiento(_objExamValoresAnswerView.CurrentCompanyConfiguration.CompanyID);
                        // Test ids other than these two compute nothing here but still get the
                        // status update and the finished alert.
                        switch (TestID)
                        {
                            case (int)TestType.PrincipiosAA:
                                // When CalculateResults returns false, UpdateExamReapplyCleaver is
                                // called with true for this exam.
                                if (!CleaverProcess.CalculateResults(ExamID, _objExamValoresAnswerView.PersonProcessID, _objExamValoresAnswerView.LanguageID, _objExamValoresAnswerView.CurrentCompanyConfiguration.CompanyID))
                                    objModel.UpdateExamReapplyCleaver(ExamID, _objExamValoresAnswerView.PersonProcessID, true);
                                break;
                            case (int)TestType.CongruenciaP2:
                                InteractiveBusinessComponent objInteractive = new InteractiveBusinessComponent();
                                objInteractive.CalculateP2Results(ExamID, _objExamValoresAnswerView.PersonProcessID, topPerformance);
                                break;
                        }

                        _objExamValoresAnswerView.AlreadyFinished(MultiLangUtils.GetString("Alert.AlreadyFinished"));
                    }
                }
            }

            _objExamValoresAnswerView.TestNofX = string.Format(MultiLangUtils.GetString("Label.TestNofM"), _objExamValoresAnswerView.TestNumber, _objExamValoresAnswerView.NumberOfTest);
            _objExamValoresAnswerView.CandidateName = _objExamValoresAnswerView.CurrentIdentity.UserName;
        }

        /// <summary>
        /// Saves the answers for each question.
        /// </summary>
        public void SaveAnswers(bool autoSave)
        {
            DataTable dtQuestions;

            string[] strValuesMas = new string[2];
            int iAnsMasValue;//Answer MAS Value
            string[] strValuesMenos = new string[2];

            // When the view returns null, the same query as LoadData rebuilds the list, so the
            // positions still match the view.
            dtQuestions = _objExamValoresAnswerView.QuestionList;
            if (dtQuestions == null)
            {                
                dtQuestions = objModel.GetQuestionsListCleGor(LanguageID, ExamID);
            }
            int idAnsMenos;//Answer MENOS idANS            

            DataTable dtAnswers = objModel.GetExamAnswer(-1);
            DataRow dr;
            
            foreach (DataRow drQue in dtQuestions.Rows)
            {

                // Each call returns a pair: element 0 is the chosen value and element 1 the answer
                // id, which parses to 0 when blank or non-numeric. The true call reads the "mas"
                // choice and the false call the "menos" choice.
                strValuesMas = _objExamValoresAnswerView.GetValue(drQue["posicionamiento"].ToString(), true);
                iAnsMasValue = ModelUtils.ParseInt(strValuesMas[1], 0);
                strValuesMenos = _objExamValoresAnswerView.GetValue(drQue["posicionamiento"].ToString(), false);
                idAnsMenos = ModelUtils.ParseInt(strValuesMenos[1], 0);


                // A question is saved only when both choices are present, differ as strings and
                // their numbers add up to 5. "4" with "1" and "3" with "2" pass, "3" with "3"
                // fails the difference check, and "4" with "3" fails the sum. Any other question
                // is left out.
                if (!string.IsNullOrEmpty(strValuesMenos[0]) && !string.IsNullOrEmpty(strValuesMas[0]))
                {
                    if (strValuesMas[0].ToString() != strValuesMenos[0].ToString())
                    {
                        if ((ModelUtils.ParseInt(strValuesMenos[0], 0) + ModelUtils.ParseInt(strValuesMas[0], 0)) == 5)
                        {
                            if (!string.IsNullOrEmpty(strValuesMenos[0]))
                            {
                                // Each accepted question yields two rows for the same question id;
                                // this one carries the "menos" value in resp_menos and
                                // resp_numero, with the menos answer id.
                                dr = dtAnswers.NewRow();
                                dr["id_examen_persona"] = ExamID;
                                dr["id_respuestas_prueba"] = idAnsMenos;
                                dr["id_preguntas_prueba"] = drQue["id_preguntas_prueba"];
                                
                                dr["resp_menos"] = strValuesMenos[0];
                                dr["resp_numero"] = strValuesMenos[0];
                                dtAnswers.Rows.Add(dr);
                            }
                            if (!string.IsNullOrEmpty(strValuesMas[0]))
                            {
                                // The second row carries the "mas" value in resp_mas and
                                // resp_numero, with the mas answer id.
                                dr = dtAnswers.NewRow();
                                dr["id_examen_persona"] = ExamID;
                                dr["id_respuestas_prueba"] = iAnsMasValue;
                                dr["id_preguntas_prueba"] = drQue["id_preguntas_prueba"];
                                dr["resp_mas"] = strValuesMas[0];
                                dr["resp_numero"] = strValuesMas[0];
                                dtAnswers.Rows.Add(dr);
                            }
                        }
                    }

                }
            }

            // When no question passes the checks, nothing is stored, and even a final save then
            // neither computes results nor marks the exam finished.
            if (dtAnswers.Rows.Count > 0)
            {
                objModel.SaveAnswers3(dtAnswers);
                DataTable dtSections = new DataTable();
                dtSections.Columns.Add("id_examen_persona", typeof(Int64));
                dtSections.Columns.Add("id_seccion_cuestionario", typeof(Int32));
                dtSections.Columns.Add("isInteractive", typeof(Boolean));
                dtSections.Columns.Add("tiempo_utilizado_segundos", typeof(Int32));

                // The exam id comes from the first saved row, and the unboxing cast requires that
                // column to hold an Int64; section 58 and a time of 0 are fixed.
                objModel.SaveExamSection((Int64)dtAnswers.Rows[0]["id_examen_persona"], 58
                                                    , true, 0);

                if (!autoSave)
                {
                    // P4 results are computed before the status update, and only on a final save.
                    if (TestID == (int)TestType.CongruenciaP4)
                    {
                        InteractiveBusinessComponent objinteractive = new InteractiveBusinessComponent();
                        objinteractive.CalculateP4Results(ExamID, _objExamValoresAnswerView.PersonProcessID);
                    }

                    objModel.UpdateExamStatus(ExamID, true, PersonProcessID,_objExamValoresAnswerView.Has_Comp);
                    // Set only on a final save that stored at least one row, after the status
                    // update.
                    _objExamValoresAnswerView.HasFinished = true;
                }
            }
        }
    }

}
