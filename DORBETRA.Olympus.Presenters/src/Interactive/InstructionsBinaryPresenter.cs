/*
 * Fills the instructions page of a binary-answer test on its first request, and may send the
 * candidate straight to the exam. LoadData reads the exam row, then picks demo questions and
 * section data by the questionnaire abbreviation and id. It then binds the instructions, time
 * limit, answer words and test name to the view. It reads and updates shared base-presenter state:
 * ExamID, PersonProcessID, LanguageID, QuestionaryID, QuestionarieSectionID and TestID. P7, P10
 * and P14 overwrite QuestionaryID and QuestionarieSectionID before the section and test lookups
 * use them.
 */
using System;
using System.Data;
using System.Text;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;
using MultiLanguage.Utils;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    /// <summary>
    /// Presenter for binary-answer instruction pages, showing demo questions, timing and the test's
    /// position in the sequence.
    /// </summary>
    public class InstructionsBinaryPresenter : InteractiveBasePresenter
    {
        #region Attributes
        private IInstructionsBinaryView _objInstBinaryView;
        private ModelPsychometric objModel;
        #endregion

        #region Constructor

        public InstructionsBinaryPresenter(IInstructionsBinaryView view)
            : base(view)
        {
            _objInstBinaryView = view;
            // Automatic opening of the interactive task is turned off for this page.
            InteractiveAutoOpenTask = false;
            objModel = new ModelPsychometric();
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// The view calls this method, and data loads only when the request is not a postback, so a
        /// postback does not bind the page again.
        /// </summary>
        public void InitializeView()
        {
            if (!ViewIsPostBack)
                LoadData();
        }

        #endregion

        #region Private Methods

        private void LoadData()
        {
            string abreviaturaCuestionario;
            DataTable _dtbQuestions;
            // An empty exam table skips all binding except the test counter and the candidate name
            // at the end.
            DataTable dtbExam = objModel.GetExam(ExamID, PersonProcessID);
            if (dtbExam.Rows.Count > 0)
            {
                abreviaturaCuestionario = dtbExam.Rows[0]["abreviatura"].ToString();
                // P7, P10 and P14 load their section from the questionnaire and use IPM demo
                // questions; other tests reuse the current section id.
                if (abreviaturaCuestionario.Equals("P7") || abreviaturaCuestionario.Equals("P10") || abreviaturaCuestionario.Equals("P14"))
                {
                    // The cast throws if id_cuestionario is null or not an int.
                    QuestionaryID = (int)dtbExam.Rows[0]["id_cuestionario"];
                    QuestionarieSectionID = objModel.GetSectionQuestionnaireID(QuestionaryID);
                    // The third argument is true only for questionnaire 15.
                    _dtbQuestions = objModel.GetIPMDemoQuestions(LanguageID, QuestionarieSectionID, (QuestionaryID == 15));
                }
                else
                {
                    // Questionnaire 10 passes true to both the demo question and section lookups,
                    // and later to GetTest.
                    if (QuestionaryID == 10)
                        _dtbQuestions = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, true);
                    else
                        _dtbQuestions = objModel.GetDemoQuestionBySectionID(LanguageID, QuestionarieSectionID, false);
                }

                DataTable dtbSection;
                if (QuestionaryID == 10)
                    dtbSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, true);
                else
                    dtbSection = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, false);

                // A section set not to show instructions sends the candidate straight to the exam.
                // An empty section table keeps the instructions page.
                if (dtbSection.Rows.Count > 0 && dtbSection.Rows[0]["desplegar_instrucciones"] != DBNull.Value)
                    if (!(bool)dtbSection.Rows[0]["desplegar_instrucciones"])
                        _objInstBinaryView.RedirectToExam();

                // Without demo questions the page gets no question count, instructions, answer
                // words or test name.
                if (_dtbQuestions.Rows.Count > 0)
                {
                    _objInstBinaryView.NumberOfQuestions = _dtbQuestions.Rows.Count;
                    // Binary questions always allow exactly two answers.
                    _objInstBinaryView.MaxAnswers = 2;
                    string idTypeQuestion;
                    // An empty section table still leaves the question count set, but no
                    // instructions, questions or answer words are bound.
                    if (dtbSection.Rows.Count > 0)
                    {
                        _objInstBinaryView.TestInstructions = dtbSection.Rows[0]["instrucciones_largas_texto"].ToString();
                        if (!abreviaturaCuestionario.Equals("P7") && !abreviaturaCuestionario.Equals("P10") && !abreviaturaCuestionario.Equals("P14"))
                        {
                            _objInstBinaryView.SectionTitle = dtbSection.Rows[0]["seccion_descripcion"].ToString();
                            // A null time is stored as -1; under one minute the time is shown in
                            // seconds, so 0.5 shows as 30.
                            _objInstBinaryView.SectionTimeMinutes = (dtbSection.Rows[0]["tiempo_minutos"] == DBNull.Value) ? -1 : (decimal)dtbSection.Rows[0]["tiempo_minutos"];

                            // A null time is stored as -1, so it fails this test, and the DBNull
                            // check below also fails, so no time text is set. decimal.Round rounds
                            // a midpoint to the even digit, so 2.25 minutes shows as 2.2.
                            if (_objInstBinaryView.SectionTimeMinutes >= 1)
                                _objInstBinaryView.TimeToWork = string.Format(MultiLanguage.Utils.MultiLangUtils.GetString("Label.SectionTime"), decimal.Round((decimal)dtbSection.Rows[0]["tiempo_minutos"], 1));
                            else if (dtbSection.Rows[0]["tiempo_minutos"] != DBNull.Value)
                                _objInstBinaryView.TimeToWork = string.Format(MultiLanguage.Utils.MultiLangUtils.GetString("Label.SectionTimeSec"), decimal.Round(60 * (decimal)dtbSection.Rows[0]["tiempo_minutos"]));
                        }
                        else
                            _objInstBinaryView.SectionTitle = string.Empty;

                        _objInstBinaryView.QuestionsBind(_dtbQuestions);

                        // The type id becomes a resource-key suffix; for example, type 3 reads
                        // "Label.BinaryQuestWord.False.3".
                        idTypeQuestion = _dtbQuestions.Rows[0]["id_tipo_pregunta"].ToString();
                        // The answer words are picked by the question type of the first demo
                        // question.
                        _objInstBinaryView.BinaryWordFalse = MultiLangUtils.GetString("Label.BinaryQuestWord.False." + idTypeQuestion);

                        // P10 and P14 get a fixed true word, but their false word still depends on
                        // the question type.
                        if (abreviaturaCuestionario.Equals("P10") || abreviaturaCuestionario.Equals("P14"))
                            _objInstBinaryView.BinaryWordTrue = MultiLangUtils.GetString("Label.BinaryQuestWordCertain");
                        else
                            _objInstBinaryView.BinaryWordTrue = MultiLangUtils.GetString("Label.BinaryQuestWord.True." + idTypeQuestion);
                    }

                    // For P7, P10 and P14 this uses the QuestionaryID loaded above; other tests
                    // use the value already held by the base presenter.
                    DataTable dtbQ = objModel.GetQuestionary(QuestionaryID);
                    if (dtbQ.Rows.Count > 0)
                    {
                        // TestID is stored on the base presenter, and GetTest then uses it to read
                        // the test's display name.
                        TestID = (int)dtbQ.Rows[0]["id_prueba"];
                        DataTable dtbTest = objModel.GetTest(LanguageID, TestID, (QuestionaryID == 10));
                        if (dtbTest.Rows.Count > 0)
                        {
                             _objInstBinaryView.SectionName = dtbTest.Rows[0]["descripcion"].ToString();
                        }
                    }
                }
            }

            // Shown even when no exam row was found, so the counter and name always bind.
            _objInstBinaryView.TestNofX = string.Format(MultiLangUtils.GetString("Label.TestNofM"), _objInstBinaryView.TestNumber, _objInstBinaryView.NumberOfTest);
            // The name comes from the logged-in identity, not from the exam row.
            _objInstBinaryView.CandidateName = _objInstBinaryView.CurrentIdentity.UserName;
        }

        #endregion
    }
}
