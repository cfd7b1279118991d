/*
 * Reads a person's stored exam answers from the Respuestas_examen_persona table and copies them
 * onto question view models or returns single values from them. The two section methods load every
 * answer row for the exam once, then match rows to each question by QuestionId in memory. They
 * change the items of tq.Set.Questions in place and return that same array. GetBarsitQuerys and
 * QuestionsAnsweredByExamCount query one question's answer or the whole exam directly, and only
 * the latter opens its own context.
 */
using DORBETRA.Elrerio.Helper.Classes.ViewModels;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class CaptureModel : BaseModel
    {
        public TestQuestionItem[] GetTMNQuestionsAnswersBySectionID(Entities context, TestQuestionaireViewModel tq)
        {
            // A single query per call fetches all of this exam's rows, so the per-question
            // filtering below costs no further database round trips.
            var respuestas = (from rep in context.Respuestas_examen_persona

                           where rep.id_examen_persona == tq.ExamId
                           select new { rep.id_Respuestas_examen_persona, rep.id_preguntas_prueba, rep.id_respuestas_prueba, rep.resp_mas, rep.resp_alpha }).ToList();

            foreach (TestQuestionItem item in tq.Set.Questions)
            {
                foreach (var rep in respuestas.Where(r => r.id_preguntas_prueba == item.QuestionId).Select(rep => rep).ToList())
                {
                    // Each row whose resp_mas is set goes into the first of six empty answer
                    // slots, in row order. A row with resp_mas of zero or less finds that slot but
                    // writes nothing, so the next row can still use it. Example: rows with
                    // resp_mas 1, 0 and 2 fill answerAlpha and answerAlpha2. Once all six slots
                    // hold text, further rows are ignored.
                    if (rep.resp_mas != null)
                    {
                        if (item.answerAlpha == null || item.answerAlpha == string.Empty)
                        {
                            if (rep.resp_mas > 0)
                                item.answerAlpha = rep.resp_alpha;

                        }
                        else if (item.answerAlpha2 == null || item.answerAlpha2 == string.Empty)
                        {
                            if (rep.resp_mas > 0)
                                item.answerAlpha2 = rep.resp_alpha;
                        }
                        else if (item.answerAlpha3 == null || item.answerAlpha3 == string.Empty)
                        {
                            if (rep.resp_mas > 0)
                                item.answerAlpha3 = rep.resp_alpha;
                        }
                        else if (item.answerAlpha4 == null || item.answerAlpha4 == string.Empty)
                        {
                            if (rep.resp_mas > 0)
                                item.answerAlpha4 = rep.resp_alpha;
                        }
                        else if (item.answerAlpha5 == null || item.answerAlpha5 == string.Empty)
                        {
                            if (rep.resp_mas > 0)
                                item.answerAlpha5 = rep.resp_alpha;
                        }
                        else if (item.answerAlpha6 == null || item.answerAlpha6 == string.Empty)
                        {
                            if (rep.resp_mas > 0)
                                item.answerAlpha6 = rep.resp_alpha;

                        }
                    }
                }


            }
            return tq.Set.Questions;
        }


        public TestQuestionItem[] GetBTAQuestionsAnswersBySectionID(Entities context, TestQuestionaireViewModel tq)
        {
            var respuestas = (from rep in context.Respuestas_examen_persona

                           where rep.id_examen_persona == tq.ExamId
                           select new { rep.id_Respuestas_examen_persona, rep.id_preguntas_prueba, rep.id_respuestas_prueba, rep.resp_mas, rep.resp_alpha }).ToList();

            foreach (TestQuestionItem item in tq.Set.Questions)
            {

                foreach (var rep in respuestas.Where(r => r.id_preguntas_prueba == item.QuestionId).Select(rep => rep).ToList())
                {

                    // Each matching row with a non-null resp_alpha overwrites the last, so the
                    // last such row in query order is kept.
                    if (rep.resp_alpha != null)
                        item.answerAlpha = rep.resp_alpha;
                }
            }
            return tq.Set.Questions;
        }



        public int? GetBarsitQuerys(Entities context, int PPBid, long examID, int? id_tipo_preg, int posicionamiento)
        {

            // With no question type, the row counts only if its chosen answer id belongs to this
            // question's answers at the given posicionamiento, and its resp_numero is returned.
            if (id_tipo_preg == null)
            {
                List<decimal?> RespID = (from REM in context.Respuestas_examen_persona
                                         where REM.id_preguntas_prueba == PPBid && REM.id_examen_persona == examID && context.Respuestas_prueba.Where(R => R.id_preguntas_prueba == PPBid && R.posicionamiento == posicionamiento).Select(R => R.id_respuestas_prueba).Contains(REM.id_respuestas_prueba)
                                         select REM.resp_numero).ToList();
                if (RespID.Count > 0)
                {
                    if (RespID[0] != null)
                    {
                        // The query has no ordering, so the first match is whatever order the
                        // database returns. Convert.ToInt32 rounds a decimal to the nearest
                        // integer, with halves going to the even one.
                        return (Convert.ToInt32(RespID[0]));
                    }
                    else
                        return null;
                }
            }
            else
            {


                // With a type given, only type 5 can match; any other value yields an empty list
                // and the method returns null. For type 5 the chosen answer id itself is returned,
                // not resp_numero.
                List<int> RespID = (from REM in context.Respuestas_examen_persona
                                    where REM.id_preguntas_prueba == PPBid && REM.id_examen_persona == examID && id_tipo_preg == 5 && context.Respuestas_prueba.Where(R => R.id_preguntas_prueba == PPBid && R.posicionamiento == posicionamiento).Select(R => R.id_respuestas_prueba).Contains(REM.id_respuestas_prueba)
                                    select REM.id_respuestas_prueba).ToList();
                if (RespID.Count > 0)
                {
                    return (Convert.ToInt32(RespID[0]));
                }

            }
            return null;

        }

        internal bool QuestionsAnsweredByExamCount(int Examid)
        {
            bool Result = false;
            using (Entities context = new Entities())
            {
                // The result is true when any answer row exists for the exam. Any stops at the
                // first match instead of counting rows.
                Result = context.Respuestas_examen_persona.Where(p => p.id_examen_persona == Examid).Any();
            }
            return Result;
        }

    }
}
