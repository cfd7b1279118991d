/*
 * Presenter for the page where a Terman exam's answers are captured for a person in a process. On
 * the first request, BindTermanCapture fills in the candidate name, the vacancy, the edit count,
 * the lock state and the unlock button. It then loads the questionnaire's questions and sections
 * and the test's title and auto-save time. The constructor subscribes the save and unlock handlers
 * to view events. Saving scores the exam through InteractiveBusinessComponent and then updates its
 * status. Clean_Test is public and takes its exam id from the caller rather than from a view
 * event.
 */
namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    using MultiLanguage.Utils;
    using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
    using DORBETRA.Elrerio.Model;
    using System;
    using System.Data;
    using DORBETRA.Olympus.Model.BusinessLogic;

    public class TermanCapturePresenter : BasePresenter
    {
        private ITermanCaptureView objTermanCaptureView;
        private ModelPsychometric objModel;

        /// <summary>
        /// All reads and writes go through a ModelPsychometric made here.
        /// </summary>
        public TermanCapturePresenter(ITermanCaptureView view) : base(view)
        {
            this.objTermanCaptureView = view;
            this.objModel = new ModelPsychometric();
            this.objTermanCaptureView.SaveTermanCapture += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.TermanCaptureSaveHandler(this.SaveQuestionsAnswersTerman);
            this.objTermanCaptureView.UnlockExam += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.UnlockExamHandler(this.UnlockTMNExam);
        }

        public void InitializeView()
        {
            if (!this.objTermanCaptureView.PageIsPostBack)
            {
                this.BindTermanCapture();
            }
        }

        public void BindTermanCapture()
        {
            // Both reads are keyed on PersonProcessID, and the personal information is also
            // filtered by the current company.
            DataTable dtPersonalInformation = this.objModel.GetPersonalInformationByPersonID(this.objTermanCaptureView.PersonProcessID, this.objTermanCaptureView.CurrentCompanyConfiguration.CompanyID);
            DataTable exam = this.objModel.GetExam(this.objTermanCaptureView.ExamID, this.objTermanCaptureView.PersonProcessID);
            // Name parts are joined with single spaces, so an empty middle name leaves two spaces.
            if (dtPersonalInformation.Rows.Count > 0)
                this.objTermanCaptureView.CandidateName = string.Concat(new object[] { dtPersonalInformation.Rows[0]["primer_nombre"].ToString(), ' ', dtPersonalInformation.Rows[0]["segundo_nombre"].ToString(), ' ', dtPersonalInformation.Rows[0]["apellido_paterno"].ToString(), ' ', dtPersonalInformation.Rows[0]["apellido_materno"].ToString() });

           // VacantID is stored on the view first because the vacancy query on the next line reads
           // it back from there.
           this.objTermanCaptureView.VacantID= this.objModel.GetVacancyIdByProcess(this.objTermanCaptureView.PersonProcessID);

            // The vacancy is fetched with the current user's Id_Persona as well as the vacancy id.
            DataTable dtVacancy = this.objModel.GetVacancy(this.objTermanCaptureView.VacantID, this.objTermanCaptureView.CurrentIdentity.Id_Persona);

            if (exam.Rows.Count > 0)
            {
                // Int32.Parse throws if contador_ediciones is null or not a number, since a null
                // becomes an empty string here.
                this.objTermanCaptureView.Calculated_Times = Int32.Parse(exam.Rows[0]["contador_ediciones"].ToString());

                // The exam is made read-only when it was retaken, when the vacancy status is not
                // 1, or when the process is inactive. The vacancy and personal information are
                // checked only when found.
                bool blnLocked = exam.Rows[0]["retomado"].ToString().Equals("1") || (dtVacancy.Rows.Count > 0 && Int32.Parse(dtVacancy.Rows[0]["id_estatus"].ToString()) != 1)
                || (dtPersonalInformation.Rows.Count > 0 && !Convert.ToBoolean(dtPersonalInformation.Rows[0]["proceso_activo"]));
                // The button is hidden here, and the interactive check below never shows it while
                // the exam is locked.
                if (blnLocked)
                {
                    this.objTermanCaptureView.SetDisable();
                    this.objTermanCaptureView.ShowUnlockButton = false;
                }

                //Interactive protection
                if (!(exam.Rows[0]["interactive"] == DBNull.Value))
                {
                    // An interactive exam is always disabled for capture. The unlock button shows
                    // only when the exam is not completed and not locked. Example: interactive,
                    // not completed and locked leaves the button hidden from the lock branch
                    // above.
                    if ((Boolean)exam.Rows[0]["interactive"])
                    {
                        this.objTermanCaptureView.SetDisable();
                        if ((Boolean)exam.Rows[0]["completada"]) this.objTermanCaptureView.ShowUnlockButton = false;
                        else if (!blnLocked) this.objTermanCaptureView.ShowUnlockButton = true;
                    }
                    else this.objTermanCaptureView.ShowUnlockButton = false;
                }
                else this.objTermanCaptureView.ShowUnlockButton = false;

                // The questionnaire id read from the exam drives the question, section and test
                // lookups below.
                this.objTermanCaptureView.QuestionarieID = (int)exam.Rows[0]["id_cuestionario"];
                DataTable questionsExam = this.objModel.GetQuestionsByQuestionarieID(this.LanguageID, this.objTermanCaptureView.QuestionarieID);
                DataTable sectionsExam = this.objModel.GetSectionsListByQuestionarieID(this.LanguageID, this.objTermanCaptureView.QuestionarieID);

                this.objTermanCaptureView.QuestionsAnswersTerman(questionsExam, sectionsExam);

                DataTable questionary = this.objModel.GetQuestionary(this.objTermanCaptureView.QuestionarieID);

                if (questionary.Rows.Count > 0)
                {
                    this.objTermanCaptureView.TestID = (int)questionary.Rows[0]["id_prueba"];
                    // Passes false for the questionnaire-10 flag, and it uses the view's
                    // LanguageID while the question and section lookups above use the base
                    // LanguageID.
                    DataTable dtbTest = objModel.GetTest(this.objTermanCaptureView.LanguageID, this.objTermanCaptureView.TestID, false);

                    if (dtbTest.Rows.Count > 0)
                    {
                        // The title comes from nombre_estudio, not from descripcion.
                        this.objTermanCaptureView.TestTitle = dtbTest.Rows[0]["nombre_estudio"].ToString();
                        // A test with no auto-save time takes 10 minutes, as the interactive pages do.
                        this.objTermanCaptureView.AutoSaveMiutes = dtbTest.Rows[0]["tiempo_autoguardado"] == DBNull.Value ? 10 : (int)dtbTest.Rows[0]["tiempo_autoguardado"];
                    }
                }
            }
        }
       
        /// <summary>
        /// Nothing here writes answers; it only scores the exam and then sets its status, passing
        /// the view's Has_Comp.
        /// </summary>
        private void SaveQuestionsAnswersTerman()
        {
            InteractiveBusinessComponent BussCmp = new InteractiveBusinessComponent();
            // Results are calculated before the status update, which marks the exam as not
            // completed.
            BussCmp.CalculateP6Results(this.objTermanCaptureView.ExamID, this.objTermanCaptureView.PersonProcessID);

            this.objModel.UpdateExamStatus(this.objTermanCaptureView.ExamID, false, this.objTermanCaptureView.PersonProcessID, objTermanCaptureView.Has_Comp);
        }

        public void Clean_Test(long id_examen_persona)
        {
            // The exam id comes from the caller, not from the view's ExamID, and is paired with
            // the view's PersonProcessID.
            this.objModel.CleanTest(id_examen_persona, this.objTermanCaptureView.PersonProcessID);
        }

        private void UnlockTMNExam()
        {
            // Unlocks by the view's ExamID alone, and the unlock button and disabled state are not
            // refreshed here.
            this.objModel.UnlockExam(this.objTermanCaptureView.ExamID);
        }
    }
}
