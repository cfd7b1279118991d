/*
 * Fills an instructions view for a series section, but only on the first load. LoadData reads the
 * exam for ExamID and PersonProcessID and takes its questionary ID. That ID picks the query
 * variant for the demo questions and section data, and later selects the test record whose
 * description becomes the section name. Each step runs only when the table before it has rows. The
 * test-number label and the candidate name are set even when no exam is found.
 */
using System;
using System.Data;
using DORBETRA.Elrerio.Model;
using MultiLanguage.Utils;


using DORBETRA.Olympus.Views.Interactive.Interfaces;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class InstructionsCompleteSeriesPresenter : InteractiveBasePresenter
    {
        IInstructionsCompleteSeriesView _objInstCompSeriesView;
        ModelPsychometric objModel;

        public InstructionsCompleteSeriesPresenter(IInstructionsCompleteSeriesView view): base(view)
        {
            _objInstCompSeriesView = view;
            InteractiveAutoOpenTask = false;
            objModel = new ModelPsychometric();
        }

        public void InitializeView()
        {
            // On postback LoadData is skipped entirely.
            if (!ViewIsPostBack)
            {
                LoadData();
            }
        }
        private void LoadData()
        {

            DataTable dtbl;
            DataTable exams = objModel.GetExam(ExamID, PersonProcessID);

            if (exams.Rows.Count > 0)
            {
                // Only the first exam row is used; the questionary ID stored here drives every
                // later query choice in this method.
                QuestionaryID = (int)exams.Rows[0]["id_cuestionario"];

                if (QuestionaryID == 10) // cuestionario LOWE 2004
                    dtbl = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, true);
                else
                    dtbl = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, false);

                if (dtbl.Rows.Count > 0)
                {
                    // se asigna a la variable de sesión QuantityOfDemoQuestions la cantidad de pregunats demostrativas de
                    // la sección actual
                    DataRow[] demoQuestions = dtbl.Select("respuesta_pos = 1");
                    // Counts only the rows whose respuesta_pos equals 1, not every row returned.
                    _objInstCompSeriesView.NumberOfQuestions = demoQuestions.Length;

                    // Fixed at two, whatever the section data says.
                    _objInstCompSeriesView.MaxAnswers = 2;

                    DataTable sectionTable;
                    if (QuestionaryID == 10) // cuestionario LOWE 2004
                        sectionTable = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, true);
                    else
                        sectionTable = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, false);

                    if (sectionTable.Rows.Count > 0)
                    {
                        //se asigna a la variable de sesión MaxTime el tiempo máximo de duración de la sección
                        _objInstCompSeriesView.TestInstructions = sectionTable.Rows[0]["instrucciones_largas_texto"].ToString();
                        _objInstCompSeriesView.SectionTitle = sectionTable.Rows[0]["seccion_descripcion"].ToString();

                        // A null time is stored as -1, and no time label is shown for it.
                        _objInstCompSeriesView.SectionTimeMinutes = (sectionTable.Rows[0]["tiempo_minutos"] == DBNull.Value ? -1 : (decimal)sectionTable.Rows[0]["tiempo_minutos"]);

                        // One minute or more shows minutes rounded to one decimal: 1.25 gives 1.2,
                        // since decimal.Round sends halves to the even digit. From 0 up to under 1
                        // shows whole seconds: 0.5 gives 30. The -1 null marker matches neither
                        // branch, so TimeToWork is left unset.
                        if (_objInstCompSeriesView.SectionTimeMinutes >= 1)
                            _objInstCompSeriesView.TimeToWork = String.Format(MultiLangUtils.GetString("Label.SectionTime"), decimal.Round((decimal)sectionTable.Rows[0]["tiempo_minutos"], 1));
                        else if (_objInstCompSeriesView.SectionTimeMinutes >= 0)
                            _objInstCompSeriesView.TimeToWork = String.Format(MultiLangUtils.GetString("Label.SectionTimeSec"), decimal.Round(60 * (decimal)sectionTable.Rows[0]["tiempo_minutos"]));

                        // Questions are bound only when both the demo question table and the
                        // section table have rows.
                        _objInstCompSeriesView.QuestionsBind(dtbl);
                    }
                }

                DataTable dtblQuestionary = objModel.GetQuestionary(QuestionaryID);
                if (dtblQuestionary.Rows.Count > 0)
                {
                    TestID = (int)dtblQuestionary.Rows[0]["id_prueba"];
                    // The flag is true only for questionary 10, the same choice made for the
                    // question and section queries above.
                    DataTable tstTbl = objModel.GetTest(LanguageID, TestID, QuestionaryID == 10);

                    if (tstTbl.Rows.Count > 0)
                    {
                        _objInstCompSeriesView.SectionName = tstTbl.Rows[0]["descripcion"].ToString();
                    }
                }


            }

            // Runs even when no exam row was found; the format receives the view's test number and
            // its total test count.
            _objInstCompSeriesView.TestNofX = String.Format(MultiLangUtils.GetString("Label.TestNofM"), _objInstCompSeriesView.TestNumber, _objInstCompSeriesView.NumberOfTest);
            _objInstCompSeriesView.CandidateName = _objInstCompSeriesView.CurrentIdentity.UserName;


        }


    }
}
