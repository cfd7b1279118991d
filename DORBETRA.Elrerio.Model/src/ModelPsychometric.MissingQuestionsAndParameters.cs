/*
 * Reads exam progress and company settings, opening a new PyxoomDataContext in each method and
 * disposing it before the method returns. One query counts a questionnaire's unanswered non-demo
 * questions for an exam. Another returns a question's grid values as a DataTable. Two more find a
 * per-company parameter by a fixed stored name, decrypt its value and read it as a bool.
 */
using System;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric : ModelBase
    {
        public int GetMissingQuestions(long ExamID, int questionnaireID)
        {
            using (PyxoomDataContext objPyxoomContext = new PyxoomDataContext())
            {
                // A question counts as missing when it is not a demo question, belongs to the
                // questionnaire, and no answer row for this exam holds its ID. For example, 10
                // such questions with answers to 7 of them gives 3. Several answers to one
                // question still remove it only once, and answers to questions outside the
                // questionnaire change nothing.
                var missingQuestionIDs = objPyxoomContext.Preguntas_prueba.Where(
                                            PP => PP.isDemo == false &&
                                            PP.id_cuestionario == questionnaireID &&
                                            !objPyxoomContext.Respuestas_examen_persona.Where(RES => RES.id_examen_persona == ExamID).Select(RES => RES.id_preguntas_prueba).Contains(PP.id_preguntas_prueba)).Select(PP => PP.id_preguntas_prueba);
                // The matching IDs are loaded into a list first and then counted in memory.
                return missingQuestionIDs.ToList().Count();
            }
        }

        public DataTable GetSquareValues(int questionId)
        {
            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                // Each row carries the question ID, its x and y positions and its value. The
                // DataTable is built inside the using block, while the context is still open.
                return context.Preguntas_Cuadro_Valores.Where(P => P.id_preguntas_prueba == questionId).Select(
                            P => new
                                {
                                    id_preguntas_prueba = P.id_preguntas_prueba,
                                    posicionx = P.posicionx,
                                    posiciony = P.posiciony,
                                    valor = P.valor
                                }).AsDataTable();
            }
        }

        public Boolean GetStandardGeneration(int companyID)
        {
            // This constant is compared as is with nombre_parametro, so it must match the stored
            // name character for character.
            const string generation = "kwmgRacUAw9Eiz4IWVQ4qhGXEHvL1aljmHgrJ0czR6U=";

            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                var ParameterGeneration =
                            (from PE in context.Parametros_Empresa
                             join EPE in context.Empresa_Parametros_Empresa on PE.id_parametro equals EPE.id_parametro
                             where EPE.id_empresa == companyID && PE.nombre_parametro == generation
                             select new { PE , EPE }).Select(pe => new { valor = this.Decrypt(pe.EPE.valor) }).FirstOrDefault();
                // FirstOrDefault yields null when the company has no row for this parameter, and
                // then false is returned. bool.Parse accepts only "True" or
                // "False" in any case, with surrounding spaces allowed; any other decrypted text
                // throws FormatException.
                return ParameterGeneration != null && bool.Parse(ParameterGeneration.valor);
            }
        }

        public Boolean SendNotification(int companyID)
        {
            // This constant is matched exactly against nombre_parametro, just like the name in
            // GetStandardGeneration.
            const string Send = "9tsIOxzUlpXCtx8cenAIWogPgZNTHhp1pF/8BLOEkqA=";

            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                var ParameterSend =
                            (from PE in context.Parametros_Empresa
                             join EPE in context.Empresa_Parametros_Empresa on PE.id_parametro equals EPE.id_parametro
                             where EPE.id_empresa == companyID && PE.nombre_parametro == Send
                             select new { PE , EPE}).Select(pe => new { valor = this.Decrypt(pe.EPE.valor) }).FirstOrDefault();
                // If several rows match, only the first one returned decides the result, since the
                // query has no ordering.
                return ParameterSend != null && bool.Parse(ParameterSend.valor);
            }
        }
    }
}
