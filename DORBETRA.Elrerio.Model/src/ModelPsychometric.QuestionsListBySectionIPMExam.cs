/*
 * Builds a table of the non-demo questions in one questionnaire section that are still open for
 * one exam, sorted by position, and numbers them. A single LINQ to SQL query filters the question
 * view and drops questions found through the exam's responses. AsDataTable turns the result into a
 * DataTable, and a loop then fills its display order column.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Linq.Expressions;
using MethodInfo = System.Reflection.MethodInfo;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric : ModelBase
    {
        #region PREGUNTA
        /// <summary>
        /// Rows come back in posicionamiento order. If the section has no matching questions, the
        /// loop has nothing to number.
        /// </summary>
        public DataTable GetQuestionsListBySectionIPMExam(int sectionQuestionnaireID, long examID)
        {
            int counter;
            DataTable questions;

            counter = 1;

            using (var context = new ElrerioDataContext())
            {
                // A question is left out when, among the exam's responses, some pair of question
                // and answer ids occurs in exactly one row with a non-null question id. Those
                // pairs are reduced to distinct question ids for the Contains test. An isDemo of
                // null counts as not a demo.
                questions = (from P in context.Preguntas_Prueba_View
                             where P.id_seccion_cuestionario == sectionQuestionnaireID && (P.isDemo == false || P.isDemo == null) && !(
                                (from ERP in context.Respuestas_examen_persona
                                 where ERP.id_examen_persona == examID
                                 group ERP by new
                                 {
                                     ERP.id_preguntas_prueba,
                                     ERP.id_respuestas_prueba
                                 } into GPO
                                 where GPO.Count(p => p.id_preguntas_prueba != null) == 1
                                 select new
                                 {
                                     GPO.Key.id_preguntas_prueba,
                                     GPO.Key.id_respuestas_prueba
                                 }).GroupBy(
                                    RES => RES.id_preguntas_prueba
                                 ).Select(
                                    GPR => GPR.Key
                                 )
                             ).Contains(P.id_preguntas_prueba)
                             orderby P.posicionamiento
                             select new
                             {
                                 // Set to 0 only so the column exists in the table; the loop below
                                 // overwrites it.
                                 orden = 0,
                                 P.id_cuestionario,
                                 P.id_idioma,
                                 P.id_preguntas_prueba,
                                 P.id_seccion_cuestionario,
                                 P.id_texto,
                                 P.id_texto_url_imagen,
                                 P.id_tipo_pregunta,
                                 P.imagen,
                                 P.IsBinary,
                                 P.isDemo,
                                 P.posicionamiento,
                                 P.pregunta_descripcion,
                                 P.respuestas_requeridas,
                                 P.url_imagen
                             }).AsDataTable();

                // Numbers the rows from 1 in sorted order, so three rows get orden 1, 2 and 3.
                foreach (DataRow question in questions.Rows)
                {
                    question["orden"] = counter;
                    counter += 1;
                }
            }

            return questions;
        }
        #endregion
    }
}
