/*
 * Loads the instructions page for a picture exam, with demo questions the candidate can try. The
 * exam row gives the questionnaire, and the model gives that questionnaire's section. The demo
 * questions and the section are then read, and the view is asked to redirect when the section says
 * instructions are not shown. Demo images, the expected answer, instructions, time text and the
 * demo binding go to the view. The test description becomes the section name. The view calls
 * GetAnswers for each demo question to get its options and answer limits.
 */
namespace DORBETRA.Olympus.Presenters.Interactive
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Text;
  using DORBETRA.Olympus.Model.BusinessLogic;
  using DORBETRA.Olympus.Model.Utils;
  using DORBETRA.Olympus.Views.Interactive.Interfaces;
  using DORBETRA.Elrerio.Model;
  using MultiLanguage.Utils;

  public class InstrucctionsForPicturesExamPresenter : InteractiveBasePresenter
  {
    private IInstructionsForPicturesExamView objView;
    private ModelPsychometric objModel;

    public InstrucctionsForPicturesExamPresenter(IInstructionsForPicturesExamView view)
      : base(view)
    {
      objView = view;
      objModel = new ModelPsychometric();
    }

    public void Initialize()
    {
      if (!ViewIsPostBack)
        LoadData();
    }

    private void LoadData()
    {
      // Obtiene el pedido de examen
      DataTable objExams = objModel.GetExam(ExamID, PersonProcessID);

      if (objExams.Rows.Count > 0)
      {
        QuestionaryID = (int)objExams.Rows[0]["id_cuestionario"];
        // The section ID comes from the model for this questionnaire, not from the value the
        // presenter held before.
        QuestionarieSectionID = objModel.GetSectionQuestionnaireID(QuestionaryID);

        DataTable objQuestionnarieSection;
        DataTable objTest, objQuestionary, dtDemo;

        if (QuestionaryID == 10)
          dtDemo = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, true);
        else
          dtDemo = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, false);


        // The section is always read with the flag set to false, even for questionnaire 10. Row 0
        // is then read only when the section has rows.
        objQuestionnarieSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, false);

        // Redirecciona al examen si no se tienen que desplegar instrucciones
        if (objQuestionnarieSection.Rows.Count > 0 && objQuestionnarieSection.Rows[0]["desplegar_instrucciones"] != DBNull.Value)
          if (!(bool)objQuestionnarieSection.Rows[0]["desplegar_instrucciones"])
            objView.RedirectToExam();

        if (dtDemo.Rows.Count > 0)
        {
          var pictures = new List<byte[]>();

          // Each imagen value must be a non-null byte array, and the pictures keep the table's row
          // order.
          foreach (DataRow dr in dtDemo.Rows)
            pictures.Add((byte[])dr["imagen"]);

          // Only the first demo row's resp_seleccion is handed to the view.
          objView.RightAnswersValue = dtDemo.Rows[0]["resp_seleccion"].ToString();
          objView.Pictures = pictures;
          objView.NumberOfQuestions = dtDemo.Rows.Count;

          if (objQuestionnarieSection.Rows.Count > 0)
          {
            objView.TestInstructions = objQuestionnarieSection.Rows[0]["instrucciones_largas_texto"].ToString();
            decimal decTimeMinutes = objQuestionnarieSection.Rows[0]["tiempo_minutos"] == DBNull.Value ? -1 : (decimal)objQuestionnarieSection.Rows[0]["tiempo_minutos"];

            // A null time becomes -1 and leaves TimeToWork unset. 1.25 shows 1.2, because
            // decimal.Round sends halves to even. 0.5 shows 30, which is sixty times the value
            // rounded to a whole number.
            if (decTimeMinutes >= 1)
              objView.TimeToWork = string.Format(MultiLangUtils.GetString("Label.SectionTime"), decimal.Round((decimal)objQuestionnarieSection.Rows[0]["tiempo_minutos"], 1));
            else if (decTimeMinutes >= 0)
              objView.TimeToWork = string.Format(MultiLangUtils.GetString("Label.SectionTime"), decimal.Round(60 * (decimal)objQuestionnarieSection.Rows[0]["tiempo_minutos"]));

            // The demo questions are bound only when both demo rows and a section row exist.
            objView.QuestionsBind(dtDemo);
          }
        }

        // Obtiene el cuestionario
        objQuestionary = objModel.GetQuestionary(QuestionaryID);

        // The questionnaire and test are read even when there are no demo rows.
        if (objQuestionary.Rows.Count > 0)
        {
          TestID = (int)objQuestionary.Rows[0]["id_prueba"];
          objTest = objModel.GetTest(LanguageID, TestID, QuestionaryID == 10);

          if (objTest.Rows.Count > 0)
            objView.SectionName = objTest.Rows[0]["descripcion"].ToString();
        }
      }

      // Número del examen
      objView.TestNofX = string.Format(MultiLangUtils.GetString("Label.TestNofM"), objView.TestNumber, objView.NumberOfTest);

      // Nombre del candidato
      objView.CandidateName = objView.CurrentIdentity.UserName;
    }

    /// <summary>
    /// With options found, MaxAnswers and ValidTopAnswerNumber both take the option count, so 4
    /// options set 4 and "4". With none, the view is left as it was and the empty table is
    /// returned.
    /// </summary>
    public DataTable GetAnswers(int questionID)
    {
      System.Data.DataTable objAnswers;
      objAnswers = objModel.GetQuestionAnswers(LanguageID, questionID, QuestionaryID == 10);

      // Maximo numero de respuestas
      if (objAnswers.Rows.Count > 0)
      {
        objView.MaxAnswers = objAnswers.Rows.Count;
        objView.ValidTopAnswerNumber = objAnswers.Rows.Count.ToString();
      }

      return objAnswers;
    }
  }
}
