/*
 * Drives a test page where every question takes one "mas" and one "menos" answer, sharing ExamID,
 * TestID, QuestionaryID, LanguageID and PersonProcessID through inherited members. On first load,
 * LoadData reads the exam and test settings, then binds the questions, answer options and saved
 * exam answers. If no questions come back, it marks the exam finished, computes results by TestID
 * and tells the view. SaveAnswers turns each question into two answer rows built from the view's
 * selections and saves them. On a non-autosave call it also computes results and marks the exam
 * finished.
 */
namespace DORBETRA.Olympus.Presenters.Interactive
{
    //Using resources
    using System;
    using System.Data;
    using DORBETRA.Olympus.Views.Interactive.Interfaces;
    using DORBETRA.Olympus.Model.BusinessLogic;
    using DORBETRA.Elrerio.Model;
    using MultiLanguage.Utils;
    using DORBETRA.Olympus.Model.Utils;

    //ExamFixAnswerPresenter Class
    public class ExamFixAnswerPresenter : InteractiveBasePresenter
    {
        //Presenter variables
        private IExamFixAnswerView _objExamFixAnswerView;
        /// <summary>
        /// CalculateResults here handles TestID 1; a false return leads to the exam being flagged
        /// for reapplication.
        /// </summary>
        private CleaverProcess CleaverProcess;
        private ModelPsychometric objModel;

        //Inherits constructor
        public ExamFixAnswerPresenter(IExamFixAnswerView view)
            : base(view)
        {
            _objExamFixAnswerView = view;
            CleaverProcess = new CleaverProcess();
            objModel = new ModelPsychometric();
        }

        //Initialize view
        public void InitializeView(bool hasComp)
        {
            if (!ViewIsPostBack) LoadData(hasComp, _objExamFixAnswerView.CurrentCompanyConfiguration.CompanyID);
        }

        //Load Data
        private void LoadData(bool hasComp, int CompanyId)
        {
            DataTable dtbExam;
            DataTable dtbTest;
            DataTable dtbQuestions, dtbAnswers, dtbExamAnswers;

            // When no exam row is found, only the counter label and candidate name at the end of
            // LoadData are set.
            dtbExam = objModel.GetExam(ExamID, _objExamFixAnswerView.PersonProcessID);

            if (dtbExam.Rows.Count > 0)
            {
                //Remove variables to the recalculate 
                if (TestID == 1) objModel.UpdateExamClearCleaverResults(this.ExamID, this.PersonProcessID);
                
                // The third argument is true only for QuestionaryID 10.
                dtbTest = objModel.GetTest(LanguageID, TestID, QuestionaryID == 10);

                if (dtbTest.Rows.Count > 0)
                {
                    _objExamFixAnswerView.TestShortInstructions = dtbTest.Rows[0]["instrucciones_cortas"].ToString();
                    // A null tiempo_autoguardado falls back to 10; a non-null value must be a
                    // boxed int or the cast throws.
                    _objExamFixAnswerView.AutoSaveMiutes = dtbTest.Rows[0]["tiempo_autoguardado"] == DBNull.Value ? 10 : (int)dtbTest.Rows[0]["tiempo_autoguardado"];
                    // manejo_tiempo also falls back to 10 and is then widened to decimal.
                    _objExamFixAnswerView.TimeManagementMiutes = (Decimal)(dtbTest.Rows[0]["manejo_tiempo"] == DBNull.Value ? 10 : (int)dtbTest.Rows[0]["manejo_tiempo"]);

                    dtbQuestions = objModel.GetQuestionsListCleGor(LanguageID, ExamID);

                    _objExamFixAnswerView.QuestionList = dtbQuestions;
                    // Without columnas_por_renglon, the question count is divided by 6 and
                    // truncated: 20 questions give 3, and fewer than 6 give 0.
                    _objExamFixAnswerView.RowsPerColumn = dtbTest.Rows[0]["columnas_por_renglon"] == DBNull.Value ? (int)Math.Truncate((decimal)dtbQuestions.Rows.Count / 6) : (int)dtbTest.Rows[0]["columnas_por_renglon"];
                    dtbAnswers = objModel.GetAnswersListCleGor(LanguageID, QuestionaryID, ExamID);
                    dtbExamAnswers = objModel.GetExamAnswersListCleGor(LanguageID, ExamID);
                    
                    _objExamFixAnswerView.MaxAnswers = 4;
                    // The count comes from the saved exam answers, not from the question list.
                    _objExamFixAnswerView.NumberOfQuestions = dtbExamAnswers.Rows.Count;
                    _objExamFixAnswerView.QuestionsAnswersBind(dtbQuestions, dtbAnswers, dtbExamAnswers);
                    _objExamFixAnswerView.PageTitle = dtbTest.Rows[0]["descripcion"].ToString();

                    // An empty question list is treated as a finished exam, after the empty lists
                    // have already been bound.
                    if (dtbQuestions.Rows.Count < 1)
                    {
                        objModel.UpdateExamStatus(this.ExamID, true, this.PersonProcessID, hasComp);
                        // The limit is fetched for the CompanyId argument but is used only in the
                        // TestID 2 branch; any other TestID only gets the status update.
                        int TopePerformance = objModel.ObtenerTopeRendimiento(CompanyId);
                        switch (TestID)
                        {
                            case 1:
                                if (!CleaverProcess.CalculateResults(this.ExamID, _objExamFixAnswerView.PersonProcessID, _objExamFixAnswerView.LanguageID, _objExamFixAnswerView.CurrentCompanyConfiguration.CompanyID))
                                    objModel.UpdateExamReapplyCleaver(this.ExamID, _objExamFixAnswerView.PersonProcessID, true);
                                break;

                            case 2:
                                InteractiveBusinessComponent BussCmp = new InteractiveBusinessComponent();
                                BussCmp.CalculateP2Results(this.ExamID, _objExamFixAnswerView.PersonProcessID, TopePerformance);
                                break;
                        }
                        _objExamFixAnswerView.AlreadyFinished(MultiLangUtils.GetString("Alert.AlreadyFinished"));
                    }
                }
            }

            // These two values are set even when the exam or test lookup returned no rows.
            _objExamFixAnswerView.TestNofX = String.Format(MultiLangUtils.GetString("Label.TestNofM"), _objExamFixAnswerView.TestNumber, _objExamFixAnswerView.NumberOfTest);
            _objExamFixAnswerView.CandidateName = _objExamFixAnswerView.CurrentIdentity.UserName;
        }

