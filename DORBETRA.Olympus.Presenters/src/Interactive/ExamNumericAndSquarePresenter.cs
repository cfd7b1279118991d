/*
 * Runs an exam section whose answers are typed numbers or a grid of square values. A first request
 * reads the exam order, then the section's short instructions and time, its questions and answer
 * options. It binds these with the column layout, sets the page title, and records the section as
 * opened with -1 as the time. SaveAnswers turns each question's entries into answer rows, each
 * with a number evaluated from the text. It saves them with the time spent and updates the exam
 * status, and InteractiveAutoOpenTask takes the opposite of what that update returns. When every
 * test of the process is complete, it calculates competence results with the company ID from the
 * configuration.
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

  public class ExamNumericAndSquarePresenter : InteractiveBasePresenter
  {
    private IExamNumericAndSquareView _objExamNumericAndSquareView;
    private ModelPsychometric objModel;

    public ExamNumericAndSquarePresenter(IExamNumericAndSquareView view)
      : base(view)
    {
      _objExamNumericAndSquareView = view;
      InteractiveAutoOpenTask = true;
      objModel = new ModelPsychometric();
    }

    public void InitializeView()
    {
      if (!ViewIsPostBack)
        LoadData();
    }

    private void LoadData()
    {
      // Obtiene el pedido de examen
      System.Data.DataTable objExam = objModel.GetExam(ExamID, PersonProcessID);

      // With no exam row, the section is skipped, and only the test number and candidate name are
      // set.
      if (objExam.Rows.Count > 0)
      {
        System.Data.DataTable objDTSection;

        // QuestionaryID is not read from the exam row here; the value the presenter already holds
        // picks the flag.
        if (QuestionaryID == 10)
          objDTSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, true);
        else
          objDTSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, false);

        if (objDTSection.Rows.Count > 0)
        {
          _objExamNumericAndSquareView.TestShortInstructions = objDTSection.Rows[0]["instrucciones_cortas_texto"].ToString();
          // A null time defaults to 10, and the statements below use that value.
          decimal decSectionTime = SectionMinutesOrTen(objDTSection.Rows[0]);
          _objExamNumericAndSquareView.SectionTimeMinutes = decSectionTime;
          _objExamNumericAndSquareView.TimeToWork = SectionTimeText(decSectionTime, "Label.SectionTime");

          System.Data.DataTable objQuestions;

          if (QuestionaryID == 10)
            objQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, true);
          else
            objQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, false);

          // A null columnas_por_renglon gives the question count divided by 6, truncated: 45
          // questions give 7.
          _objExamNumericAndSquareView.RowsPerColumn = objDTSection.Rows[0]["columnas_por_renglon"] == DBNull.Value ? (int)Math.Truncate(objQuestions.Rows.Count / 6d) : (int)objDTSection.Rows[0]["columnas_por_renglon"];

          System.Data.DataTable objAnswers;

          // Questionnaire 10 passes true and true, and every other questionnaire passes null and
          // false.
          if (QuestionaryID == 10)
            objAnswers = objModel.GetQuestionsAnswersTypeBySectionID(LanguageID, QuestionarieSectionID, true, true);
          else
            objAnswers = objModel.GetQuestionsAnswersTypeBySectionID(LanguageID, QuestionarieSectionID, null, false);

          if (objAnswers.Rows.Count > 0)
          {
            DataRow[] foundRows;

            // The options that share the first question's ID set MaxAnswers for every question.
            foundRows = objAnswers.Select("id_preguntas_prueba = " + objAnswers.Rows[0]["id_preguntas_prueba"].ToString());

            _objExamNumericAndSquareView.MaxAnswers = foundRows.Length;
          }

          _objExamNumericAndSquareView.NumberOfQuestions = objQuestions.Rows.Count;
          _objExamNumericAndSquareView.QuestionsAnswersBind(objQuestions, objAnswers);

          // Título de la página
          System.Data.DataTable objTest = objModel.GetTest(LanguageID, TestID, true);

          if (objTest.Rows.Count > 0)
            _objExamNumericAndSquareView.PageTitle = objTest.Rows[0]["descripcion"].ToString();

          // -1 is recorded as the time when the section is opened; SaveAnswers later records the
          // time actually spent.
          objModel.SaveExamSection(ExamID, QuestionarieSectionID, true, -1);
        }
      }
      _objExamNumericAndSquareView.TestNofX = string.Format(MultiLangUtils.GetString("Label.TestNofM"), _objExamNumericAndSquareView.TestNumber, _objExamNumericAndSquareView.NumberOfTest);
      _objExamNumericAndSquareView.CandidateName = _objExamNumericAndSquareView.CurrentIdentity.UserName;
    }

    public void SaveAnswers()
    {
      // The company ID is read first and is used only for the competence calculation at the end.
      int CompanyIDCalculate = _objExamNumericAndSquareView.CurrentCompanyConfiguration.CompanyIdCalculate;
      System.Data.DataTable objQuestions;

      if (QuestionaryID == 10)
        objQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, true);
      else
        objQuestions = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, false);

      string[] strAnswer;
      int intAnswer;
      DataTable dt;
      DataRow dr;
      decimal decimalValue = 0;

      dt = objModel.GetExamAnswer(-1);

      int intAnswerIndex;
      int intAnswerNumber;
      int intSelection = 1;
      string[][] squareValues;

      foreach (DataRow drQuestions in objQuestions.Rows)
      {
        // A missing or non-numeric respuestas_requeridas parses to 0, so the inner loop never runs
        // and the question adds no rows.
        intAnswerNumber = ModelUtils.ParseInt(drQuestions["respuestas_requeridas"].ToString(), 0);

          // Questions needing more than five answers take their values from the view's square
          // grid. Each entry holds the typed text at index 0 and the answer ID at index 2, and an
          // entry with either one empty is skipped.
          if(intAnswerNumber > 5)
          {
            squareValues = _objExamNumericAndSquareView.GetSquareValues();

            dr = dt.NewRow();

            for (int i = 0; i < squareValues.Length - 1; i++)
            {
              if (squareValues[i][0] != "" && squareValues[i][2] != "")
              {
                dr = dt.NewRow();
                dr["id_examen_persona"] = ExamID;
                dr["id_respuestas_prueba"] = squareValues[i][2].ToString();
                dr["id_preguntas_prueba"] = drQuestions["id_preguntas_prueba"];
                dr["resp_alpha"] = squareValues[i][0].ToString();
                dr["resp_seleccion"] = intSelection;

                try
                {
                  // The entry is trimmed and its inner spaces become '+', so " 3 4 " reaches
                  // ModelUtils.Evaluate as "3+4". Any exception from evaluating or converting
                  // stores 0.
                  decimalValue = Convert.ToDecimal(ModelUtils.Evaluate(squareValues[i][0].Trim().Replace(" ", "+")));
                }
                catch
                {
                  decimalValue = 0;
                }

                dr["resp_numero"] = decimalValue;
                dr["resp_mas"] = 1;
                dt.Rows.Add(dr);
              }

              intSelection++;
            }


          }
          else
          {
            dr = dt.NewRow();

            // One view call is made per required answer, with a 1-based index as text, so 3
            // required answers ask for "1", "2" and "3". That index is also stored as
            // resp_seleccion, and only a positive parsed option ID adds a row.
            for (intAnswerIndex = 0; intAnswerIndex < intAnswerNumber; intAnswerIndex++)
            {
              dr = dt.NewRow();
              dr["id_examen_persona"] = ExamID;
              dr["id_preguntas_prueba"] = drQuestions["id_preguntas_prueba"];
              strAnswer = _objExamNumericAndSquareView.GetValueAnswer(drQuestions["posicionamiento"].ToString(), (intAnswerIndex + 1).ToString(), intAnswerNumber);
              intAnswer = ModelUtils.ParseInt(strAnswer[0], 0);

              if (intAnswer > 0)
              {
                dr["id_respuestas_prueba"] = intAnswer;
                dr["resp_alpha"] = strAnswer[1];
                dr["resp_seleccion"] = intAnswerIndex + 1;

                try
                {
                  decimalValue = Convert.ToDecimal(ModelUtils.Evaluate(strAnswer[1].Trim().Replace(" ", "+")));
                }
                catch
                {
                  decimalValue = 0;
                }

                dr["resp_numero"] = decimalValue;
                dr["resp_mas"] = 1;
                dt.Rows.Add(dr);
              }

            }
          }

      }

      // Rows are saved only if any were built. The section time and the status update below run
      // even with no answers.
      if (dt.Rows.Count > 0)
        objModel.SaveAnswers3(dt);

      // Guarda el tiempo gastado en este examen
      objModel.SaveExamSection(ExamID, QuestionarieSectionID, true, _objExamNumericAndSquareView.TimeAnsweredSpent);
     
      // Actualiza el estatus de la seccion de la prueba
      InteractiveAutoOpenTask = !objModel.UpdateExamStatus(ExamID, TestID, QuestionarieSectionID, _objExamNumericAndSquareView.PersonProcessID, true, _objExamNumericAndSquareView.Has_Comp);

      // Si todos los examenes terminaron calcula el resulado de los calculos de las competencias
      if (objModel.VerifyCompletedTests(_objExamNumericAndSquareView.PersonProcessID))
        new ModelCompetences().CalculateCompetencesResults(_objExamNumericAndSquareView.PersonProcessID, CompanyIDCalculate, false);
    }
  }
}
