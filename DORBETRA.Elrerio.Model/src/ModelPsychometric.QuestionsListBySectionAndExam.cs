/*
 * Builds a table of the non-demo questions of one questionnaire section that a given exam has not
 * yet answered, in position order. A single LINQ to SQL query filters the question view against
 * the exam's recorded answers, and the result is turned into a DataTable before the data context
 * is disposed.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Data.Common;
using System.Linq.Expressions;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric : ModelBase
    {
        /// <summary>
        /// Questions whose isDemo is null count as non-demo, the same as false.
        /// </summary>
        public DataTable GetQuestionsListBySectionAndExam(int sectionQuestionnaireID, long examID)
        {
            using (ElrerioDataContext objElrerioContext = new ElrerioDataContext())
            {
                // A question is left out when, for this exam, at least one of its question and
                // answer pairs occurs exactly once. The answers are grouped by that pair, only
                // groups with a count of one are kept, and their question IDs are collected.
                var Result = from PP in objElrerioContext.Preguntas_Prueba_View
                             where (PP.id_seccion_cuestionario == sectionQuestionnaireID && (PP.isDemo == false || PP.isDemo == null))
                                        && !(from T1 in objElrerioContext.Respuestas_examen_persona.Where(ERP => ERP.id_examen_persona == examID)
                                                 .GroupBy(ERP => new { ERP.id_preguntas_prueba, ERP.id_respuestas_prueba })
                                                 .Where(GPR => GPR.Count(p => p.id_preguntas_prueba == p.id_preguntas_prueba) == 1)
                                                 .Select(GPR => new { GPR.Key.id_preguntas_prueba, GPR.Key.id_respuestas_prueba })
                                             group T1 by T1.id_preguntas_prueba into GPO
                                             select GPO.Key).Contains(PP.id_preguntas_prueba)
                             orderby PP.posicionamiento
                             select new
                             {
                                 PP.id_cuestionario,
                                 PP.id_idioma,
                                 PP.id_preguntas_prueba,
                                 PP.id_seccion_cuestionario,
                                 PP.id_texto,
                                 PP.id_texto_url_imagen,
                                 PP.id_tipo_pregunta,
                                 imagen = PP.imagen == null ? null : PP.imagen.ToArray(),
                                 PP.IsBinary,
                                 PP.isDemo,
                                 PP.posicionamiento,
                                 pregunta_descripcion = PP.pregunta_descripcion,
                                 respuestas_requeridas = PP.respuestas_requeridas,
                                 PP.url_imagen
                             };

                // The query runs only when it is enumerated, so it must be turned into a table
                // here, while the context is still open.
                return Result.AsDataTable();
            }
        }
    }
}