        public void SaveAnswers(bool autoSave)
        {
            DataTable dtbQuestions;
            string posicionamiento = "";
            int idRespuestasPrueba = 0;
            DataTable dtbAnswersToSave;
            DataRow drAnswer;
            bool bitReapplyCleaver;
            int TopePerformance;

            dtbQuestions = _objExamFixAnswerView.QuestionList;
            // The question list cached on the view is used first; it is reloaded from the model
            // only when the view returns null.
            if (dtbQuestions == null) dtbQuestions = objModel.GetQuestionsListCleGor(LanguageID, ExamID);

            // The table returned for -1 supplies the column layout; every question adds its rows
            // to it.
            dtbAnswersToSave = objModel.GetExamAnswer(-1);
            foreach (DataRow dr in dtbQuestions.Rows)
            {
                posicionamiento = _objExamFixAnswerView.GetValue(dr["posicionamiento"].ToString(), true);
                // A selection that does not parse becomes 0, and the row is still added with that
                // id.
                idRespuestasPrueba = ModelUtils.ParseInt(posicionamiento, 0);

                //Mas
                drAnswer = dtbAnswersToSave.NewRow();
                drAnswer["id_examen_persona"] = ExamID;
                drAnswer["id_respuestas_prueba"] = idRespuestasPrueba;
                drAnswer["id_preguntas_prueba"] = dr["id_preguntas_prueba"];
                drAnswer["resp_mas"] = 1;
                dtbAnswersToSave.Rows.Add(drAnswer);

                //Menos
                posicionamiento = _objExamFixAnswerView.GetValue(dr["posicionamiento"].ToString(), false);
                idRespuestasPrueba = ModelUtils.ParseInt(posicionamiento, 0);

                drAnswer = dtbAnswersToSave.NewRow();
                drAnswer["id_examen_persona"] = ExamID;
                drAnswer["id_respuestas_prueba"] = idRespuestasPrueba;
                drAnswer["id_preguntas_prueba"] = dr["id_preguntas_prueba"];
                drAnswer["resp_menos"] = 1;
                dtbAnswersToSave.Rows.Add(drAnswer);
            }

            // With n questions there are 2n rows, so a list with no questions saves nothing and
            // computes no results.
            if (dtbAnswersToSave.Rows.Count > 0)
            {
                objModel.SaveAnswers3(dtbAnswersToSave);
                // The exam id is read back from the first row and unboxed as long, so the column
                // must hold a long or the cast throws.
                objModel.SaveExamSection((long)dtbAnswersToSave.Rows[0]["id_examen_persona"], 2, true, 3);

                // An autosave stops here; only a final save computes results and changes the exam
                // status.
                if (!autoSave)
                {
                    bitReapplyCleaver = false;
                    TopePerformance = objModel.ObtenerTopeRendimiento(_objExamFixAnswerView.CurrentCompanyConfiguration.CompanyID);
                    switch (TestID)
                    {
                        case 1:
                            if (!CleaverProcess.CalculateResults(this.ExamID, _objExamFixAnswerView.PersonProcessID, _objExamFixAnswerView.LanguageID, _objExamFixAnswerView.CurrentCompanyConfiguration.CompanyID)) bitReapplyCleaver = true;
                            break;

                        case 2:
                            InteractiveBusinessComponent BussCmp = new InteractiveBusinessComponent();
                            BussCmp.CalculateP2Results(this.ExamID, _objExamFixAnswerView.PersonProcessID, TopePerformance);
                            break;
                    }
                    // Unlike LoadData, which uses its hasComp argument, this takes Has_Comp from
                    // the view; the reapply flag is written after the status update.
                    objModel.UpdateExamStatus(this.ExamID, true, this.PersonProcessID, _objExamFixAnswerView.Has_Comp);
                    if (bitReapplyCleaver) objModel.UpdateExamReapplyCleaver(this.ExamID, this.PersonProcessID, true);
                }
            }
        }
    }
}
