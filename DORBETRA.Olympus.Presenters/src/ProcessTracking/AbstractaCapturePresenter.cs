/*
 * Drives the Abstracta answer-capture screen for one candidate's exam. On the first request it
 * loads the candidate's name, the exam's lock and unlock state, and all questions joined with
 * their answers and sections. It also sets the test title and the autosave interval. The
 * constructor subscribes to the view's save and unlock events. Saving calculates P3 results before
 * it updates the exam status. Unlocking clears the captured test and then unlocks the exam.
 * Editing is disabled by the retake flag, the vacancy status, an inactive process or an
 * interactive exam.
 */
using System;
using System.Linq;
using System.Data;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class AbstractaCapturePresenter : BasePresenter
    {
        #region MEMBER VARIABLES
        private IAbstractaCaptureView objAbstractaCaptureView;
        private ModelPsychometric objModel;
        #endregion

        #region METHODS
        public AbstractaCapturePresenter(IAbstractaCaptureView view)
            : base(view)
        {
            objAbstractaCaptureView = view;

            // Both handlers are attached once per presenter instance. The view raises them later,
            // for example on a postback.
            objAbstractaCaptureView.SaveAbstractaCapture += new Olympus.Views.ProcessTracking.Delegates.AbstractaCaptureSaveHandler(SaveQuestionsAnswersAbstracta);
            objAbstractaCaptureView.UnlockExam += new Olympus.Views.ProcessTracking.Delegates.UnlockExamHandler(UnlockIAExam);

            //BLL Instance
            objModel = new ModelPsychometric();
        }
        public void InitializeView()
        {
            if (!objAbstractaCaptureView.PageIsPostBack)
            {
                BindAbstractaCapture();
            }
        }
        public void BindAbstractaCapture()
        {
            DataTable personalInfo = objModel.GetPersonalInformationByPersonID(objAbstractaCaptureView.PersonProcessID, objAbstractaCaptureView.CurrentCompanyConfiguration.CompanyID);
            DataRow[] objRow;
            // Every field set inside the examInfo block below depends on this exam having at least
            // one row. With no row, only the name and VacantID are set.
            DataTable examInfo = objModel.GetExam(objAbstractaCaptureView.ExamID, objAbstractaCaptureView.PersonProcessID);

            if (personalInfo.Rows.Count > 0)
            {
                // The parts are joined with char spaces, so an empty middle name leaves two
                // adjacent spaces.
                objAbstractaCaptureView.CandidateName = personalInfo.Rows[0]["primer_nombre"].ToString() + ' ' +
                                                  personalInfo.Rows[0]["segundo_nombre"].ToString() + ' ' +
                                                  personalInfo.Rows[0]["apellido_paterno"].ToString() + ' ' +
                                                  personalInfo.Rows[0]["apellido_materno"].ToString();
            }

            // VacantID is written to the view first because GetVacancy on the next line reads it
            // back from there.
            objAbstractaCaptureView.VacantID = objModel.GetVacancyIdByProcess(objAbstractaCaptureView.PersonProcessID);
            DataTable dt = objModel.GetVacancy(objAbstractaCaptureView.VacantID, objAbstractaCaptureView.CurrentIdentity.Id_Persona);

            if (examInfo.Rows.Count > 0)
            {

                objAbstractaCaptureView.Calculated_Times = int.Parse(examInfo.Rows[0]["contador_ediciones"].ToString());

                // The exam is made read only when it was retaken ("1"), when the vacancy status is
                // anything but 1, or when the candidate's process is inactive. The vacancy and
                // person rows are checked only when found.
                bool blnLocked = examInfo.Rows[0]["retomado"].ToString().Equals("1") || (dt.Rows.Count > 0 && int.Parse(dt.Rows[0]["id_estatus"].ToString()) != 1) || (personalInfo.Rows.Count > 0 && !Convert.ToBoolean(personalInfo.Rows[0]["proceso_activo"]));
                // Once locked, the unlock button is hidden. The branches below can set it to true
                // only when blnLocked is false, so a locked exam always ends with the button
                // hidden.
                if (blnLocked)
                {
                    objAbstractaCaptureView.SetDisable();
                    objAbstractaCaptureView.ShowUnlockButton = false;
                }
                // A null interactive flag and a false flag both hide the unlock button. A true
                // flag always disables editing. It then shows the button only if the exam is not
                // completed and not locked. For example, interactive, not completed and not locked
                // gives a disabled form with the button visible.
                if (DBNull.Value != examInfo.Rows[0]["interactive"])
                {
                    if ((bool)examInfo.Rows[0]["interactive"])
                    {
                        objAbstractaCaptureView.SetDisable();
                        if ((bool)examInfo.Rows[0]["completada"])
                            objAbstractaCaptureView.ShowUnlockButton = false;
                        else if (!blnLocked)
                            objAbstractaCaptureView.ShowUnlockButton = true;
                    }
                    else
                        objAbstractaCaptureView.ShowUnlockButton = false;
                }
                else
                    objAbstractaCaptureView.ShowUnlockButton = false;

                objAbstractaCaptureView.QuestionarieID = (int)examInfo.Rows[0]["id_cuestionario"];

                // All questions of the questionnaire are fetched once here. The loop below uses
                // this table only as a lookup by question id.
                DataTable dtQuestions = objModel.GetCaptureQuestionsByQuestionarieID(LanguageID, objAbstractaCaptureView.QuestionarieID, 0, true);

                // Columns added by name alone default to string type, so every copied value is
                // stored as text in this combined table.
                DataTable dtAllQuestions = new DataTable();
                dtAllQuestions.Columns.Add("id_preguntas_prueba");
                dtAllQuestions.Columns.Add("id_cuestionario");
                dtAllQuestions.Columns.Add("id_texto");
                dtAllQuestions.Columns.Add("id_tipo_pregunta");
                dtAllQuestions.Columns.Add("posicionamiento");
                dtAllQuestions.Columns.Add("isDemo");
                dtAllQuestions.Columns.Add("id_texto_url_imagen");
                dtAllQuestions.Columns.Add("id_seccion_cuestionario");
                dtAllQuestions.Columns.Add("pregunta_descripcion");
                dtAllQuestions.Columns.Add("url_imagen");
                dtAllQuestions.Columns.Add("id_idioma");
                dtAllQuestions.Columns.Add("IsBinary");
                dtAllQuestions.Columns.Add("respuestas_requeridas");
                dtAllQuestions.Columns.Add("imagen");
                dtAllQuestions.Columns.Add("seccion_pos");
                dtAllQuestions.Columns.Add("respuesta_pos");
                dtAllQuestions.Columns.Add("respuesta_descripcion");
                dtAllQuestions.Columns.Add("id_respuestas_prueba");
                // Answers are fetched once for each value of i from 1 to 10, giving ten queries.
                // Rows are appended in that order.
                for (int i = 1; i <= 10; i++)
                {
                    DataTable dtAnswers = objModel.GetCaptureAnswersByQuestionarieID(LanguageID, objAbstractaCaptureView.QuestionarieID, i, true);
                    for (int j = 0; j < dtAnswers.Rows.Count; j++)
                    {
                        int intQuestionID = int.Parse(dtAnswers.Rows[j]["id_preguntas_prueba"].ToString());
                        // The question is looked up by id in the prefetched table. objRow[0] needs
                        // a match, so an answer whose question id is missing there throws
                        // IndexOutOfRangeException.
                        objRow = dtQuestions.Select("id_preguntas_prueba=" + intQuestionID.ToString());

                        // Each answer becomes one row that repeats its question's columns. A
                        // question with 4 answers therefore appears in 4 consecutive rows.
                        dtAllQuestions.Rows.Add(objRow[0]["id_preguntas_prueba"], objRow[0]["id_cuestionario"], objRow[0]["id_texto"]
                                                , objRow[0]["id_tipo_pregunta"], objRow[0]["posicionamiento"], objRow[0]["isDemo"]
                                                , objRow[0]["id_texto_url_imagen"], objRow[0]["id_seccion_cuestionario"], objRow[0]["pregunta_descripcion"]
                                                , objRow[0]["url_imagen"], objRow[0]["id_idioma"], objRow[0]["IsBinary"], objRow[0]["respuestas_requeridas"]
                                                , objRow[0]["imagen"], objRow[0]["seccion_pos"],
                                                dtAnswers.Rows[j]["respuesta_pos"], dtAnswers.Rows[j]["respuesta_descripcion"], dtAnswers.Rows[j]["id_respuestas_prueba"]);
                    }
                }

                // Sections are filtered by both the questionnaire and the view's ProtocolID. They
                // are handed to the view together with the flattened table.
                DataTable sectionList = objModel.GetSectionsAbstractaListByQuestionarieID(LanguageID, objAbstractaCaptureView.QuestionarieID, objAbstractaCaptureView.ProtocolID);
                objAbstractaCaptureView.QuestionsAnswersAbstracta(dtAllQuestions, sectionList);

                DataTable dtQuestionary = objModel.GetQuestionary(objAbstractaCaptureView.QuestionarieID);

                if (dtQuestionary.Rows.Count > 0)
                {
                    objAbstractaCaptureView.TestID = (int)dtQuestionary.Rows[0]["id_prueba"];

                    // This screen passes true as the third GetTest argument.
                    DataTable dtTest = objModel.GetTest(objAbstractaCaptureView.LanguageID, objAbstractaCaptureView.TestID, true);

                    if (dtTest.Rows.Count > 0)
                    {
                        objAbstractaCaptureView.TestTitle = dtTest.Rows[0]["nombre_estudio"].ToString();
                        // The cast requires tiempo_autoguardado to be a non-null integer.
                        objAbstractaCaptureView.AutoSaveMiutes = (int)dtTest.Rows[0]["tiempo_autoguardado"];                        
                    }
                }

            }
        }

        /// <summary>
        /// The P3 results are calculated before UpdateExamStatus is called with false. Both calls
        /// use the ExamID and PersonProcessID currently held by the view.
        /// </summary>
        private void SaveQuestionsAnswersAbstracta()
        {
            Olympus.Model.BusinessLogic.InteractiveBusinessComponent bllIC = new Olympus.Model.BusinessLogic.InteractiveBusinessComponent();

            bllIC.CalculateP3Results(objAbstractaCaptureView.ExamID, objAbstractaCaptureView.PersonProcessID);

            objModel.UpdateExamStatus(objAbstractaCaptureView.ExamID, false, objAbstractaCaptureView.PersonProcessID, objAbstractaCaptureView.ShowCompetences);

        }
        /// <summary>
        /// Clears the captured test without unlocking it. The unlock handler below does the same
        /// clearing and then unlocks.
        /// </summary>
        public void Clean_Test()
        {
            objModel.CleanTest(objAbstractaCaptureView.ExamID, objAbstractaCaptureView.PersonProcessID);
        }
        /// <summary>
        /// The captured data is cleared before the exam is unlocked.
        /// </summary>
        private void UnlockIAExam()
        {
            objModel.CleanTest(objAbstractaCaptureView.ExamID, objAbstractaCaptureView.PersonProcessID);
            objModel.UnlockExam(objAbstractaCaptureView.ExamID);            
        }

        #endregion
    }
}
