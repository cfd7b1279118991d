/*
 * Lists the non-demo questions of one questionnaire section that have no answer recorded exactly
 * once in a given exam, each with its answer options. One LINQ query left-joins questions to
 * answers, drops those questions, orders by position and is turned into a DataTable before the
 * data context is disposed.
 */
using System;
using System.Linq;

using DORBETRA.Elrerio.Model.LINQExtensions;
using System.Data;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric:ModelBase
    {
        public DataTable GetAnswersBySectionAndExam(int sectionQuestionnaireID, long examID)
        {

            using (ElrerioDataContext objElrerioContext = new ElrerioDataContext())
            {
                #region "Datos"

                // The left join keeps questions that have no answer options, with null answer
                // columns, and a null isDemo counts as not demo.
                var Datos = from PP in objElrerioContext.Preguntas_Prueba_View
                        from RV in objElrerioContext.Respuestas_Prueba_View.Where(p => p.id_preguntas_prueba == PP.id_preguntas_prueba) .DefaultIfEmpty()
                        where PP.id_seccion_cuestionario == sectionQuestionnaireID 
                        && (PP.isDemo != null ? PP.isDemo : false) == (false)
                        && !(from T1 in
                                 (from ERP in objElrerioContext.Respuestas_examen_persona
                                       where ERP.id_examen_persona == examID
                                       group ERP by new
                                       {
                                           // Question and answer pairs recorded exactly once for
                                           // this exam mark a question as answered, and the outer
                                           // grouping yields their distinct question IDs.
                                           ERP.id_preguntas_prueba,
                                           ERP.id_respuestas_prueba
                                       } into GPR
                                       where GPR.Count(p => p.id_preguntas_prueba == p.id_preguntas_prueba) == 1
                                       select new
                                       {
                                           GPR.Key.id_preguntas_prueba,
                                           GPR.Key.id_respuestas_prueba
                                       })
                             group T1 by T1.id_preguntas_prueba into GPO
                             select GPO.Key).Contains(PP.id_preguntas_prueba)
                        orderby PP.posicionamiento, RV.posicionamiento
                        select new
                        {
                            // Both positions are renamed because the two views share that column
                            // name.
                            PP.id_preguntas_prueba,
                            PP.pregunta_descripcion,
                            posicionamiento_pregunta = PP.posicionamiento,
                            RV.id_respuestas_prueba,
                            RV.respuesta_descripcion,
                            posicionamiento_respuesta = RV.posicionamiento,
                            PP.id_tipo_pregunta
                        };
                #endregion

                // Datos is a deferred query, so it has to be read into a table here while the
                // context is still open.
                return Datos.AsDataTable();
            }
        }


    }
}
