/*
 * Binds a question-and-answer capture screen and stores what is selected in it. The view supplies
 * the ids, the postback state and each question's selected answer. InitializeView binds the
 * questions and stored answers on the first request only. CountAnswers and SaveAnswers both walk
 * the section's questions and read each answer from the view. CountAnswers only counts;
 * SaveAnswers replaces the section's stored answers, records the elapsed time and, when finishing,
 * computes results and updates the exam status.
 */
using System;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Elrerio.Model;
using System.Data;
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Olympus.Model.BusinessLogic;


namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class RavenCaptureTasksPresenter
    {
        #region Atributos Privados
        private IRavenCaptureTasksView objRavenCaptureView;
        #endregion

        #region Constructor de la clase 
        public RavenCaptureTasksPresenter(IRavenCaptureTasksView view)
        {
            objRavenCaptureView = view;
        }
        #endregion

        #region Publicos

        public void InitializeView() 
        {
            if (!objRavenCaptureView.PageIsPostBack) 
            {
                BindRavenCapture();
            }
        }
        #endregion
        #region Privados

        public void BindRavenCapture() 
        {
            ModelPsychometric objPsychometricModel = new ModelPsychometric();
            DataTable dtQuestionsAnswers = objPsychometricModel.GetQuestionsAnswersRaven(objRavenCaptureView.LanguageID, 
                                                                                           objRavenCaptureView.ExamID,
                                                                                           objRavenCaptureView.SectionID);

            // The count is the number of combined question/answer rows the model returns for this
            // exam and section.
            objRavenCaptureView.NumberOfQuestions = dtQuestionsAnswers.Rows.Count;
            objRavenCaptureView.QuestionsAnswersRaven(dtQuestionsAnswers);
        }

        /// <summary>
        /// Builds answer rows the way SaveAnswers does but never writes them. It returns the number
        /// of questions whose element 1 parses to 0 or more.
        /// </summary>
        public int CountAnswers()
        {
            ModelPsychometric objPsychometricModel = new ModelPsychometric();
            DataTable dtQuestions = objPsychometricModel.GetQuestionsAnswersBySectionID(objRavenCaptureView.LanguageID, objRavenCaptureView.SectionID, false);

            string[] strValue;
            DataTable dtExamsAnswers;
            DataRow drExamsAnswer;
            int numValue = 0;

            //Preparar estructura
            dtExamsAnswers = objPsychometricModel.GetExamAnswer(-1);

            //Obtener respuestas
            foreach (DataRow drQuestion in dtQuestions.Rows)
            {
                drExamsAnswer = dtExamsAnswers.NewRow();
                drExamsAnswer["id_examen_persona"] = objRavenCaptureView.ExamID;
                drExamsAnswer["id_preguntas_prueba"] = drQuestion["id_preguntas_prueba"];

                strValue = objRavenCaptureView.GetValueAnswer(drQuestion["posicionamiento_pregunta"].ToString());
                // Here element 1 is the numeric part: ["B", "1"] counts, and any parsed result
                // below 0 does not.
                numValue = ModelUtils.ParseInt(strValue[1], -1);
                if (numValue >= 0)
                {
                    drExamsAnswer["id_respuestas_prueba"] = drQuestion["id_respuestas_prueba"];
                    drExamsAnswer["resp_alpha"] = strValue[0];
                    drExamsAnswer["resp_seleccion"] = numValue;
                    drExamsAnswer["resp_numero"] = numValue;

                    dtExamsAnswers.Rows.Add(drExamsAnswer);
                }
            }
            return dtExamsAnswers.Rows.Count;
        }

        /// <summary>
        /// Unlike CountAnswers, every question gets a row. An unanswered question is added with
        /// only its exam and question ids set.
        /// </summary>
        public void SaveAnswers(bool bFinish)
        {
            ModelPsychometric objPsychometricModel = new ModelPsychometric();
            DataTable dtQuestions = objPsychometricModel.GetQuestionsAnswersBySectionID(objRavenCaptureView.LanguageID
                                                                                          , objRavenCaptureView.SectionID
                                                                                          , false );        
            string[] strValue;
            DataTable dtExamsAnswers;
            DataRow drExamsAnswer;
            int numValue = 0;

            //Preparar estructura
            dtExamsAnswers = objPsychometricModel.GetExamAnswer(-1);
            
            //Obtener respuestas
            foreach (DataRow drQuestion in dtQuestions.Rows)
            {
                drExamsAnswer = dtExamsAnswers.NewRow();
                drExamsAnswer["id_examen_persona"] = objRavenCaptureView.ExamID;
                drExamsAnswer["id_preguntas_prueba"] = drQuestion["id_preguntas_prueba"];

                strValue = objRavenCaptureView.GetValueAnswer(drQuestion["posicionamiento_pregunta"].ToString());

                // Here element 0 is the selection number and element 1 the answer id; ["2", "15"]
                // gives selection 2 and answer 15.
                numValue = ModelUtils.ParseInt(strValue[0], -1);
                if (numValue >= 0) 
                {
                    drExamsAnswer["id_respuestas_prueba"] = strValue[1];
                    drExamsAnswer["resp_seleccion"] = numValue;
                    drExamsAnswer["resp_numero"] = strValue[0];
                }

                dtExamsAnswers.Rows.Add(drExamsAnswer);
            }

            // Every question adds a row, so this holds whenever the section has questions. Saving
            // then replaces all of the section's stored answers.
            if (dtExamsAnswers.Rows.Count > 0)
            {
                objPsychometricModel.DeleteAnswersIABySection(objRavenCaptureView.ExamID, objRavenCaptureView.SectionID);

                // ToTable(true) keeps only rows that are distinct across all columns, so identical
                // rows are saved once.
                DataTable respuestas = dtExamsAnswers.DefaultView.ToTable(true);
                objPsychometricModel.SaveAnswers3(respuestas);

                ModelPsychometric objModel = new ModelPsychometric();
                // An empty SaveTime skips recording the section time. For example, "00:12:30"
                // parses to 750 seconds, and TotalSeconds must print as a whole number for
                // int.Parse to accept it.
                if (objRavenCaptureView.SaveTime.Length > 0)
                {
                    TimeSpan ts = TimeSpan.Parse(objRavenCaptureView.SaveTime);
                    double totalSeconds = ts.TotalSeconds;
                    int sectionSeconds = int.Parse(totalSeconds.ToString());
                    objModel.SaveExamSection(objRavenCaptureView.ExamID, objRavenCaptureView.SectionID, false, sectionSeconds);
                }

                // When finishing, results are calculated before the exam status is updated.
                if (bFinish) 
                {
                    InteractiveBusinessComponent objBusinessComponent = new InteractiveBusinessComponent();
                    objBusinessComponent.CalculateP9Results(objRavenCaptureView.ExamID,objRavenCaptureView.PersonProcessID);
                    objModel.UpdateExamStatus(objRavenCaptureView.ExamID, false, objRavenCaptureView.PersonProcessID, objRavenCaptureView.Has_Comp);
                }
                
            }
        }
        #endregion
        /// <summary>
        /// The match is case-sensitive: only "B" and "M" map to 1 and 0, and anything else, null
        /// included, gives -1.
        /// </summary>
        private int getValueFromLetter(string letter)
        {
            int value = 0;
            switch (letter)
            {
                case "B": value = 1; break; //Correcta en B
                case "M": value = 0; break; //Erronea en M
                default: value = -1; break; //En blanco
            }
            return value;
        }
    }
}
