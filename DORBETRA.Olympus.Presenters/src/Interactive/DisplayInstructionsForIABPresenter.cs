/*
 * Loads the instructions page shown before an exam section and picks the page that follows it. On
 * a first request LoadData reads the exam order and takes the questionnaire ID from it. It then
 * reads the section and, if the section says instructions are not shown, asks the view to redirect
 * to the exam. Otherwise it fills in the instructions, title, time text and test name. The test
 * number and candidate name are filled in whether or not the exam row exists. ContinueExam reads
 * the sections for the current questionnaire and exam, and stores the first one's ID and route.
 */
namespace DORBETRA.Olympus.Presenters.Interactive
{
  using System;
  using System.Text;
  using DORBETRA.Olympus.Views.Interactive.Interfaces;
  using DORBETRA.Elrerio.Model;
  using MultiLanguage.Utils;

  public class DisplayInstructionsForIABPresenter : InteractiveBasePresenter
  {
    private IDisplayInstructionsForIABView _objDisplayInstructionsView;
    private ModelPsychometric objModel;

    public DisplayInstructionsForIABPresenter(IDisplayInstructionsForIABView view)
      : base(view)
    {
      _objDisplayInstructionsView = view;
      InteractiveAutoOpenTask = true;
      objModel = new ModelPsychometric();
    }

    public void InitializeView()
    {
      // On a postback nothing is read from the model here.
      if (!ViewIsPostBack)
        LoadData();
    }

    private void LoadData()
    {
      // Obtiene el pedido de examen
      System.Data.DataTable objExams = objModel.GetExam(ExamID, PersonProcessID);

      // With no exam row, every section and test read is skipped, and only the test number and
      // candidate name below are set.
      if (objExams.Rows.Count > 0)
      {
        // The cast needs a non-null int in id_cuestionario, and the value decides the flag used in
        // later reads.
        QuestionaryID = (int)objExams.Rows[0]["id_cuestionario"];

        System.Data.DataTable objDTSection;
        // Questionnaire 10 passes true as the last argument to the section and test reads, and
        // every other questionnaire passes false.
        if (QuestionaryID == 10)
          objDTSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, true);
        else
          objDTSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, false);

        // Redirecciona a El examen si no se tienen que desplegar instrucciones
        if (objDTSection.Rows.Count > 0 && objDTSection.Rows[0]["desplegar_instrucciones"] != DBNull.Value)
          if (!(bool)objDTSection.Rows[0]["desplegar_instrucciones"])
            _objDisplayInstructionsView.RedirectToExam();

        // An empty section table skips the view updates below.
        if (objDTSection.Rows.Count > 0)
        {
          // Actualiza las variables de la vista
          _objDisplayInstructionsView.TestInstructions = objDTSection.Rows[0]["instrucciones_largas_texto"].ToString();
          _objDisplayInstructionsView.SectionTitle = objDTSection.Rows[0]["seccion_descripcion"].ToString();
          // A null time becomes -1, and no time to work is shown for it.
          _objDisplayInstructionsView.SectionTimeMinutes = objDTSection.Rows[0]["tiempo_minutos"] == DBNull.Value ? -1 : (decimal)objDTSection.Rows[0]["tiempo_minutos"];

          // Times of a minute or more use the minutes label: 2.25 rounds to 2.2, because
          // decimal.Round sends halves to even. Smaller non-null times use the seconds label at
          // sixty times the value, so 0.75 shows 45. A null time is -1 here and fails both tests,
          // which leaves TimeToWork unset.
          if (_objDisplayInstructionsView.SectionTimeMinutes >= 1)
            _objDisplayInstructionsView.TimeToWork = string.Format(MultiLangUtils.GetString("Label.SectionTime"),
              decimal.Round((decimal)objDTSection.Rows[0]["tiempo_minutos"], 1));
          else if (objDTSection.Rows[0]["tiempo_minutos"] != DBNull.Value)
            _objDisplayInstructionsView.TimeToWork = string.Format(MultiLangUtils.GetString("Label.SectionTimeSec"),
              decimal.Round(60 * (decimal)objDTSection.Rows[0]["tiempo_minutos"]));

          // Título para la página (barra de título del navegador).
          System.Data.DataTable objQuestionary = objModel.GetQuestionary(QuestionaryID);

          if (objQuestionary.Rows.Count > 0)
          {
            // TestID is taken from the questionnaire row so that the test description can become
            // SectionName.
            TestID = (int)objQuestionary.Rows[0]["id_prueba"];

            System.Data.DataTable objTest = objModel.GetTest(LanguageID, TestID, QuestionaryID == 10);

            if (objTest.Rows.Count > 0)
            {
              _objDisplayInstructionsView.SectionName = objTest.Rows[0]["descripcion"].ToString();
            }
          }
        }
      }

      // Número del examen
      _objDisplayInstructionsView.TestNofX = string.Format(MultiLangUtils.GetString("Label.TestNofM"), _objDisplayInstructionsView.TestNumber, _objDisplayInstructionsView.NumberOfTest);

      // Nombre del candidato
      _objDisplayInstructionsView.CandidateName = _objDisplayInstructionsView.CurrentIdentity.UserName;
    }

    /// <summary>
    /// Called after the instructions are shown. It relies on QuestionaryID and ExamID being set on
    /// the presenter. With no section rows, neither the section ID nor NextSectionPage changes.
    /// </summary>
    public void ContinueExam()
    {
      System.Data.DataTable objSections = objModel.GetSectionsTest(QuestionaryID, ExamID);

      if (objSections.Rows.Count > 0)
      {
        // Only the first row returned is used, so the model's row order decides which section
        // comes next.
        QuestionarieSectionID = (int)objSections.Rows[0]["id_seccion_cuestionario"];

        // URL del examen
        _objDisplayInstructionsView.NextSectionPage = objSections.Rows[0]["ruta"].ToString();
      }
    }
  }
}
