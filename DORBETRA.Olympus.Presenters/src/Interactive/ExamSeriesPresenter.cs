/*
 * Drives a timed psychometric test section. On the first request only, Initialize loads the test
 * title and autosave interval, the section instructions and time, both question lists, the answers
 * already stored and the recorded time, and binds them to the view. The exam, language, test,
 * questionary and section ids come from the base presenter. SaveAnswers is wired to the view's
 * save event: it reads the chosen answers back from the view by question position and saves them
 * along with the section. On a user save, as opposed to an autosave, it also computes the results
 * and closes the exam.
 */
#region imports

using System;
using System.Data;

using MultiLanguage.Utils;

using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Olympus.Views.Interactive.Delegates;
using DORBETRA.Olympus.Views.Interactive.Interfaces;

#endregion

namespace DORBETRA.Olympus.Presenters.Interactive
{
    /// <summary>
    /// Provides the data necessary to show the psychometric exams.
    /// </summary>
    public class ExamSeriesPresenter : InteractiveBasePresenter
    {
        #region Class-Level Declaration Section

        private IExamSeriesView objView;

        private DORBETRA.Elrerio.Model.ModelPsychometric objModel;

        #endregion

        #region Constructors

        /// <summary>
        /// The model is created once per presenter, and the save event is subscribed here.
        /// </summary>
        public ExamSeriesPresenter(IExamSeriesView view)
            : base(view)
        {
            objView = view;
            objModel = new DORBETRA.Elrerio.Model.ModelPsychometric();
            objView.SaveAnswers += SaveAnswers;
        }

        #endregion

        #region Main Methods

        /// <summary>
        /// Initialize the View
        /// </summary>
        public void Initialize()
        {
            if (!ViewIsPostBack)
                LoadData();
        }

		/// <summary>
		/// Loads all the data necessary to build the test page: testID,questionaryID, sectionTime, etc.
		/// </summary>
		private void LoadData()
		{
			// load the examData:
			DataTable examData = objModel.GetExam(ExamID, PersonProcessID);

			// When no exam row is found, only the test counter and candidate name at the end are
			// set.
			if(examData.Rows.Count > 0)
			{
				DataTable testData  = objModel.GetTest(LanguageID, TestID, (QuestionaryID == 10));
				// Gather the test name and Short instructions:
				if(testData.Rows.Count > 0)
				{
					objView.PageTitle = testData.Rows[0]["descripcion"].ToString();
					// A null autosave time in the test row falls back to 10 minutes.
					objView.AutoSaveMinutes =(testData.Rows[0]["tiempo_autoguardado"] == DBNull.Value)?
                        10 : (int)testData.Rows[0]["tiempo_autoguardado"];
				}

				DataTable sectionData = objModel.GetQuestionarieSection(LanguageID, QuestionarieSectionID, false);
				if(sectionData.Rows.Count > 0)
				{

                    objView.TestShortInstructions = sectionData.Rows[0]["instrucciones_cortas_texto"].ToString();
                    // The minutes come from the base presenter's SectionMinutesOrTen and are also
                    // turned into display text under the given label key.
                    decimal sectionTime = SectionMinutesOrTen(sectionData.Rows[0]);
                    objView.SectionTimeMinutes = sectionTime;
					objView.TimeToWork = SectionTimeText(sectionTime, "Label.SectionTimeSec");
					
					// load quesitons:
                    DataTable questionsListA = objModel.GetBarsitQuestionsList(LanguageID, QuestionarieSectionID, false);
                    // The second list is the same section queried with the flag set to true; both
                    // lists are bound and counted together.
                    DataTable questionsListB = objModel.GetBarsitQuestionsList(LanguageID, QuestionarieSectionID, true);
                    if (questionsListA.Rows.Count > 0)
                    {
                        // Without a configured value the rows per column come from the first list
                        // only: 27 questions give 27 / 6D = 4.5, truncated to 4.
                        objView.RowsPerColumn = sectionData.Rows[0]["columnas_por_renglon"] == DBNull.Value ?
                            (int)Math.Truncate(questionsListA.Rows.Count / 6D) : (int)sectionData.Rows[0]["columnas_por_renglon"];
                        // This total also gates SaveAnswers: with zero questions nothing is read
                        // back from the view.
                        objView.NumberOfQuestions = questionsListA.Rows.Count + questionsListB.Rows.Count;
                    }
                    DataTable answers = objModel.GetAnswersBySectionAndExam(QuestionarieSectionID, ExamID);
                    if (answers.Rows.Count > 0)
                    {
                        // MaxAnswers is the number of stored rows that share the first row's
                        // question id; e.g. 4 rows for that question give 4.
                        DataRow[] test = answers.Select("id_preguntas_prueba = " +
                                                    (answers.Rows[0]["id_preguntas_prueba"]).ToString());
                        objView.MaxAnswers = test.Length;
                    }
                    objView.QuestionsAnswersBind(questionsListA,questionsListB, answers);
				    objView.RegisteredTimeExam = objModel.GetSectionRegisteredTime(QuestionarieSectionID,ExamID);
				}
			}
			// Set on every first load, even when the exam row was not found.
			objView.TestNofX = String.Format(MultiLangUtils.GetString("Label.TestNofM"), objView.TestNumber, objView.NumberOfTest);
			objView.CandidateName = objView.CurrentIdentity.UserName;
		}

