/*
 * Runs a paged exam section whose answers are chosen from a true word and a false word. The
 * constructor subscribes SaveAnswers to the view's SaveAnswers event. A first request reads the
 * questionnaire and test for the abbreviation, time handling, autosave minutes and page size. It
 * then binds the section's questions and answers, fills the progress text and candidate name, and
 * calls UpdateExamForInteractive. SaveAnswers builds answer rows from the view's selections, saves
 * them and adds the time spent to the section. On a final save, or once no question is missing, it
 * also calculates results by test abbreviation, updates the exam status and marks the view
 * finished.
 */
namespace DORBETRA.Olympus.Presenters.Interactive
{
  using System;
  using System.Data;
  using System.Linq;
  using System.Text;
  using DORBETRA.Olympus.Model.BusinessLogic;
  using DORBETRA.Olympus.Model.Utils;
  using DORBETRA.Olympus.Views.Interactive;
  using DORBETRA.Olympus.Views.Interactive.Interfaces;
  using DORBETRA.Elrerio.Model;
  using MultiLanguage.Utils;

  public class ExamBooleanPagedPresenter : InteractiveBasePresenter
  {
    private IExamBooleanPagedView objView;
    private ModelPsychometric objModel;

    public ExamBooleanPagedPresenter(IExamBooleanPagedView view)
      : base(view)
    {
      objView = view;
      objModel = new ModelPsychometric();
      // Every save, automatic or final, enters through this event with the view's autosave flag.
      objView.SaveAnswers += new DORBETRA.Olympus.Views.Interactive.Delegates.SaveAnswersHandler(SaveAnswers);
    }

    public void InitializeView()
    {
      if (!ViewIsPostBack)
        LoadGeneralData();
    }

    private void GetEmptyQuestions()
    {
      objView.EmptyQuestions = objModel.GetIPMEmptyQuestions(objView.ExamID);
    }

    private void LoadGeneralData()
    {
      System.Data.DataTable objQuestionary, objTest;

      // Obtiene el cuestionario para el tiempo de autoguardado
      objQuestionary = objModel.GetQuestionary(QuestionaryID);

      if (objQuestionary.Rows.Count > 0)
      {
        TestID = (int)objQuestionary.Rows[0]["id_prueba"];

        // Obtiene la prueba
        objTest = objModel.GetTest(LanguageID, TestID, QuestionaryID == 10);

        if (objTest.Rows.Count > 0)
        {
          // Información que solo tiene que cargar una vez
          objView.TestAbbreviation = objTest.Rows[0]["abreviatura"].ToString();
          // The column must hold integer text; an empty value makes int.Parse throw.
          objView.TimeToWork = int.Parse(objTest.Rows[0]["manejo_tiempo"].ToString());
          objView.TestDescription = objTest.Rows[0]["descripcion"].ToString();
          // A null autosave time falls back to 10.
          objView.AutoSaveMinutes = objTest.Rows[0]["tiempo_autoguardado"] == DBNull.Value ? 10 : (int)objTest.Rows[0]["tiempo_autoguardado"];
          // This is set before GetQuestions runs, because the paging there divides by it. When no
          // test row is found, the value the view already holds is used.
          objView.QuestionForPage = 60;
        }
      }

      // Obtiene las preguntas, opciones y respuestas
      GetQuestions(true);

      // Numero de prueba x de n
      objView.TestProgress = string.Format(MultiLangUtils.GetString("Label.TestNofM"), objView.TestNumber, objView.NumberOfTest);

      // Informacion del candidato
      objView.CandidateName = objView.CurrentIdentity.UserName;

      // Actualiza al candidato para mandarlo del examen al de IPM
      objModel.UpdateExamForInteractive(ExamID);
    }

    private void GetQuestions(bool IsFirstPage)
    {
      DataTable objDTSection;
      
      // Obtiene instrucciones cortas para la página
      if (QuestionaryID == 10)
        objDTSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, true);
      else
        objDTSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, false);

      if (objDTSection.Rows.Count > 0)
        objView.ShortInstructions = objDTSection.Rows[0]["instrucciones_cortas_texto"].ToString();

      // Obtiene las preguntas de la sección
      DataTable objQuestions = objModel.GetQuestionsListBySectionIPMExam(QuestionarieSectionID, ExamID);
      string strTypeQuestion;

      if (objQuestions.Rows.Count > 0)
      {

        // The first question's position becomes InitialQuestion.
        objView.InitialQuestion = int.Parse(objQuestions.Rows[0]["posicionamiento"].ToString());
        // When columnas_por_renglon is null, the question count is divided by 6 and truncated, so
        // 45 questions give 7. This line reads the section's first row.
        objView.RowsPerColumn = objDTSection.Rows[0]["columnas_por_renglon"] == DBNull.Value ? (int)Math.Truncate(objQuestions.Rows.Count / 6d) : (int)objDTSection.Rows[0]["columnas_por_renglon"];
        strTypeQuestion = objQuestions.Rows[0]["id_tipo_pregunta"].ToString();
        // The label key is built from the first question's type, so type 3 reads
        // "Label.BinaryQuestWord.False.3" for every question on the page.
        objView.BinaryWordFalse = MultiLangUtils.GetString("Label.BinaryQuestWord.False." + strTypeQuestion);

        // Only test P7 gets a true word that depends on the type; every other test uses one shared
        // label.
        if (objView.TestAbbreviation.Equals("P7"))
          objView.BinaryWordTrue = MultiLangUtils.GetString("Label.BinaryQuestWord.True." + strTypeQuestion);
        else
          objView.BinaryWordTrue = MultiLangUtils.GetString("Label.BinaryQuestWordCertain");
      }

