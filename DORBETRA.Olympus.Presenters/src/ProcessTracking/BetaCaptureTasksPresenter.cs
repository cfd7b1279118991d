/*
 * Reads the questions of one psychometric exam section from ModelPsychometric, binds them to the
 * beta capture view, and turns the answers the view holds into exam answer rows that are either
 * counted or saved. The view supplies the language, exam and section IDs. For each question
 * position it returns an array: the first item is stored as resp_alpha and the second is parsed as
 * the numeric choice. InitializeView binds the questions only on a non-postback request.
 * CountAnswers and SaveAnswers each reread the section and build their own table from
 * GetExamAnswer(-1), so neither relies on state left by the other.
 */
using System;
using System.Data;
using System.Linq;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.Utils;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class BetaCaptureTasksPresenter
    {
        #region Private Attributes
        private IBetaCaptureTasksView objBetaCaptureView;

        #endregion

        #region Constructors
        public BetaCaptureTasksPresenter(IBetaCaptureTasksView view)
        {
            objBetaCaptureView = view;
        }

        #endregion

        #region Public Methods
        public void InitializeView()
        {
            if (!objBetaCaptureView.PageIsPostBack)
            {
                BindBetaCapture();
            }
        }

        public void BindBetaCapture()
        {
            ModelPsychometric objModel = new ModelPsychometric();
            DataTable objData = objModel.GetQuestionsAnswersBySectionID(objBetaCaptureView.LanguageID, objBetaCaptureView.ExamID, objBetaCaptureView.SectionID);
            // NumberOfQuestions is set to the number of rows the view receives through
            // QuestionsAnswersBeta.
            objBetaCaptureView.NumberOfQuestions = objData.Rows.Count;
            objBetaCaptureView.QuestionsAnswersBeta(objData);
        }

        public int CountAnswers()
        {
            // Counts the answers the view currently holds without saving them. A row is added only
            // when the parsed value is zero or more; values that come back negative, including the
            // -1 fallback given to ParseInt, are skipped.
            ModelPsychometric objModel = new ModelPsychometric();
            DataTable objData = objModel.GetQuestionsAnswersBySectionID(objBetaCaptureView.LanguageID, objBetaCaptureView.SectionID, false);
            string[] answers;
            DataTable objTable;
            DataRow objRow;
            int Value = 0;
            // Rows are created with NewRow on the table returned by GetExamAnswer(-1), so its
            // columns define the answer row layout.
            objTable = objModel.GetExamAnswer(-1);

            foreach (DataRow item in objData.Rows)
            {
                objRow = objTable.NewRow();
                objRow["id_examen_persona"] = objBetaCaptureView.ExamID;
                objRow["id_preguntas_prueba"] = item["id_preguntas_prueba"];
                // The view is asked by the question's posicionamiento_pregunta. The returned array
                // must hold at least two items: index 0 is stored as resp_alpha and index 1 is the
                // numeric answer.
                answers = objBetaCaptureView.GetValueAnswer(item["posicionamiento_pregunta"].ToString());
                Value = ModelUtils.ParseInt(answers[1], -1);
                if (Value >= 0)
                {
                    objRow["id_respuestas_prueba"] = item["id_respuestas_prueba"];
                    objRow["resp_alpha"] = answers[0];
                    objRow["resp_seleccion"] = Value;
                    objRow["resp_numero"] = Value;
                    objTable.Rows.Add(objRow);
                }
            }
            // For section 56 only rows whose resp_alpha is 'D' are counted. For example, answers
            // A, D and D give 2, while any other section would give 3.
            if (objBetaCaptureView.SectionID == 56)
            {
                return objTable.Select("resp_alpha='D'").Length;
            }
            else
            return objTable.Rows.Count;
        }

        public void SaveAnswers()
        {
            // Saves the section's answers. Unlike CountAnswers, every question gets a row. When
            // the value is negative, the row keeps only the exam and question IDs, its answer
            // columns stay at their defaults, and it is still added.
            ModelPsychometric objModel = new ModelPsychometric();
            DataTable objData = objModel.GetQuestionsAnswersBySectionID(objBetaCaptureView.LanguageID, objBetaCaptureView.SectionID, false);
            string[] answers;
            DataTable objTable;
            DataRow objRow;
            int Value = 0;
            objTable = objModel.GetExamAnswer(-1);

            foreach (DataRow item in objData.Rows)
            {
                objRow = objTable.NewRow();
                objRow["id_examen_persona"] = objBetaCaptureView.ExamID;
                objRow["id_preguntas_prueba"] = item["id_preguntas_prueba"];
                answers = objBetaCaptureView.GetValueAnswer(item["posicionamiento_pregunta"].ToString());
                Value = ModelUtils.ParseInt(answers[1], -1);
                if (Value >= 0)
                {
                    objRow["id_respuestas_prueba"] = item["id_respuestas_prueba"];
                    objRow["resp_alpha"] = answers[0];
                    objRow["resp_seleccion"] = Value;
                    objRow["resp_numero"] = Value;
                }
                objTable.Rows.Add(objRow);
            }
            if (objBetaCaptureView.SectionPosition == 5)
            {
                var Preguntas_anuladas = objTable.Select("resp_seleccion = 2");
                var index = -1;
                if (Preguntas_anuladas.Length > 0)
                {
                    index = objTable.Rows.IndexOf(Preguntas_anuladas[Preguntas_anuladas.Length - 1]);
                }
                index++;
                
               
            }

            // SaveAnswers3 is called only when the table has rows, so a section without questions
            // writes nothing.
            if (objTable.Rows.Count > 0)
            {
                objModel.SaveAnswers3(objTable);
            }

        }

        
        #endregion

        #region Private Methods
        private int getValueFromLetter(string letter)
        {
            int value = 0;
            switch (letter)
            {
                case "B":
                    value = 1;
                    break;
                case "M":
                    value = 0;
                    break;
                default:
                    value = -1;
                    break;
            }
            return value;
        }
        #endregion
    }
}
