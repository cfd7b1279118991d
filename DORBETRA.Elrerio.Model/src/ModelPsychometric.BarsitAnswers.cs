/*
 * Reads one stored answer for a question in a person's exam, counting only answer options with the
 * given positioning, and clears a section's Barsit answers by handing the work to the Terman
 * deletion. With no question type it returns the answer's numeric value; with a type it returns
 * the chosen option's id. Each call opens its own data context and disposes it before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Modelo para realizar las consultas relacionadas a las tablas PRUEBAS_PSICOMETRICAS_TBL, PREGUNTAS_PRUEBAS_TBL 
    /// de la base de datos.
    /// </summary>
    public partial class ModelPsychometric : ModelBase
    {
        /// <summary>
        /// Returns null when no row matches; if several rows match, only the first one in query
        /// order is used.
        /// </summary>
        public int? GetBarsitQuerys(int PPBid, long examID, int? id_tipo_preg, int posicionamiento)
        {            
            int? idResp;
            ElrerioDataContext context = new ElrerioDataContext();
            try
            {
                if (!id_tipo_preg.HasValue)
                {
                    var respNum = from REM in context.Respuestas_examen_persona
                                  where (REM.id_preguntas_prueba == PPBid) && (REM.id_examen_persona == examID)
                                  && ((from R in context.Respuestas_prueba where R.id_preguntas_prueba == PPBid && R.posicionamiento == posicionamiento select R.id_respuestas_prueba).Contains(REM.id_respuestas_prueba))
                                  select REM.resp_numero;

                    // Convert.ToInt32 rounds a fractional decimal to the nearest integer, with
                    // ties going to the even one, so 2.5 gives 2 and 3.5 gives 4; a null value
                    // gives null.
                    List<decimal?> list = respNum.ToList();
                    if (list.Count > 0)
                        idResp = list[0].HasValue ? Convert.ToInt32(list[0]) : (int?)null;
                    else
                        idResp = null;
                }
                else
                {
                    var respNum = from REM in context.Respuestas_examen_persona
                                  where (REM.id_preguntas_prueba == PPBid) && (REM.id_examen_persona == examID)
                                  && id_tipo_preg == (int?)5
                                  && ((from R in context.Respuestas_prueba where R.id_preguntas_prueba == PPBid && R.posicionamiento == posicionamiento select R.id_respuestas_prueba).Contains(REM.id_respuestas_prueba))
                                  select REM.id_respuestas_prueba;

                    List<int> list = respNum.ToList();
                    if (list.Count > 0)
                        idResp = Convert.ToInt32(list[0]);
                    else
                        idResp = null;
                }
            }
            finally
            {
                // Runs even when the query throws, so the context is released before the exception
                // leaves the method.
                if (context != null)
                    context.Dispose();
            }

            return idResp;
        }

        public void DeleteAnswersBarsitBySection(long id_examen_persona, int id_preguntas_prueba)
        {
            // Barsit answers for a section are removed with the same logic used for Terman.
            DeleteAnswersTermanBySection(id_examen_persona, id_preguntas_prueba);
        }
    }
}
