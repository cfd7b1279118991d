/*-------------------------------------------------------
Descripcion: Modelo que gestiona el control de datos de la solucion IPM
*/
using System;
using System.Linq;
using System.Data;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric : ModelBase
    {
        /// <summary>
        /// +Fecha: 18-02-2013
        /// +Desc: Metodo que retorna la preguntas con las respectivas
        ///        respuestas que tenga alguna seccion en especifico
        ///        y que aun no han sido contestadas en el examen indicado
        /// </summary>
        /// <param name="sectionQuestionnaireID">Id representativo de la seccion</param>
        /// <param name="examID">Id del examen de la persona</param>
        /// <returns>Datatable con las respuestas y preguntas asociadas a una seccion determinada</returns>
        public DataTable GetAnswersBySectionIPM(int sectionQuestionnaireID, long examID)
        {
            // The table is built before the context is disposed, so the query runs entirely inside
            // this block.
            using (var objPyxoomContext = new PyxoomDataContext())
            {
                // Left join via DefaultIfEmpty: a question with no answer options still yields one
                // row, with the answer columns null, so callers must accept null answer ids and
                // positions.
                return (from P in objPyxoomContext.Preguntas_Prueba_View
                        from R in objPyxoomContext.Respuestas_Prueba_View
                            .Where(p => p.id_preguntas_prueba == P.id_preguntas_prueba)
                            .DefaultIfEmpty()
                        where P.id_seccion_cuestionario == sectionQuestionnaireID && (P.isDemo == null ? false : P.isDemo) == false
                        && !((from ERP in objPyxoomContext.Respuestas_examen_persona
                               where ERP.id_examen_persona == examID
                               group ERP by new
                               {
                                   // Grouping by question and answer pair, then keeping groups
                                   // with a count of one, drops any pair recorded more than once
                                   // in this exam; a question counts as answered only through such
                                   // single records.
                                   ERP.id_preguntas_prueba,
                                   ERP.id_respuestas_prueba
                               } into GPO
                               where GPO.Count(p => (int?)p.id_preguntas_prueba != null) == 1
                               select new
                               {
                                   // Regrouping by question id reduces the answered pairs to
                                   // distinct question ids for the Contains exclusion.
                                   GPO.Key.id_preguntas_prueba,
                                   GPO.Key.id_respuestas_prueba
                               }).GroupBy(RES => RES.id_preguntas_prueba)
                              .Select(GPR => GPR.Key).Contains(P.id_preguntas_prueba))
                        orderby P.posicionamiento
                        select new
                        {
                            // Rows repeat the question columns once per answer option.
                            P.id_preguntas_prueba,
                            P.pregunta_descripcion,
                            posicionamiento_pregunta = P.posicionamiento,
                            R.id_respuestas_prueba,
                            R.respuesta_descripcion,
                            posicionamiento_respuesta = R.posicionamiento,
                            P.id_tipo_pregunta
                        }).AsDataTable();
            }
        }
    }
}
