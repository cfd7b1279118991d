/*
 * Prepares the capture page for a Raven exam. It reads the vacancy, exam and person rows, builds
 * the candidate name and sets the edit count. It then decides whether capture is disabled and
 * whether the unlock button shows. Next it loads the questions, the sections, the test title, the
 * autosave minutes and the time already recorded for the first section, and hands them to the
 * view. The view's UnlockExam event runs UnlockGordonExam, which passes the exam ID to the model.
 * Clean_Test passes the exam and process IDs to the model's CleanTest.
 */
namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
  using System;
  using System.Data;
  using DORBETRA.Olympus.Model.BusinessLogic;
  using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
  using DORBETRA.Elrerio.Model;

  public class RavenCapturePresenter : BasePresenter
  {
    IRavenCaptureView objRavenCaptureView;

    public RavenCapturePresenter(IRavenCaptureView view)
      : base(view)
    {
      objRavenCaptureView = view;
      // Raising UnlockExam on the view runs UnlockGordonExam.
      objRavenCaptureView.UnlockExam += new Views.ProcessTracking.Delegates.UnlockExamHandler(UnlockGordonExam);
    }

    #region "Metodos"

    public void InitializeView()
    {
      if (!objRavenCaptureView.PageIsPostBack)
      {
        BindRavenCapture();
      }
    }

    public void BindRavenCapture()
    {

      ModelPsychometric model = new ModelPsychometric();

      // VacantID is set first, because the vacancy read on the next line uses it.
      objRavenCaptureView.VacantID = model.GetVacancyIdByProcess(objRavenCaptureView.PersonProcessID);

      System.Data.DataTable objVacancy = model.GetVacancy(objRavenCaptureView.VacantID, objRavenCaptureView.CurrentIdentity.Id_Persona);
      System.Data.DataTable objExam = model.GetExam(objRavenCaptureView.ExamID, objRavenCaptureView.PersonProcessID);

      System.Data.DataTable objPerInfoByPersonID = model.GetPersonalInformationByPersonID(objRavenCaptureView.PersonProcessID, objRavenCaptureView.CurrentCompanyConfiguration.CompanyID);

      // The four name parts are joined in order with single spaces, and the name is set only when
      // a person row exists.
      if (objPerInfoByPersonID.Rows.Count > 0)
        objRavenCaptureView.CandidateName = objPerInfoByPersonID.Rows[0]["primer_nombre"].ToString() + ' ' + objPerInfoByPersonID.Rows[0]["segundo_nombre"].ToString() + ' ' + objPerInfoByPersonID.Rows[0]["apellido_paterno"].ToString() + ' ' + objPerInfoByPersonID.Rows[0]["apellido_materno"].ToString();

      if (objExam.Rows.Count > 0)
      {
        // contador_ediciones must hold integer text, or int.Parse throws.
        objRavenCaptureView.Calculated_Times = int.Parse(objExam.Rows[0]["contador_ediciones"].ToString());

        // Capture is disabled when the exam was retaken, the vacancy status is 0, or the
        // candidate's process is inactive. The vacancy and person rows are checked only when
        // found.
        bool blnLocked = objExam.Rows[0]["retomado"].ToString().Equals("1") || (objVacancy.Rows.Count > 0 && (int)objVacancy.Rows[0]["id_estatus"] == 0)
          || (objPerInfoByPersonID.Rows.Count > 0 && !Convert.ToBoolean(objPerInfoByPersonID.Rows[0]["proceso_activo"].ToString()));
        if (blnLocked)
        {
          objRavenCaptureView.SetDisable();
          objRavenCaptureView.ShowUnlockButton = false;
        }

        // A null or false interactive value hides the unlock button. A true value disables
        // capture; the button is hidden when the exam is completed and shown when it is not
        // completed and not locked. An exam that is not completed but locked keeps the false set
        // above.
        if (DBNull.Value != objExam.Rows[0]["interactive"])
        {
          if ((bool)objExam.Rows[0]["interactive"])
          {
            objRavenCaptureView.SetDisable();
            // The cast needs a non-null completada value.
            if ((bool)objExam.Rows[0]["completada"])
              objRavenCaptureView.ShowUnlockButton = false;
            else if (!blnLocked)
              objRavenCaptureView.ShowUnlockButton = true;
          }
          else
            objRavenCaptureView.ShowUnlockButton = false;
        }
        else
          objRavenCaptureView.ShowUnlockButton = false;

        objRavenCaptureView.QuestionarieID = (int)objExam.Rows[0]["id_cuestionario"];

        DataTable objQuestions = model.GetQuestionsByQuestionarieID(LanguageID, objRavenCaptureView.QuestionarieID);
        DataTable objDTSectionsList = model.GetSectionsListByQuestionarieID(LanguageID, objRavenCaptureView.QuestionarieID);

        // Obtiene la información del cuestionario para el passmark y maximo raw score
        System.Data.DataTable objQuestionary = model.GetQuestionary(objRavenCaptureView.QuestionarieID);

        // Titulo de la prueba Raven Capture
        System.Data.DataTable objTest;

        // Obtiene la información de la prueba para saber el título
        if (objQuestionary.Rows.Count > 0)
        {
          objRavenCaptureView.TestID = (int)objQuestionary.Rows[0]["id_prueba"];

          // Obtiene la información de la prueba para saber el título
          objTest = model.GetTest(objRavenCaptureView.LanguageID, objRavenCaptureView.TestID, false);

          if (objTest.Rows.Count > 0)
          {
            objRavenCaptureView.TestTitle = objTest.Rows[0]["nombre_estudio"].ToString();
            // The cast needs a non-null int in tiempo_autoguardado.
            objRavenCaptureView.AutoSaveMiutes = (int)objTest.Rows[0]["tiempo_autoguardado"];
          }
        }

        //Values used to pre populate the static inputs
        int TimeLapsed = model.GetSectionAnswered((int)objDTSectionsList.Rows[0]["id_seccion_cuestionario"], objRavenCaptureView.ExamID);
        string strTimeLapsed = "";
        // The value is treated as seconds and shown as hours and minutes without padding, so 3725
        // gives "1:2". A value of 0 leaves the string empty.
        if (TimeLapsed != 0)
        {
          int seconds = TimeLapsed;
          var date = new TimeSpan(0, 0, 0, seconds);
          strTimeLapsed = date.Hours + ":" + date.Minutes;
        }

        objRavenCaptureView.QuestionsAnswersRaven(objQuestions, objDTSectionsList, strTimeLapsed);
      }
    }

    private void SaveQuestionsAnswersRaven()
    {
      InteractiveBusinessComponent interactive = new InteractiveBusinessComponent();
    }

    /// <summary>
    /// Limpia las respuestas del examen
    /// </summary>
    public void Clean_Test()
    {
      ModelPsychometric model = new ModelPsychometric();
      model.CleanTest(objRavenCaptureView.ExamID, objRavenCaptureView.PersonProcessID);
    }

    /// <summary>
    /// Cuando el administrador quiere modificar desoficina desbloquea el examen
    /// </summary>
    private void UnlockGordonExam()
    {
      ModelPsychometric model = new ModelPsychometric();

      // Only the exam ID is passed; the view's other values are not used.
      model.UnlockExam(objRavenCaptureView.ExamID);
    }

    #endregion
  }
}
