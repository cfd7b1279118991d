/*
 * Handles manual capture of the answers for one section of an exam. The view supplies the exam,
 * section and language ids and returns the entered values for each question position.
 * BindBarsitCapture loads the questions with any stored answers, except for sections 4 and 10, and
 * records how many there are. CountAnswersTask counts the questions that have at least one entered
 * value. SaveAnswers turns the entries into answer rows, replaces the stored answers and marks the
 * section, or clears the section when nothing was entered. Each method creates its own model
 * instance.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;

using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    /// <summary>
    /// describes the class BarsitCapureTasksPresenter
    /// </summary>
    public class BarsitCaptureTasksPresenter
    {
        private IBarsitCaptureTasksView objBarsitCaptureView;
        
        /// <summary>
        /// Constructor of the class
        /// </summary>
        /// <param name="view"></param>
        public BarsitCaptureTasksPresenter(IBarsitCaptureTasksView view)
        {
            // The presenter keeps no other state; every method reads its ids from this view.
            objBarsitCaptureView = view;
        }

        /// <summary>
        /// initializes the view
        /// </summary>
        public void InitializeView()
        {
            if (!objBarsitCaptureView.PageIsPostBack)
            {
                BindBarsitCapture();
            }
            
        }

        /// <summary>
        /// Gets the sections to populate de page
        /// </summary>
        public void BindBarsitCapture()
        {
			// Sections 4 and 10 are not bound here, so NumberOfQuestions keeps whatever value the
			// view already holds.
			if (objBarsitCaptureView.SectionID == 4)
			{
				return;
			}
			else if (objBarsitCaptureView.SectionID == 10)
			{
				return;
			}

            ModelPsychometric objModel = new ModelPsychometric();
            System.Data.DataTable dtBarsitQuestionsList = objModel.GetBarsitQuestionsAnswersBySectionID(objBarsitCaptureView.ExamID,objBarsitCaptureView.SectionID);
            // The row count of the combined questions-and-answers table becomes the view's
            // question count.
            this.objBarsitCaptureView.NumberOfQuestions = dtBarsitQuestionsList.Rows.Count;
            objBarsitCaptureView.QuestionsAnswersBarsit(dtBarsitQuestionsList);
        }

        public int CountAnswersTask()
        {
            ModelPsychometric objModel = new ModelPsychometric();
            System.Data.DataTable dtAnswers = objModel.GetBarsitQuestionsAnswersBySectionID(objBarsitCaptureView.ExamID, objBarsitCaptureView.SectionID);
            System.Data.DataRow row;

            String strAnswerValue1 = "";
            String strAnswerValue2 = "";

            int intAnswerID1 = -1;
            int intAnswerID2 = -1;
            int intIDQuestion = -1;
            string[] answerValues;

            // Called with -1 for both ids to get a table with the columns needed for the counted
            // rows.
            System.Data.DataTable dsAnswers = objModel.GetBarsitQuestionsAnswersBySectionID(-1, -1);

            foreach (System.Data.DataRow dr in dtAnswers.Rows)
            {
                // A new counted row starts only when the question id differs from the previous
                // row's, so several rows of one question are counted once as long as they are
                // adjacent.
                if (intIDQuestion != ModelUtils.ParseInt(dr["id_preguntas_prueba"].ToString(), -1))
                {
                    intIDQuestion = ModelUtils.ParseInt(dr["id_preguntas_prueba"].ToString(), -1);
                    row = dsAnswers.NewRow();
                    row["id_preguntas_prueba"] = dr["id_preguntas_prueba"];

                    // The view returns at least four values: answer ids at 0 and 2 and entered
                    // values at 1 and 3; ids that don't parse become -1.
                    answerValues = objBarsitCaptureView.GetValueAnswer2Types(dr["posicionamiento"].ToString());
                    strAnswerValue1 = answerValues[1];
                    strAnswerValue2 = answerValues[3];

                    intAnswerID1 = ModelUtils.ParseInt(answerValues[0], -1);
                    intAnswerID2 = ModelUtils.ParseInt(answerValues[2], -1);

                    // A question counts when either value is non-empty; only the number of such
                    // rows is returned, and the table itself is not kept.
                    if ((strAnswerValue1 != null && strAnswerValue1!="") ||
                        (strAnswerValue2 != null && strAnswerValue2 != ""))
                    {
                        row["id_respuesta_prueba"] = intAnswerID1;
                        if (strAnswerValue1 != null && strAnswerValue1 != "")
                        {
                            row["resp_seleccion"] = strAnswerValue1;
                        }

                        row["id_respuesta_prueba2"] = intAnswerID2;
                        if (strAnswerValue2 != null && strAnswerValue2 != "")
                        {
                            row["resp_seleccion2"] = strAnswerValue2;
                        }
                        dsAnswers.Rows.Add(row);
                    }

                }
               
             }

            return dsAnswers.Rows.Count;
        }

        public void SaveAnswers()
        {
			ModelPsychometric objModel = new ModelPsychometric();
			// Questions come with their type: type 11 has two answers and type 5 has five, per the
			// comment below, and positions are read from posicionamiento_pregunta.
			DataTable dtAnswers = objModel.GetQuestionsAnswersTypeBySectionID(objBarsitCaptureView.LanguageID, objBarsitCaptureView.SectionID,true,false);
			string[] answerValues;
			DataTable dsAnswers;
			DataRow drAnswer;

			string strAnswerValue1 = "";
			string strAnswerValue2 = "";
			int intIDQuestion = -1;
			int intAnswerID1 = -1;
			int intAnswerID2 = -1;
			bool bln1RowFilled = true;

			dsAnswers = objModel.GetExamAnswer(-1);

			foreach (DataRow dr in dtAnswers.Rows)
			{
				// A type 11 question gives one row per question id, with repeat rows of the same
				// id skipped, while every type 5 row gives its own answer row.
				if ((intIDQuestion != ModelUtils.ParseInt(dr["id_preguntas_prueba"].ToString(), -1) && 11 == (int)dr["id_tipo_pregunta"]) || 5 == (int)dr["id_tipo_pregunta"])//Si es de dos o cinco respuestas 
				{
					intIDQuestion = ModelUtils.ParseInt(dr["id_preguntas_prueba"].ToString(), -1);
					drAnswer = dsAnswers.NewRow();
					drAnswer["id_examen_persona"] = objBarsitCaptureView.ExamID;
					drAnswer["id_preguntas_prueba"] = dr["id_preguntas_prueba"];

					answerValues = objBarsitCaptureView.GetValueAnswer2Types(dr["posicionamiento_pregunta"].ToString());
					strAnswerValue1 = answerValues[1];
					strAnswerValue2 = answerValues[3];

					intAnswerID1 = ModelUtils.ParseInt(answerValues[0], -1);
					intAnswerID2 = ModelUtils.ParseInt(answerValues[2], -1);
					// Si se marco un radio button o texto.
					if (strAnswerValue1 != null || strAnswerValue2 != null)
					{//Si se marco un radio button.
						// Type 5 rows alternate between the two answer slots through
						// bln1RowFilled: with the flag true a row takes id 1 and value 1 and
						// clears the flag; the next row takes id 2 and value 2, and sets the flag
						// back only if value 2 is non-empty.
						if (5 == (int)dr["id_tipo_pregunta"])//Si es de 5 respuestas.
						{
							if (bln1RowFilled)//Si todavia esta vacio el primer row asigna los datos.
							{
								drAnswer["id_respuestas_prueba"] = intAnswerID1;
								if (strAnswerValue1 != null && strAnswerValue1.Length > 0)
								{
									drAnswer["resp_numero"] = strAnswerValue1;
								}
								bln1RowFilled = false;
							}
							else//Si el primero ya tiene datos.
							{
								drAnswer["id_respuestas_prueba"] = intAnswerID2;
								if (strAnswerValue2 != null && strAnswerValue2.Length > 0)
								{
									drAnswer["resp_numero"] = strAnswerValue2;
									bln1RowFilled = true;
								}
							}
						}
						else//Si es de 2 respuestas.
						{
							// Type 11 rows always take the first answer id; the selection text is
							// added just below when value 1 is non-empty.
							drAnswer["id_respuestas_prueba"] = intAnswerID1;
						}
						if (strAnswerValue1 != null && strAnswerValue1.Length > 0 && 11 == (int)dr["id_tipo_pregunta"])
						{
							drAnswer["resp_seleccion"] = strAnswerValue1;
						}
				    }
					else 
					{

					    if (strAnswerValue2 != null)
					    {
						    if (bln1RowFilled)
						    {
							    drAnswer["id_respuestas_prueba"] = intAnswerID1;
							    if (strAnswerValue1.Length > 0)
								    bln1RowFilled = false;
						    }
						    else
						    {
							    drAnswer["id_respuestas_prueba"] = intAnswerID2;
							    bln1RowFilled = true;
						    }
					    }
					    else
						    {
							    // With neither value given, the row still carries the first answer
							    // id and the alternation starts over.
							    drAnswer["id_respuestas_prueba"] = intAnswerID1;
								bln1RowFilled = true;
							}
                }
					dsAnswers.Rows.Add(drAnswer);

				}
			}

			// Stored answers are deleted by the first built row's question id before the new rows
			// are written, and the section is then saved with false; the (int) and (long) casts
			// need those columns to hold exactly those types, or they throw InvalidCastException.
			if (dsAnswers.Rows.Count > 0)
			{
				objModel.DeleteAnswersBarsitBySection(objBarsitCaptureView.ExamID, (int)dsAnswers.Rows[0]["id_preguntas_prueba"]);
				objModel.SaveAnswers3(dsAnswers);
				objModel.SaveExamSection((long)dsAnswers.Rows[0]["id_examen_persona"], objBarsitCaptureView.SectionID, false, 0);
			}
			else
			{
				// With no entries, the stored answers of the section are cleared instead.
				objModel.DeleteAnswersIABySection(objBarsitCaptureView.ExamID, objBarsitCaptureView.SectionID);
			}
        }
        public void UnlockSection()
        {
            ModelPsychometric objModel = new ModelPsychometric();
            // Passes the current exam and section ids straight to the model.
            objModel.UnlockSectionExam(objBarsitCaptureView.ExamID, objBarsitCaptureView.SectionID);
        }
    }
}
