/*
 * Moves the answers for one exam section between a data model and a capture view. Loading picks a
 * question query from the section's position and hands the resulting table to the view. Saving
 * reads the entered values back from the view and builds answer rows by walking the section's
 * question-answer table, then replaces the stored answers. Each save method has a count twin that
 * does the same walk but only returns how many rows it would build. Every exam, section, language
 * and position value comes from the view at call time, and binding may set the view's SectionID,
 * which the later save and count queries read.
 */
#region Using directives

using System;
using System.Data;
using System.Linq;

using DORBETRA.Elrerio.Model;

using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

#endregion

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    /// <summary>
    /// Keeps no state of its own beyond the view and model references, so the view must already
    /// hold the exam, section, language and position values before any load, save or count call.
    /// </summary>
    public class AbstractaCaptureTasksPresenter
    {

        /// <summary>
        /// Two-way channel: it supplies IDs and the entered answers, and it receives the section
        /// ID, booklet value and question tables. Assigned once in the constructor.
        /// </summary>
        private IAbstractaCaptureTasksView objAbstractaCaptureView;
        /// <summary>
        /// Data access for questions and answers, created in the constructor and used by every
        /// method below.
        /// </summary>
        private ModelPsychometric objModel;

        public AbstractaCaptureTasksPresenter(IAbstractaCaptureTasksView view)
        {
            objAbstractaCaptureView = view;
            // Routes the view's unlock request to UnlockSection below, so the view can only raise
            // it usefully after this presenter has been constructed.
            objAbstractaCaptureView.UnlockSection += new UnlockSectionHandler(UnlockSection);

            objModel = new ModelPsychometric();
        }

        /// <summary>
        /// Loads only when the view reports that it is not a post-back, so values already on the
        /// page are not replaced by a fresh load on later requests.
        /// </summary>
        public void InitializeView()
        {
            if (!objAbstractaCaptureView.PageIsPostBack)
            {
                BindAbstractaCapture();
            }
        }


        #region Metodos para Cargar Datos
        /// <summary>
        /// Looks up the answered section for the view's position and exam, then picks the question
        /// query by position. Positions 10, 8 and 9 have their own loaders, and any other position
        /// uses the generic query. Every branch sets NumberOfQuestions to the row count of the
        /// table it passes to the view.
        /// </summary>
        public void BindAbstractaCapture()
        {
            DataTable dtb =
                objModel.GetAnsweredSection(objAbstractaCaptureView.SectionPosition,
                objAbstractaCaptureView.ExamID);
            // The first column must hold an int, because the cast unboxes it. With no row,
            // SectionID keeps whatever the view already had and the booklet falls back to "1".
            if (dtb.Rows.Count > 0)
            {
                objAbstractaCaptureView.SectionID = (int)dtb.Rows[0][0];
                objAbstractaCaptureView.Cuadernillo = dtb.Rows[0][1].ToString();
            }
            else
            {
                objAbstractaCaptureView.Cuadernillo = "1";
            }
            // Carga Tarea 10
            if (objAbstractaCaptureView.SectionPosition == 10)
            {
                BindAbstractaCapture_Task10();
            }
            // Carga de Tarea 8
            else if (objAbstractaCaptureView.SectionPosition == 8)
            {
                BindAbstractaCapture_Task8();
            }
            // Carga de Tarea 9
            else if (objAbstractaCaptureView.SectionPosition == 9)
            {
                BindAbstractaCapture_Task9();
            }
            // Otras tareas
            else
            {
                // Any position other than 8, 9 or 10, for example 3, loads through this generic
                // query with language, exam, section and position.
                DataTable dtbQuestions =
                    objModel.GetAbstractaQuestionsAnswersBySectionID(objAbstractaCaptureView.LanguageID,
                    objAbstractaCaptureView.ExamID, objAbstractaCaptureView.SectionID, objAbstractaCaptureView.SectionPosition);

                objAbstractaCaptureView.NumberOfQuestions = dtbQuestions.Rows.Count;
                objAbstractaCaptureView.QuestionsAnswersAbstracta(dtbQuestions);
            }
        }

        /// <summary>
        /// Loader used for position 9. Its query takes language, exam and section but not the
        /// position.
        /// </summary>
        public void BindAbstractaCapture_Task9()
        {
            DataTable dtbQuestions =
                objModel.GetTermanQuestionsAnswersTask4BySectionID(objAbstractaCaptureView.LanguageID,
                objAbstractaCaptureView.ExamID, objAbstractaCaptureView.SectionID);
            objAbstractaCaptureView.NumberOfQuestions = dtbQuestions.Rows.Count;
            objAbstractaCaptureView.QuestionsAnswersAbstracta(dtbQuestions);
        }

        /// <summary>
        /// Loader used for position 8. It passes the same four values as the generic query to a
        /// query of its own.
        /// </summary>
        public void BindAbstractaCapture_Task8()
        {
            DataTable dtbQuestions =
                objModel.GetAbstractaQuestionsAnswersTask8_BySectionID(objAbstractaCaptureView.LanguageID,
                objAbstractaCaptureView.ExamID, objAbstractaCaptureView.SectionID, objAbstractaCaptureView.SectionPosition);
            objAbstractaCaptureView.NumberOfQuestions = dtbQuestions.Rows.Count;
            objAbstractaCaptureView.QuestionsAnswersAbstracta(dtbQuestions);
        }

        /// <summary>
        /// Loader used for position 10. Square grids for single questions are loaded separately
        /// through GetSquareData.
        /// </summary>
        public void BindAbstractaCapture_Task10()
        {
            DataTable dtbQuestions =
                objModel.GetAbstractaQuestionsAnswersTask10_BySectionID(objAbstractaCaptureView.LanguageID,
                objAbstractaCaptureView.ExamID, objAbstractaCaptureView.SectionID, objAbstractaCaptureView.SectionPosition);
            objAbstractaCaptureView.NumberOfQuestions = dtbQuestions.Rows.Count;
            objAbstractaCaptureView.QuestionsAnswersAbstracta(dtbQuestions);
        }
        #endregion

        #region Métodos para Salvar Datos

        /// <summary>
        /// Builds at most one answer row per question from the view and replaces the section's
        /// stored answers with them. Rows of one question must be adjacent in the table, because
        /// only a change of question ID from the previous row starts a new question. A question
        /// whose rows were split up would be read again.
        /// </summary>
        public void SaveAnswers()
        {
            DataTable dtbQuestionsAnswers;
            string[] arAnsw;
            DataRow drAnswer;
            int respuesta = 0;
            string respuestaAlpha = "";
            int IDRespuesta = -1;
            // Starting at -1 makes the first row begin a new question, unless its ID also fails to
            // parse and falls back to -1.
            int IDPregunta = -1;

            dtbQuestionsAnswers = objModel.GetAbstractaQuestionsAnswersBySectionID(
                        objAbstractaCaptureView.LanguageID, objAbstractaCaptureView.SectionID);
            // New rows are created from this table so they carry its columns. Each built row is
            // added to it, and the whole table is saved in one call.
            DataTable dtbAnswers = objModel.GetExamAnswer(-1);
            foreach (DataRow drw in dtbQuestionsAnswers.Rows)
            {
                // For example, rows with question IDs 5, 5, 5, 6 lead to work on the first 5 and
                // the first 6 only.
                if (IDPregunta != ModelUtils.ParseInt(drw["id_preguntas_prueba"].ToString(), -1))
                {
                    IDPregunta = ModelUtils.ParseInt(drw["id_preguntas_prueba"].ToString(), -1);
                    drAnswer = dtbAnswers.NewRow();
                    drAnswer["id_examen_persona"] = objAbstractaCaptureView.ExamID;
                    drAnswer["id_preguntas_prueba"] = drw["id_preguntas_prueba"];
                    // The view returns a pair for the question's position: [0] is the answer ID as
                    // text and [1] is the entered text, which GetRespValueAnswer turns into a
                    // number.
                    arAnsw = objAbstractaCaptureView.GetValueAnswer(drw["posicionamiento_pregunta"].ToString());
                    respuestaAlpha = arAnsw[1];
                    IDRespuesta = ModelUtils.ParseInt(arAnsw[0], -1);
                    respuesta = objAbstractaCaptureView.GetRespValueAnswer(respuestaAlpha);
                    // Number of answer rows this question has in the table, found with a
                    // DataTable.Select filter built from the raw ID.
                    int possibleAnswerCount = dtbQuestionsAnswers.Select("id_preguntas_prueba=" + drw["id_preguntas_prueba"]).Count();
                    // A row is kept when the entered value maps to a non-negative number, or when
                    // the question has exactly one answer row, in which case even a negative value
                    // is stored. Otherwise the question gets no row at all.
                    if (respuesta >= 0 || possibleAnswerCount == 1)
                    {
                        drAnswer["id_respuestas_prueba"] = IDRespuesta;
                        // Stored upper-cased, so "b" and "B" save the same text.
                        drAnswer["resp_alpha"] = respuestaAlpha.ToUpper();
                        drAnswer["resp_seleccion"] = respuesta;
                        drAnswer["resp_numero"] = respuesta;
                        dtbAnswers.Rows.Add(drAnswer);
                    }
                }
            }

            // With at least one row, stored answers are deleted before the new set is saved, so
            // repeating a save replaces rows rather than adding them. The IDs for the delete come
            // from the first built row. The unboxing casts need those columns to hold exactly long
            // and int, or they throw InvalidCastException.
            if (dtbAnswers.Rows.Count > 0)
            {
                // Borra Respuestas para la Seccion                     
                objModel.DeleteAnswersTermanBySection((long)dtbAnswers.Rows[0]["id_examen_persona"],
                                                    (int)dtbAnswers.Rows[0]["id_preguntas_prueba"]);

                objModel.SaveAnswers3(dtbAnswers);
                // Records the section for the exam, with the fixed arguments false and 0, after
                // the answers are written.
                objModel.SaveExamSection((long)dtbAnswers.Rows[0]["id_examen_persona"], objAbstractaCaptureView.SectionID,
                    false, 0);
            }
            else
            {
                // When nothing was entered, the section's answers are removed by exam and section
                // ID instead, so clearing every answer also clears what was stored.
                objModel.DeleteAnswersIABySection(objAbstractaCaptureView.ExamID, objAbstractaCaptureView.SectionID);
            }
        }

        /// <summary>
        /// Repeats the walk of SaveAnswers without touching storage and returns the number of rows
        /// built.
        /// </summary>
        public int CountAnswersTask()
        {
            DataTable dtbQuestionsAnswers;
            string[] arAnsw;
            DataRow drAnswer;
            int respuesta = 0;
            string respuestaAlpha = "";
            int IDRespuesta = -1;
            int IDPregunta = -1;

            dtbQuestionsAnswers = objModel.GetAbstractaQuestionsAnswersBySectionID(
                         objAbstractaCaptureView.LanguageID, objAbstractaCaptureView.SectionID);
            DataTable dtbAnswers = objModel.GetExamAnswer(-1);
            foreach (DataRow drw in dtbQuestionsAnswers.Rows)
            {
                if (IDPregunta != ModelUtils.ParseInt(drw["id_preguntas_prueba"].ToString(), -1))
                {
                    IDPregunta = ModelUtils.ParseInt(drw["id_preguntas_prueba"].ToString(), -1);
                    drAnswer = dtbAnswers.NewRow();
                    drAnswer["id_examen_persona"] = objAbstractaCaptureView.ExamID;
                    drAnswer["id_preguntas_prueba"] = drw["id_preguntas_prueba"];
                    arAnsw = objAbstractaCaptureView.GetValueAnswer(drw["posicionamiento_pregunta"].ToString());
                    respuestaAlpha = arAnsw[1];
                    IDRespuesta = ModelUtils.ParseInt(arAnsw[0], -1);
                    respuesta = objAbstractaCaptureView.GetRespValueAnswer(respuestaAlpha);
                    int possibleAnswerCount = dtbQuestionsAnswers.Select("id_preguntas_prueba=" + drw["id_preguntas_prueba"]).Count();
                    if (respuesta >= 0 || possibleAnswerCount == 1)
                    {
                        // Unlike SaveAnswers, a value of exactly -1 is left out even for a
                        // single-answer question, so such a question is saved there but not
                        // counted here. Other negative values on single-answer questions are still
                        // counted.
                        if (respuesta != -1)
                        {
                            drAnswer["id_respuestas_prueba"] = IDRespuesta;
                            drAnswer["resp_alpha"] = respuestaAlpha.ToUpper();
                            drAnswer["resp_seleccion"] = respuesta;
                            drAnswer["resp_numero"] = respuesta;
                            dtbAnswers.Rows.Add(drAnswer);
                        }
                    }
                }
            }
            return dtbAnswers.Rows.Count;
        }

        /// <summary>
        /// Builds up to two rows per question, the first from GetValueAnswer and the second from
        /// GetValueAnswerB, both with the same question ID. Each row stores the entered text plus a
        /// numeric value instead of a letter code. The delete, save and section steps afterwards
        /// match SaveAnswers.
        /// </summary>
        public void SaveAnswers_Task8()
        {
            DataTable dtbQuestionsAnswers;
            string[] arAnsw;
            DataRow drAnswer;
            decimal respuesta = 0;
            string respuestaAlpha = "";
            int IDRespuesta = -1;
            int IDPregunta = -1;
            bool isTaskB = false;

            dtbQuestionsAnswers = objModel.GetAbstractaQuestionsAnswersBySectionID(
                        objAbstractaCaptureView.LanguageID, objAbstractaCaptureView.SectionID);
            DataTable dtbAnswers = objModel.GetExamAnswer(-1);
            foreach (DataRow drw in dtbQuestionsAnswers.Rows)
            {
                if (IDPregunta != ModelUtils.ParseInt(drw["id_preguntas_prueba"].ToString(), -1))
                {
                    // Pass 1 reads the A entry and pass 2 the B entry of the same question.
                    for (int cont2 = 1; cont2 <= 2; cont2++)
                    {
                        if (cont2 == 2) isTaskB = true; else isTaskB = false;
                        // Set on both passes; it only matters once the loop ends, for spotting the
                        // next question.
                        IDPregunta = ModelUtils.ParseInt(drw["id_preguntas_prueba"].ToString(), -1);
                        drAnswer = dtbAnswers.NewRow();
                        drAnswer["id_examen_persona"] = objAbstractaCaptureView.ExamID;
                        drAnswer["id_preguntas_prueba"] = drw["id_preguntas_prueba"];
                        if (isTaskB) arAnsw = objAbstractaCaptureView.GetValueAnswerB(drw["posicionamiento_pregunta"].ToString());
                        else arAnsw = objAbstractaCaptureView.GetValueAnswer(drw["posicionamiento_pregunta"].ToString());
                        respuestaAlpha = arAnsw[1];
                        IDRespuesta = ModelUtils.ParseInt(arAnsw[0], -1);
                        // A plain number parses directly. Anything else yields -1 and goes on to
                        // the evaluation below.
                        respuesta = ModelUtils.ParseDecimal(arAnsw[1], -1);
                        // Empty text produces no row for that pass, so a question can end up with
                        // zero, one or two rows.
                        if (respuestaAlpha.Length > 0)
                        {
                            if (respuesta == -1)
                            {
                                try
                                {
                                    // Trims the text and turns each space into '+' before handing
                                    // it to ModelUtils.Evaluate, so " 2 5 " is passed as "2+5". If
                                    // evaluation or conversion throws, the value becomes 0 and the
                                    // row is still saved.
                                    respuesta = Convert.ToDecimal(ModelUtils.Evaluate(arAnsw[1].Trim().Replace(" ", "+")));
                                }
                                catch
                                {
                                    respuesta = 0;
                                }
                            }
                            drAnswer["id_respuestas_prueba"] = IDRespuesta;
                            // Text is stored as entered, without upper-casing, and resp_seleccion
                            // is never set on these rows.
                            drAnswer["resp_alpha"] = respuestaAlpha ;
                            drAnswer["resp_numero"] = respuesta;
                            dtbAnswers.Rows.Add(drAnswer);
                        }
                    }
                }
            }

            if (dtbAnswers.Rows.Count > 0)
            {
                // Borra Respuestas para la Seccion                     
                objModel.DeleteAnswersTermanBySection((long)dtbAnswers.Rows[0]["id_examen_persona"],
                                                    (int)dtbAnswers.Rows[0]["id_preguntas_prueba"]);

                objModel.SaveAnswers3(dtbAnswers);
                objModel.SaveExamSection((long)dtbAnswers.Rows[0]["id_examen_persona"], objAbstractaCaptureView.SectionID,
                    false, 0);
            }
            else
            {
                objModel.DeleteAnswersIABySection(objAbstractaCaptureView.ExamID, objAbstractaCaptureView.SectionID);
            }
        }

        /// <summary>
        /// Same walk as SaveAnswers_Task8 with no storage calls, so the result is the number of
        /// non-empty A and B entries. For example, three questions with A filled on all and B
        /// filled on one give 4.
        /// </summary>
        public int CountAnswers_Task8()
        {
            DataTable dtbQuestionsAnswers;
            string[] arAnsw;
            DataRow drAnswer;
            decimal respuesta = 0;
            string respuestaAlpha = "";
            int IDRespuesta = -1;
            int IDPregunta = -1;
            bool isTaskB = false;

            dtbQuestionsAnswers = objModel.GetAbstractaQuestionsAnswersBySectionID(
                        objAbstractaCaptureView.LanguageID, objAbstractaCaptureView.SectionID);
            DataTable dtbAnswers = objModel.GetExamAnswer(-1);
            foreach (DataRow drw in dtbQuestionsAnswers.Rows)
            {
                if (IDPregunta != ModelUtils.ParseInt(drw["id_preguntas_prueba"].ToString(), -1))
                {
                    for (int cont2 = 1; cont2 <= 2; cont2++)
                    {
                        if (cont2 == 2) isTaskB = true; else isTaskB = false;
                        IDPregunta = ModelUtils.ParseInt(drw["id_preguntas_prueba"].ToString(), -1);
                        drAnswer = dtbAnswers.NewRow();
                        drAnswer["id_examen_persona"] = objAbstractaCaptureView.ExamID;
                        drAnswer["id_preguntas_prueba"] = drw["id_preguntas_prueba"];
                        if (isTaskB) arAnsw = objAbstractaCaptureView.GetValueAnswerB(drw["posicionamiento_pregunta"].ToString());
                        else arAnsw = objAbstractaCaptureView.GetValueAnswer(drw["posicionamiento_pregunta"].ToString());
                        respuestaAlpha = arAnsw[1];
                        IDRespuesta = ModelUtils.ParseInt(arAnsw[0], -1);
                        respuesta = ModelUtils.ParseDecimal(arAnsw[1], -1);
                        if (respuestaAlpha.Length > 0)
                        {
                            if (respuesta == -1)
                            {
                                try
                                {
                                    respuesta = Convert.ToDecimal(ModelUtils.Evaluate(arAnsw[1].Trim().Replace(" ", "+")));
                                }
                                catch
                                {
                                    respuesta = 0;
                                }
                            }
                            drAnswer["id_respuestas_prueba"] = IDRespuesta;
                            drAnswer["resp_alpha"] = respuestaAlpha;
                            drAnswer["resp_numero"] = respuesta;
                            dtbAnswers.Rows.Add(drAnswer);
                        }
                    }
                }
            }

            return dtbAnswers.Rows.Count;
        }

        /// <summary>
        /// Chooses between two capture shapes for each question by its number of answer rows. More
        /// than five means a grid read from GetSquareValues; five or fewer means one slot per
        /// answer row, read by slot number. Every saved row gets resp_mas 1 and a resp_numero from
        /// evaluating its text.
        /// </summary>
        public void SaveAnswers_Task10()
        {
            DataTable dtbQuestionsAnswers;
            string[] arAnsw;
            DataRow drAnswer;
            decimal respuesta = 0;
            string respuestaAlpha = "";
            int IDRespuesta = -1;
            int IDPregunta = -1;
            int existsSquares;
            decimal valueForCount = 0;

            dtbQuestionsAnswers = objModel.GetAbstractaQuestionsAnswersBySectionID(
                        objAbstractaCaptureView.LanguageID, objAbstractaCaptureView.SectionID);
            DataTable dtbAnswers = objModel.GetExamAnswer(-1);
            // Running position for grid entries. It is not reset between questions and advances
            // for every grid entry, whether that entry is saved or not.
            int question = 1;
            foreach (DataRow drw in dtbQuestionsAnswers.Rows)
            {
                if (IDPregunta != ModelUtils.ParseInt(drw["id_preguntas_prueba"].ToString(), -1))
                {
                    IDPregunta = ModelUtils.ParseInt(drw["id_preguntas_prueba"].ToString(), -1);
                    // Number of answer rows for this question, used both to pick the shape and as
                    // the slot count.
                    existsSquares = dtbQuestionsAnswers.Select("id_preguntas_prueba=" + drw["id_preguntas_prueba"]).Count();
                    if (existsSquares > 5)
                    {
                        // The grid is fetched from the view again for each question that takes
                        // this branch; its entries do not depend on the question's own row.
                        string[][] dataSquare = objAbstractaCaptureView.GetSquareValues();
                        drAnswer = dtbAnswers.NewRow();
                        for (int cont = 0; cont < dataSquare.Length - 1; cont++)
                        {
                            // Each entry holds the text at [0] and the answer ID at [2]. An entry
                            // is saved only when all three of its first fields are non-empty.
                            if (dataSquare[cont][0] != "" && dataSquare[cont][1] != "" && dataSquare[cont][2] != "")
                            {
                                drAnswer = dtbAnswers.NewRow();
                                drAnswer["id_examen_persona"] = objAbstractaCaptureView.ExamID;
                                drAnswer["id_respuestas_prueba"] = dataSquare[cont][2].ToString();
                                drAnswer["id_preguntas_prueba"] = drw["id_preguntas_prueba"];
                                drAnswer["resp_alpha"] = dataSquare[cont][0].ToString();
                                // For example, with entries 1 and 3 filled and entry 2 empty, the
                                // saved rows get 1 and 3, because question also advances for the
                                // empty entry.
                                drAnswer["resp_seleccion"] = question;
                                try
                                {
                                    valueForCount = Convert.ToDecimal(ModelUtils.Evaluate(dataSquare[cont][0].Trim().Replace(" ", "+")));
                                }catch{
                                    valueForCount = 0;
                                }
                                drAnswer["resp_numero"] = valueForCount;
                                drAnswer["resp_mas"] = 1;
                                dtbAnswers.Rows.Add(drAnswer);
                            }
                            question++;
                        }
                    }
                    else
                    {
                        drAnswer = dtbAnswers.NewRow();
                        // For a question with three answer rows, slots 1, 2 and 3 are read, each
                        // passed to the view as text together with the total 3.
                        for (int cont = 0; cont < existsSquares; cont++)
                        {
                            drAnswer = dtbAnswers.NewRow();
                            drAnswer["id_examen_persona"] = objAbstractaCaptureView.ExamID;
                            drAnswer["id_preguntas_prueba"] = drw["id_preguntas_prueba"];
                            arAnsw = objAbstractaCaptureView.GetValueAnswer(drw["posicionamiento_pregunta"].ToString(), (cont + 1).ToString(), existsSquares);
                            respuestaAlpha = arAnsw[1];
                            IDRespuesta = ModelUtils.ParseInt(arAnsw[0], -1);
                            respuesta = ModelUtils.ParseDecimal(arAnsw[1], -1);
                            // Replaces certain fixed answer IDs according to the slot number
                            // before they are stored; other IDs pass through unchanged. The first
                            // rule also requires exactly three slots.
                            if (IDRespuesta == 2304 && existsSquares == 3 && (cont + 1) == 2) IDRespuesta = 2327;
                            if (IDRespuesta == 2305 && (cont + 1) == 2) IDRespuesta = 2331;
                            if (IDRespuesta == 2305 && (cont + 1) == 3) IDRespuesta = 2332;
                            if (!String.IsNullOrEmpty(respuestaAlpha))
                            {
                                if (respuestaAlpha.Length > 0)
                                {
                                    drAnswer["id_respuestas_prueba"] = IDRespuesta;
                                    drAnswer["resp_alpha"] = respuestaAlpha;
                                    drAnswer["resp_numero"] = respuesta;
                                    // Here resp_seleccion holds the 1-based slot number rather
                                    // than the running grid position.
                                    drAnswer["resp_seleccion"] = (cont + 1);
                                    try
                                    {
                                        valueForCount = Convert.ToDecimal(ModelUtils.Evaluate(arAnsw[1].Trim().Replace(" ", "+")));
                                    }
                                    catch
                                    {
                                        valueForCount = 0;
                                    }
                                    // Evaluated the same way as in the grid branch, with 0 when
                                    // evaluation throws.
                                    drAnswer["resp_numero"] = valueForCount;
                                    drAnswer["resp_mas"] = 1;
                                    dtbAnswers.Rows.Add(drAnswer);
                                }
                            }
                        }
                    }
                }
            }

            if (dtbAnswers.Rows.Count > 0)
            {
                // Borra Respuestas para la Seccion                     
                objModel.DeleteAnswersTermanBySection((long)dtbAnswers.Rows[0]["id_examen_persona"],
                                                    (int)dtbAnswers.Rows[0]["id_preguntas_prueba"]);

                objModel.SaveAnswers3(dtbAnswers);
                objModel.SaveExamSection((long)dtbAnswers.Rows[0]["id_examen_persona"], objAbstractaCaptureView.SectionID,
                    false, 0);
            }
            else
            {
                objModel.DeleteAnswersIABySection(objAbstractaCaptureView.ExamID, objAbstractaCaptureView.SectionID);
            }
        }

        /// <summary>
        /// Repeats the walk of SaveAnswers_Task10 without storage and returns the number of rows
        /// built. The ID rewrites in the save only change IDs, not which rows are built, so both
        /// give the same count.
        /// </summary>
        public int CountAnswers_Task10()
        {
            DataTable dtbQuestionsAnswers;
            string[] arAnsw;
            DataRow drAnswer;
            decimal respuesta = 0;
            string respuestaAlpha = "";
            int IDRespuesta = -1;
            int IDPregunta = -1;
            int existsSquares;
            decimal valueForCount = 0;

            dtbQuestionsAnswers = objModel.GetAbstractaQuestionsAnswersBySectionID(
                        objAbstractaCaptureView.LanguageID, objAbstractaCaptureView.SectionID);
            DataTable dtbAnswers = objModel.GetExamAnswer(-1);
            int question = 1;
            foreach (DataRow drw in dtbQuestionsAnswers.Rows)
            {
                if (IDPregunta != ModelUtils.ParseInt(drw["id_preguntas_prueba"].ToString(), -1))
                {
                    IDPregunta = ModelUtils.ParseInt(drw["id_preguntas_prueba"].ToString(), -1);
                    // Same shape switch as in the save: more than five answer rows selects the
                    // grid.
                    existsSquares = dtbQuestionsAnswers.Select("id_preguntas_prueba=" + drw["id_preguntas_prueba"]).Count();
                    if (existsSquares > 5)
                    {
                        string[][] dataSquare = objAbstractaCaptureView.GetSquareValues();
                        drAnswer = dtbAnswers.NewRow();
                        for (int cont = 0; cont < dataSquare.Length - 1; cont++)
                        {
                            if (dataSquare[cont][0] != "" && dataSquare[cont][1] != "" && dataSquare[cont][2] != "")
                            {
                                drAnswer = dtbAnswers.NewRow();
                                drAnswer["id_examen_persona"] = objAbstractaCaptureView.ExamID;
                                drAnswer["id_respuestas_prueba"] = dataSquare[cont][2].ToString();
                                drAnswer["id_preguntas_prueba"] = drw["id_preguntas_prueba"];
                                drAnswer["resp_alpha"] = dataSquare[cont][0].ToString();
                                drAnswer["resp_seleccion"] = question;
                                try
                                {
                                    valueForCount = Convert.ToDecimal(ModelUtils.Evaluate(dataSquare[cont][0].Trim().Replace(" ", "+")));
                                }
                                catch
                                {
                                    valueForCount = 0;
                                }
                                drAnswer["resp_numero"] = valueForCount;
                                drAnswer["resp_mas"] = 1;
                                dtbAnswers.Rows.Add(drAnswer);
                            }
                            question++;
                        }
                    }
                    else
                    {
                        drAnswer = dtbAnswers.NewRow();
                        for (int cont = 0; cont < existsSquares; cont++)
                        {
                            drAnswer = dtbAnswers.NewRow();
                            drAnswer["id_examen_persona"] = objAbstractaCaptureView.ExamID;
                            drAnswer["id_preguntas_prueba"] = drw["id_preguntas_prueba"];
                            arAnsw = objAbstractaCaptureView.GetValueAnswer(drw["posicionamiento_pregunta"].ToString(), (cont + 1).ToString(), existsSquares);
                            respuestaAlpha = arAnsw[1];
                            IDRespuesta = ModelUtils.ParseInt(arAnsw[0], -1);
                            respuesta = ModelUtils.ParseDecimal(arAnsw[1], -1);
                            if (!String.IsNullOrEmpty(respuestaAlpha))
                            {
                                if (respuestaAlpha.Length > 0)
                                {
                                    drAnswer["id_respuestas_prueba"] = IDRespuesta;
                                    drAnswer["resp_alpha"] = respuestaAlpha;
                                    drAnswer["resp_numero"] = respuesta;
                                    drAnswer["resp_seleccion"] = (cont + 1);
                                    try
                                    {
                                        valueForCount = Convert.ToDecimal(ModelUtils.Evaluate(arAnsw[1].Trim().Replace(" ", "+")));
                                    }
                                    catch
                                    {
                                        valueForCount = 0;
                                    }
                                    drAnswer["resp_numero"] = valueForCount;
                                    drAnswer["resp_mas"] = 1;
                                    dtbAnswers.Rows.Add(drAnswer);
                                }
                            }
                        }
                    }
                }
            }

            return dtbAnswers.Rows.Count;
        }

        /// <summary>
        /// Builds a first row per question from GetValueAnswer and, when the section position is 9,
        /// a second row from GetValueAnswerB. Each row needs a non-negative value from
        /// GetRespValueAnswer, without the single-answer exception found in SaveAnswers. Text is
        /// stored as entered.
        /// </summary>
        public void SaveAnswers_Task9()
        {
            DataTable dtbQuestionsAnswers;
            string[] arAnsw;
            DataRow drAnswer;
            int respuesta = 0;
            string respuestaAlpha = "";
            int IDRespuesta = -1;
            int IDPregunta = -1;

            dtbQuestionsAnswers = objModel.GetAbstractaQuestionsAnswersBySectionID(
                        objAbstractaCaptureView.LanguageID, objAbstractaCaptureView.SectionID);
            
            DataTable dtbAnswers = objModel.GetExamAnswer(-1);
            
            foreach (DataRow drw in dtbQuestionsAnswers.Rows)
            {
                if (IDPregunta != ModelUtils.ParseInt(drw["id_preguntas_prueba"].ToString(), -1))
                {
                    IDPregunta = ModelUtils.ParseInt(drw["id_preguntas_prueba"].ToString(), -1);
                    drAnswer = dtbAnswers.NewRow();
                    drAnswer["id_examen_persona"] = objAbstractaCaptureView.ExamID;
                    drAnswer["id_preguntas_prueba"] = drw["id_preguntas_prueba"];
                    arAnsw = objAbstractaCaptureView.GetValueAnswer(drw["posicionamiento_pregunta"].ToString());
                    respuestaAlpha = arAnsw[1];
                    IDRespuesta = ModelUtils.ParseInt(arAnsw[0], -1);
                    // A negative result from GetRespValueAnswer means this entry adds no row.
                    respuesta = objAbstractaCaptureView.GetRespValueAnswer(respuestaAlpha);
                    if (respuesta >= 0)
                    {
                        drAnswer["id_respuestas_prueba"] = IDRespuesta;
                        drAnswer["resp_alpha"] = respuestaAlpha;
                        drAnswer["resp_seleccion"] = respuesta;
                        drAnswer["resp_numero"] = respuesta;
                        dtbAnswers.Rows.Add(drAnswer);
                    }

                    // Only position 9 reads the B entry; at any other position each question
                    // yields at most one row.
                    if (objAbstractaCaptureView.SectionPosition == 9)
                    {
                        drAnswer = dtbAnswers.NewRow();
                        drAnswer["id_examen_persona"] = objAbstractaCaptureView.ExamID;
                        drAnswer["id_preguntas_prueba"] = drw["id_preguntas_prueba"];
                        arAnsw = objAbstractaCaptureView.GetValueAnswerB(drw["posicionamiento_pregunta"].ToString());
                        respuestaAlpha = arAnsw[1];
                        IDRespuesta = ModelUtils.ParseInt(arAnsw[0], -1);
                        respuesta = objAbstractaCaptureView.GetRespValueAnswer(respuestaAlpha);
                        if (respuesta >= 0)
                        {
                            drAnswer["id_respuestas_prueba"] = IDRespuesta;
                            drAnswer["resp_alpha"] = respuestaAlpha;
                            drAnswer["resp_seleccion"] = respuesta;
                            drAnswer["resp_numero"] = respuesta;
                            dtbAnswers.Rows.Add(drAnswer);
                        }
                    }
                }
            }

            if (dtbAnswers.Rows.Count > 0)
            {
                // Borra Respuestas para la Seccion                     
                objModel.DeleteAnswersTermanBySection((long)dtbAnswers.Rows[0]["id_examen_persona"],
                                                    (int)dtbAnswers.Rows[0]["id_preguntas_prueba"]);
                if (objAbstractaCaptureView.SectionPosition == 9)
                {
                    objModel.SaveAnswers3(dtbAnswers);
                }
                else
                {
                    objModel.SaveAnswers3(dtbAnswers);
                }
                objModel.SaveExamSection((long)dtbAnswers.Rows[0]["id_examen_persona"], objAbstractaCaptureView.SectionID,
                    false, 0);
            }
            else
            {
                objModel.DeleteAnswersIABySection(objAbstractaCaptureView.ExamID, objAbstractaCaptureView.SectionID);
            }
        }

        /// <summary>
        /// Same walk as SaveAnswers_Task9 without storage. For example, at position 9 a question
        /// whose A maps to 2 and whose B maps to a negative value adds 1 to the result.
        /// </summary>
        public int CountAnswers_Task9()
        {
            DataTable dtbQuestionsAnswers;
            string[] arAnsw;
            DataRow drAnswer;
            int respuesta = 0;
            string respuestaAlpha = "";
            int IDRespuesta = -1;
            int IDPregunta = -1;

            dtbQuestionsAnswers = objModel.GetAbstractaQuestionsAnswersBySectionID(
                        objAbstractaCaptureView.LanguageID, objAbstractaCaptureView.SectionID);

            DataTable dtbAnswers = objModel.GetExamAnswer(-1);

            foreach (DataRow drw in dtbQuestionsAnswers.Rows)
            {
                if (IDPregunta != ModelUtils.ParseInt(drw["id_preguntas_prueba"].ToString(), -1))
                {
                    IDPregunta = ModelUtils.ParseInt(drw["id_preguntas_prueba"].ToString(), -1);
                    drAnswer = dtbAnswers.NewRow();
                    drAnswer["id_examen_persona"] = objAbstractaCaptureView.ExamID;
                    drAnswer["id_preguntas_prueba"] = drw["id_preguntas_prueba"];
                    arAnsw = objAbstractaCaptureView.GetValueAnswer(drw["posicionamiento_pregunta"].ToString());
                    respuestaAlpha = arAnsw[1];
                    IDRespuesta = ModelUtils.ParseInt(arAnsw[0], -1);
                    respuesta = objAbstractaCaptureView.GetRespValueAnswer(respuestaAlpha);
                    if (respuesta >= 0)
                    {
                        drAnswer["id_respuestas_prueba"] = IDRespuesta;
                        drAnswer["resp_alpha"] = respuestaAlpha;
                        drAnswer["resp_seleccion"] = respuesta;
                        drAnswer["resp_numero"] = respuesta;
                        dtbAnswers.Rows.Add(drAnswer);
                    }

                    if (objAbstractaCaptureView.SectionPosition == 9)
                    {
                        drAnswer = dtbAnswers.NewRow();
                        drAnswer["id_examen_persona"] = objAbstractaCaptureView.ExamID;
                        drAnswer["id_preguntas_prueba"] = drw["id_preguntas_prueba"];
                        arAnsw = objAbstractaCaptureView.GetValueAnswerB(drw["posicionamiento_pregunta"].ToString());
                        respuestaAlpha = arAnsw[1];
                        IDRespuesta = ModelUtils.ParseInt(arAnsw[0], -1);
                        respuesta = objAbstractaCaptureView.GetRespValueAnswer(respuestaAlpha);
                        if (respuesta >= 0)
                        {
                            drAnswer["id_respuestas_prueba"] = IDRespuesta;
                            drAnswer["resp_alpha"] = respuestaAlpha;
                            drAnswer["resp_seleccion"] = respuesta;
                            drAnswer["resp_numero"] = respuesta;
                            dtbAnswers.Rows.Add(drAnswer);
                        }
                    }
                }
            }

            return dtbAnswers.Rows.Count;
        }

        /// <summary>
        /// Loads the grid rows for one question of the current exam, stores their count in the
        /// view's NumberOfQuestions and returns the table typed as object. The exam ID is narrowed
        /// to int for the query.
        /// </summary>
        public object GetSquareData(int idQuestion)
        {
            DataTable dtbAnswer = objModel.GetAbstractaQuestionsAnswersTask10_Square_BySectionID(
                                  (int)objAbstractaCaptureView.ExamID, idQuestion);
            objAbstractaCaptureView.NumberOfQuestions = dtbAnswer.Rows.Count;
            return dtbAnswer;
        }

        #endregion

        #region Unlocking Section
        /// <summary>
        /// Runs when the view raises UnlockSection. It passes the exam ID, narrowed to int and
        /// widened back to long, together with the section ID to the model's unlock.
        /// </summary>
        public void UnlockSection()
        {
            objModel.UnlockSectionExam((long)((int)objAbstractaCaptureView.ExamID), 
                                        objAbstractaCaptureView.SectionID);
        }
        #endregion
    }
}
