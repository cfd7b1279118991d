/*
 * Reads demo questions with their answer choices into a DataTable, and clears stored Cleaver
 * results for one exam within one process. Each method opens its own ElrerioDataContext and
 * disposes it before returning, so the two share no state and can be called in any order. The
 * first method returns one row per question-answer pair and can decrypt the answer texts. The
 * second method deletes only when the exam has been answered and has saved answers.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlTypes;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric : ModelBase
    {

        public DataTable GetIPMDemoQuestions(int languageID, int sectionID, bool decrypt)
        {
            var oReturn = new DataTable();
            using (ElrerioDataContext objElrerioContext = new ElrerioDataContext())
            {

                // The inner join yields one row per answer, so a question with four answers
                // appears four times, sorted by the question's position. Questions with no answers
                // are dropped.
                var query = from  P in objElrerioContext.Preguntas_Prueba_View
                            join R in objElrerioContext.Respuestas_prueba on P.id_preguntas_prueba equals R.id_preguntas_prueba
                            where P.id_seccion_cuestionario == sectionID && P.isDemo == true && P.id_idioma == languageID                    
                            orderby P.posicionamiento 
                            select new
                            {
                                // resp_alpha takes the answer's text through Single, which throws
                                // if the text id matches zero or several Texto_idioma rows.
                                // resp_seleccion is 1 only for the answer at position 1; for
                                // example, positions 1, 2 and 3 give 1, 0 and 0.
                                P.id_cuestionario
                                ,P.id_idioma
                                ,P.id_preguntas_prueba
                                ,P.id_seccion_cuestionario
                                ,P.id_texto
                                ,P.id_tipo_pregunta
                                ,P.pregunta_descripcion
                                ,P.IsBinary
                                ,P.isDemo
                                ,P.posicionamiento
                                ,P.respuestas_requeridas
                                ,resp_alpha = objElrerioContext.Texto_idioma.Where(TI => TI.id_texto == R.id_texto).Select(TI => TI.texto).Single()
                                ,resp_seleccion = (R.posicionamiento == 1 ? 1 : 0)
                            };
                oReturn = query.AsDataTable();
                if ( oReturn.Rows.Count > 0 && decrypt == true )
                {
                    // Decryption overwrites each resp_alpha in place, so callers get the plain
                    // text in the same column.
                    foreach (DataRow row in oReturn.Rows)
                        row["resp_alpha"] = Decrypt(row["resp_alpha"].ToString());
                }


            }
            return oReturn;
        }

        public void UpdateExamClearCleaverResults(long examID, int processID)
        {
            using (ElrerioDataContext objElrerioContext = new ElrerioDataContext())
            {
                // A null count is read as 0. Single throws if examID matches no row or several
                // rows, so the exam must exist.
                int timesAnswered = (from EXA in objElrerioContext.Examen_persona
                                     where EXA.id_examen_persona == examID
                                     select EXA.veces_contestado == null ? 0 : EXA.veces_contestado.Value).Single();
                // Nothing is deleted for an exam that was never answered or that has no saved
                // answers.
                if (timesAnswered > 0)
                {
                    int answersCount = (from RES in objElrerioContext.Respuestas_examen_persona
                                        where RES.id_examen_persona == examID
                                        select RES.id_Respuestas_examen_persona).Count();
                    if (answersCount > 0)
                    {
                        // These queries select only Cleaver rows whose parent result belongs to
                        // this exam and processID.
                        var cleaverResults = from CLE in objElrerioContext.Cleaver_Resultados_Examen
                                             join REP in objElrerioContext.Resultado_Examen_Persona_Proceso on CLE.id_resultado_examen_persona equals REP.id_resultado_examen_persona
                                             where REP.id_examen_persona == examID && REP.id_persona_proceso == processID
                                             select CLE;
                        var examResults = from RES in objElrerioContext.Resultado_Examen_Persona_Proceso
                                          where RES.id_examen_persona == examID && RES.id_persona_proceso == processID
                                          select RES;
                        objElrerioContext.Cleaver_Resultados_Examen.DeleteBatch(cleaverResults);
                        // Child rows are deleted before their parent rows, which Cleaver results
                        // join on; only results for the exam in processID are removed.
                        objElrerioContext.Resultado_Examen_Persona_Proceso.DeleteBatch(examResults);
                        objElrerioContext.SubmitChanges();
                    }
                }
            }
        }
    }

}