      // Obtiene las respuestas para cada opción
      DataTable objAnswers = objModel.GetAnswersBySectionIPM(QuestionarieSectionID, ExamID);

      if (objAnswers.Rows.Count > 0)
      {
        DataRow[] foundRows;

        // The options that share the first question's ID are counted, and that count is used as
        // MaxAnswers for the whole section.
        foundRows = objAnswers.Select("id_preguntas_prueba = " + objAnswers.Rows[0]["id_preguntas_prueba"].ToString());

        objView.MaxAnswers = foundRows.Length;
      }

      objView.NumberOfQuestions = objQuestions.Rows.Count;

      //Paginado
      var result = (double)objQuestions.Rows.Count / objView.QuestionForPage;

      // The page count is rounded up: 130 questions at 60 per page give 2.17, floored to 2 plus 1,
      // so 3 pages. 120 questions give exactly 2, and 0 questions give 0 pages.
      if (objQuestions.Rows.Count % objView.QuestionForPage != 0)
      {
        result = (double)objQuestions.Rows.Count / (double)objView.QuestionForPage;
        objView.PagesToShow = (int)Math.Floor(result) + 1;
      }
      else
        objView.PagesToShow = (int)result;

      objView.QuestionsAndAnswersBind(objQuestions, objAnswers);
    }

    /// <summary>
    /// With no questions on the view, nothing is saved and no missing count is read, so the
    /// isAutoSave value passed in alone decides whether results are calculated.
    /// </summary>
    private void SaveAnswers(bool isAutoSave)
    {
      if (objView.NumberOfQuestions > 0)
      {
        System.Data.DataTable objQuestions;
        // The questions are read again from the model with the flag false, not taken from the
        // table bound to the view.
        objQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, false);

        string[] strAnswer;
        int intAnswer = 0;
        DataTable dt;
        DataRow dr;

        int intTrueFalse = 0;

        // The returned table supplies the columns for the new answer rows, and the rows built
        // below are added to it before it is saved.
        dt = objModel.GetExamAnswer(-1);

        foreach (DataRow drQuestions in objQuestions.Rows)
        {
          dr = dt.NewRow();
          dr["id_examen_persona"] = ExamID;
          dr["id_preguntas_prueba"] = drQuestions["id_preguntas_prueba"];
          strAnswer = objView.GetValueAnswer(drQuestions["posicionamiento"].ToString());
          // A blank or non-numeric option ID parses to 0, so the question gets no answer row.
          intAnswer = ModelUtils.ParseInt(strAnswer[0], 0);

          if (intAnswer > 0)
          {
            dr["id_respuestas_prueba"] = intAnswer;
            dr["resp_alpha"] = strAnswer[1];

            try
            {
              // resp_seleccion is 1 only when the chosen letter equals the localized true letter
              // for the question's type. Any exception from the lookup or comparison stores 0.
              if (strAnswer[1] == MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + drQuestions["id_tipo_pregunta"].ToString()))
                intTrueFalse = 1;
              else
                intTrueFalse = 0;
            }
            catch
            {
              intTrueFalse = 0;
            }


            dr["resp_seleccion"] = intTrueFalse;
            dt.Rows.Add(dr);
          }
        }

        // Grabar las respuestas
        if (dt.Rows.Count > 0)
          objModel.SaveAnswers3(dt);

        // Verifica si aún hay preguntas sin contestar antes de actualizar el estatus
        int intMissingQuestions = objModel.GetMissingQuestions(ExamID, QuestionaryID);

        // Si todas las preguntas están respondidas ya no es un autoguardado
        if (intMissingQuestions == 0)
          isAutoSave = false;

        // Guarda el tiempo gastado en este examen
        int regTime = objModel.GetSectionRegisteredTime(QuestionarieSectionID, ExamID);
        // The time is added to what the section already holds, so 300 registered plus 120 spent
        // saves 420.
        regTime += objView.TimeAnsweredSpent;
        objModel.SaveExamSection(ExamID, QuestionarieSectionID, true, regTime);
      }

      // A final submit calculates results and closes the exam, also with no questions loaded.
      if (!isAutoSave)
      {
        // Calcula los resultados
        if (objView.TestAbbreviation.Equals("P7"))
          new InteractiveBusinessComponent().CalculateP7Results(ExamID, objView.PersonProcessID);
        else if (objView.TestAbbreviation.Equals("P14"))
          new InteractiveBusinessComponent().CalculateP14Results(ExamID, objView.PersonProcessID);
        else
          new InteractiveBusinessComponent().CalculateP10Results(ExamID, objView.PersonProcessID);

        // Actualiza el estatus de la seccion de la prueba
        objModel.UpdateExamStatus(ExamID, true, PersonProcessID, objView.Has_Comp);

        // This is set only after the results are calculated and the status is updated.
        objView.HasFinished = true;
      }

    }
  }
}
