/*
 * Builds one table listing every non-demo question in a questionnaire section for one person's
 * exam, with answered questions and their recorded answers first, followed by the unanswered ones
 * with empty answer columns.
 */
using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Net.Mail;
using System.Text.RegularExpressions;using DORBETRA.Elrerio.Model;
using DORBETRA.Elrerio.Model.LINQExtensions;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq.SqlClient;
using MultiLanguageControls;

namespace DORBETRA.Elrerio.Model
{
  public partial class ModelPsychometric : ModelBase
  {
    public DataTable GetBarsitQuestionsAnswersBySectionID(long examID, int sectionQuestID)
    {
      DataTable Dt;

      using (ElrerioDataContext context = new ElrerioDataContext())
      {
        // Answered questions are those whose response rows match this exam; the row set is
        // materialized with ToList before Distinct, so duplicates are removed in memory, comparing
        // every projected value.
        var answeredQuestions = (from PPB in context.Preguntas_prueba
            from REX in context.Respuestas_examen_persona.Where(re => re.id_preguntas_prueba == PPB.id_preguntas_prueba).DefaultIfEmpty()
            where (PPB.id_seccion_cuestionario == sectionQuestID && REX.id_examen_persona == examID && PPB.isDemo == false)
            select new
            {
              id_preguntas_prueba = PPB.id_preguntas_prueba,
              posicionamiento = PPB.posicionamiento,
              id_tipo_pregunta = PPB.id_tipo_pregunta,
              id_respuesta_prueba  = (PPB.id_tipo_pregunta != 5) ? (int?)REX.id_respuestas_prueba : GetBarsitQuerys(PPB.id_preguntas_prueba, examID, PPB.id_tipo_pregunta, 1),
              resp_seleccion       = (PPB.id_tipo_pregunta != 5) ? REX.resp_seleccion           : GetBarsitQuerys(PPB.id_preguntas_prueba, examID, null                , 1),
              id_respuesta_prueba2 = GetBarsitQuerys(PPB.id_preguntas_prueba, examID, PPB.id_tipo_pregunta, 2),
              resp_seleccion2      = GetBarsitQuerys(PPB.id_preguntas_prueba, examID, null                , 2)
            })
            .ToList()
            .Distinct();

        // Unanswered questions are those with no response row at all for this exam, ordered by
        // position.
        var unansweredQuestions = (from PPB in context.Preguntas_prueba
                      where (PPB.id_seccion_cuestionario == sectionQuestID && PPB.isDemo == false &&
                        !(from REP in context.Respuestas_examen_persona
                           where REP.id_examen_persona == examID 
                           select REP.id_preguntas_prueba)
                                               .Distinct()
                                               .Contains(PPB.id_preguntas_prueba))
                      orderby PPB.posicionamiento
                      select new
                      {
                        id_preguntas_prueba = PPB.id_preguntas_prueba,
                        posicionamiento = PPB.posicionamiento,
                        id_tipo_pregunta = PPB.id_tipo_pregunta,
                        id_respuesta_prueba = (int?)null,
                        resp_seleccion  = (int?)null,
                        id_respuesta_prueba2  = (int?)null,
                        resp_seleccion2  = (int?)null
                      })
                      .Distinct();

        // The table is built inside the using block so both queries run before the context is
        // disposed.
        Dt = answeredQuestions.Concat(unansweredQuestions).AsDataTable();
      }

      return Dt;
    }
  }
}