        /// <summary>
        /// Returns the Dataset with the questions and answers of the official section
        /// </summary>
        /// <param name="questionID"></param>
        /// <returns></returns>
        public DataTable GetAnswers(int questionID)
        {
            // QuestionaryID 10 switches the flag passed to the model, as in LoadData; MaxAnswers
            // is overwritten only when rows come back.
            DataTable answers = objModel.GetQuestionAnswers(LanguageID, questionID, (QuestionaryID == 10));
            if (answers.Rows.Count > 0)
                objView.MaxAnswers = answers.Rows.Count;
            return answers;
        }

        /// <summary>
        /// save the set answers, invoked by autosave and usual save
        /// </summary>
        /// <param name="isAutoSave">is autosave or user saves</param>
        private void SaveAnswers(bool isAutoSave)
        {
            if (objView.NumberOfQuestions>0)
            {
                // Questions are re-read for the section rather than taken from the view; each
                // row's posicionamiento is the key used to read its answer from the view.
                DataTable dt = objModel.GetQuestionsListBySectionID(LanguageID, QuestionarieSectionID, false);
                int intAnswerID;
                // The table returned for id -1 supplies the columns for the new answer rows.
                DataTable dsAnswers = objModel.GetExamAnswer(-1);
                DataRow drAnswer;
                foreach (DataRow dr in dt.Rows)
                {
                    drAnswer = dsAnswers.NewRow();
                    drAnswer["id_examen_persona"] = ExamID;
                    drAnswer["id_preguntas_prueba"] = dr["id_preguntas_prueba"];

                    string[] answerValues = objView.GetValueAnswer(dr["posicionamiento"].ToString());
                    // A missing or non-numeric first value parses to 0, and the question is then
                    // skipped.
                    intAnswerID = ModelUtils.ParseInt(answerValues[0],0);
                    if (intAnswerID>0)
                    {
                        // Every fifth position (5, 10, 15 ...) holds two answers: values 0 and 1
                        // are the two answer ids and values 2 and 3 their numbers, giving two rows
                        // for one question; any other position gives one row with the id from
                        // value 0 and the selection from value 1.
                        if ((int.Parse(dr["posicionamiento"].ToString()) % 5) == 0)
                        {
                            drAnswer["id_respuestas_prueba"] = (ModelUtils.ParseInt(answerValues[0], 0));
                            drAnswer["resp_numero"] = answerValues[2];
                            dsAnswers.Rows.Add(drAnswer);

                            drAnswer = dsAnswers.NewRow();
                            drAnswer["id_examen_persona"] = ExamID;
                            drAnswer["id_preguntas_prueba"] = dr["id_preguntas_prueba"];
                            drAnswer["id_respuestas_prueba"] = (ModelUtils.ParseInt(answerValues[1], 0));
                            drAnswer["resp_numero"] = answerValues[3];
                            dsAnswers.Rows.Add(drAnswer);
                        }
                        else
                        {
                            drAnswer["id_respuestas_prueba"] = intAnswerID;
                            drAnswer["resp_seleccion"] = answerValues[1];
                            dsAnswers.Rows.Add(drAnswer);
                        }
                    }
                }

                // Answers are written only when at least one was chosen, but the section is marked
                // as saved either way.
                if (dsAnswers.Rows.Count > 0)
                    objModel.SaveAnswers3(dsAnswers);

                objModel.SaveExamSection(ExamID, QuestionarieSectionID, true, 0);

                // Only a user save scores the exam, closes it and flags the view as finished; an
                // autosave stops after storing.
                if (!isAutoSave)
                {
                    InteractiveBusinessComponent objBzComponent = new InteractiveBusinessComponent();
                    objBzComponent.CalculateP11Results(ExamID, objView.PersonProcessID);
                    objModel.UpdateExamStatus(ExamID, true, PersonProcessID, objView.Has_Comp);
                    objView.HasFinished = true;
                }
            }
            else
            {
                // With no questions a user save still closes the exam, without storing or scoring
                // anything.
                if (!isAutoSave)
                    objModel.UpdateExamStatus(ExamID, true, PersonProcessID, objView.Has_Comp);
            }
        }
        #endregion
    }
}
