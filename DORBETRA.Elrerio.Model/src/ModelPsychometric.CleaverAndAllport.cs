using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using DORBETRA.Elrerio.Model.LINQExtensions;
using DORBETRA.Olympus.Model;
using DORBETRA.Olympus.Model.BusinessLogic;
namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// This Model manages all Database operation related to "Psychometrics" (Allport, Cleaver)
    /// </summary>
    public partial class ModelPsychometric : ModelBase
    {
        /// <summary>
        /// Reopens an exam so it can be answered again. The exam row must exist, because ep is used
        /// without a null check. PersonProcessID is not read here.
        /// </summary>
        public void InteractiveCleanTest(Int64 id_examen_persona, int PersonProcessID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                //Update exam to begining status

                Examen_persona ep = context.Examen_persona.SingleOrDefault(
                    ue => ue.id_examen_persona == id_examen_persona);

                ep.completada = false;
                ep.activa = true;
                ep.interactive = true;
                ep.fecha_contestado = null;
                ep.contador_ediciones = null;
                ep.calculado = false;

                // This is committed before any deletion, so the exam is reopened even when it has
                // no results to clear. Everything below runs only when the exam has rows in
                // Resultado_Examen_Persona_Proceso. With none, its answers, answered sections and
                // indicators stay.
                context.SubmitChanges();

                //Get list of id's of resultExamID to delete in cleaver table and resul_exam_Person)
                var idsResulExamen = context.Resultado_Examen_Persona_Proceso.Where(
                    REPP => REPP.id_examen_persona == id_examen_persona).Select(
                    REPP => REPP.id_resultado_examen_persona).ToList();
                
                //Check If exist anything of all this items
                if (idsResulExamen.ToList().Count() > 0)
                {
                    //Get all resul exam based on list ids from previous sentence and delete from table
                    var deleteCleaverResult = context.Cleaver_Resultados_Examen.Where(
                                    (CRE => idsResulExamen.Contains(CRE.id_resultado_examen_persona))).ToList();
                    // Cleaver results are linked by result id, not exam id. They are found through
                    // the id list, which was read into memory before the result rows are marked
                    // for deletion.
                    if (deleteCleaverResult.ToList().Count > 0)
                        context.Cleaver_Resultados_Examen.DeleteAllOnSubmit(deleteCleaverResult);

                    //delete all results from table Respuesta_exam_persona based on exam in question
                    var deleteAnswers = context.Respuestas_examen_persona.Where(
                                    REP => REP.id_examen_persona == id_examen_persona).ToList();
                    context.Respuestas_examen_persona.DeleteAllOnSubmit(deleteAnswers);


                    //delete all results from table Resultado_Examen_persona_proceso based on exam in question
                    var deleteResulExamPerProc = context.Resultado_Examen_Persona_Proceso.Where(
                                    REPP => REPP.id_examen_persona == id_examen_persona).ToList();
                    context.Resultado_Examen_Persona_Proceso.DeleteAllOnSubmit(deleteResulExamPerProc);

                    //delete all results from table Examen_Seccion_contestada based on exam in question
                    var deleteExamSeccContest = context.Examen_Seccion_Contestada.Where(
                                    ESC => ESC.id_examen_persona == id_examen_persona).ToList();
                    context.Examen_Seccion_Contestada.DeleteAllOnSubmit(deleteExamSeccContest);

                    //Delete indicators
                    var deleteIndicators = context.Indicadores.Where(
                        I => I.id_examen_persona == id_examen_persona).ToList();
                    context.Indicadores.DeleteAllOnSubmit(deleteIndicators);
                    // One SubmitChanges sends every delete. LINQ to SQL runs them in one
                    // transaction, so a failure leaves all of these rows in place.
                    context.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// This method will validate "veces_contestado" property of the exam in question that 
        /// wait to be take again" and Update its Status
        /// </summary>
        /// <param name="examID"></param>
        /// <param name="personProcessID"></param>
        /// <param name="isInteractive"></param>
        public void UpdateExamReapplyCleaver(long examID, int personProcessID, bool isInteractive)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Examen_persona examPerso = context.Examen_persona.Where(
                    e => e.id_examen_persona == examID).SingleOrDefault();

                if (examPerso != null)
                {
                    // Reapplies only while the exam has been answered fewer than two times, and
                    // null counts as 0. Example: 0 or 1 reapplies, while 2 or more leaves the exam
                    // as it is. Non-interactive exams are never changed here.
                    if (2 > (examPerso.veces_contestado ?? 0))
                    {
                        //set consequence of its Initial State
                        //StartAgain Exam based on Conf in this status
                        if (isInteractive)
                        {
                            // InteractiveCleanTest opens its own context and commits on its own.
                            // The exam is already reset when the process status below is saved, so
                            // a failure there does not undo the reset. examPerso in this context
                            // is not refreshed by it.
                            this.InteractiveCleanTest(examPerso.id_examen_persona, personProcessID);
                           
                            //modify the status of Person_process to "Person File Configuration"
                            var ProcPersoToModif = context.Persona_Proceso.SingleOrDefault(f => f.id_persona_proceso == personProcessID);
                            // The process row must exist, because it is used without a null check.
                            ProcPersoToModif.id_estatus_proceso = 1;
                            context.SubmitChanges();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method saves the Cleaver percentile and percentage of an exam result,
        /// updating the existing rows or adding a new one
        /// </summary>
        /// <param name="resultExamID"></param>
        /// <param name="percentil"></param>
        /// <param name="percent"></param>
        /// <param name="PersonProcessID"></param>
        public void SaveCleaverPercentiles(long resultExamID, double percentil, double percent, int PersonProcessID)
        {
            //Parameters
            var param = new
            {
                resultExamID = resultExamID,
                percentil = percentil,
                percent = percent
            };

            using (ElrerioDataContext context = new ElrerioDataContext())
            {

                var cleaverResults = context.Cleaver_Resultados_Examen.
                                                        Where(CRE => CRE.id_resultado_examen_persona == param.resultExamID);
                //is update
                if (cleaverResults.ToList().Count() > 0)
                {
                    // Existing rows for this result id get the new percentile and percentage.
                    // PersonProcessID is written only on insert, so an existing row keeps its
                    // process id. A row is added only when none exists, so repeated calls for one
                    // result id add no duplicates.
                    context.Cleaver_Resultados_Examen.UpdateBatch(cleaverResults
                                                                  , p => new Cleaver_Resultados_Examen()
                                                                        {
                                                                           percentil_valor = param.percentil,
                                                                           porcentaje_valor = param.percent
                                                                        }
                                                                  );
                }
                else//is add 
                {
                    Cleaver_Resultados_Examen cleaverResResult = new Cleaver_Resultados_Examen();
                    cleaverResResult.id_persona_proceso = PersonProcessID;
                    cleaverResResult.percentil_valor = param.percentil;
                    cleaverResResult.porcentaje_valor = param.percent;
                    cleaverResResult.id_resultado_examen_persona = param.resultExamID;
                    context.Cleaver_Resultados_Examen.InsertOnSubmit(cleaverResResult);
                }
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// This method is used retrieve keys to search CleaverPercentil Normalization values
        /// Pair Pair psicometricVar - cleaverType
        /// Is used to load the combos based on this Table
        /// </summary>
        /// <returns></returns>
        public DataTable GetCleaverNormalizationPairKeys()
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {

                // A null psychometric variable becomes 0, so a calculation type without a variable
                // still yields a key pair. 0 is also what GetCleaverNormalizationPairValuesByKey
                // matches against null. Distinct folds repeats: three rows of type 2 with a null
                // variable give one pair (2, 0).
                IQueryable<Cleaver_Tablas_Normalizacion> normalizationRows;
              
                //Get List of Normalization values based on cleavType
                normalizationRows = context.Cleaver_Tablas_Normalizacion.OrderBy(CTN => CTN.id_tipo_calculo_cleaver).
                                            ThenBy(CTN => CTN.id_var_psicometrica);
                //Prepare Normalization values with fields id_tipo_calculo_cleaver and id_var_psicometrica
                var tmpQuery = normalizationRows.Select(CTN => new
                {
                    CTN.id_tipo_calculo_cleaver,
                    id_var_psicometrica = CTN.id_var_psicometrica == null ? 0 : CTN.id_var_psicometrica
                });
                //Drop redundant Rows 
                var dtCleaverTypePsychoVar = tmpQuery.Distinct();
                // The query runs while the table is built, inside the using block. Returning the
                // query itself would leave it bound to a disposed context.
                return dtCleaverTypePsychoVar.AsDataTable();
            }
        }

        /// <summary>
        /// Get pairs of  Prediction values based on Prediction type and Psycho
        /// Pair to be drop in the grid, where can appear ID of Normalization Table to 
        /// be Update or Delete
        /// </summary>
        /// <param name="clevaerCalcType"></param>
        /// <param name="psychoVar"></param>
        /// <returns></returns>
        public DataTable GetCleaverNormalizationPairValuesByKey(int clevaerCalcType, int psychoVar)
        {
            // This uses the same null-to-0 mapping as the key pairs, so psychoVar 0 selects rows
            // with no psychometric variable. The row id is returned so the grid can update or
            // delete that entry. Rows within a pair come ordered by variable_valor.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {

                //Get List of Normalization values based on cleavType
                var normalizationRows = context.Cleaver_Tablas_Normalizacion.Where(
                                            CTN => CTN.id_tipo_calculo_cleaver == clevaerCalcType
                                               && (CTN.id_var_psicometrica == null ? 0 : CTN.id_var_psicometrica) ==  psychoVar
                                              ).OrderBy(CTN => CTN.id_tipo_calculo_cleaver).ThenBy(CTN => CTN.id_var_psicometrica)
                                            .ThenBy(CTN => CTN.variable_valor);
                //Prepare Normalization values
                var dt = normalizationRows.Select(CTN => new
                {
                    CTN.id_cleaver_normalizacion_tablas,
                    CTN.tamano,
                    CTN.porcentaje_tamano,
                    CTN.variable_valor,
                    id_var_psicometrica = CTN.id_var_psicometrica == null ? 0 : CTN.id_var_psicometrica,
                    CTN.id_tipo_calculo_cleaver
                });

                return dt.AsDataTable();
            }
        }

        /// <summary>
        /// This method is used to save the anwers to allport exam
        /// </summary>
        /// <param name="answers"></param>
        public void SaveAnswersAllport(DataTable answers)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                foreach (DataRow dr in answers.Rows)
                {

                    var data = new
                    {
                        id_resp_exam_per = (long)0
                    };
                    // Rows whose id_respuestas_prueba is DBNull or not above 0 are skipped,
                    // neither inserted nor updated. The casts need id_respuestas_prueba and
                    // id_preguntas_prueba as Int32 and id_examen_persona as Int64 in the table.
                    if ((dr["id_respuestas_prueba"] == DBNull.Value ? 0 : (int)dr["id_respuestas_prueba"]) > 0)
                    {
                        // An existing answer is matched by exam and answer id, not by question.
                        // Only the first match is updated.
                        var id = (from exr in context.Respuestas_examen_persona 
                                 where exr.id_examen_persona == (long)dr["id_examen_persona"] && exr.id_respuestas_prueba == (int)dr["id_respuestas_prueba"]
                                 select new { exr.id_Respuestas_examen_persona }).FirstOrDefault();
                        data = new
                        {
                            id_resp_exam_per = id != null ? id.id_Respuestas_examen_persona : 0
                        };

                        if (data.id_resp_exam_per > 0)
                        {
                            //update
                            Respuestas_examen_persona respEP = context.Respuestas_examen_persona
                                                .Where(REP => REP.id_Respuestas_examen_persona == data.id_resp_exam_per)
                                                .Single();

                            // An update leaves the question and exam ids unchanged; only the
                            // insert sets them.
                            respEP.id_respuestas_prueba = (int)dr["id_respuestas_prueba"];
                            // DBNull and empty text both become null, since DBNull.ToString()
                            // returns an empty string. Otherwise the cell is unboxed, so resp_mas,
                            // resp_menos and resp_seleccion must hold Int32 and resp_numero must
                            // hold Decimal.
                            respEP.resp_mas = string.IsNullOrEmpty(dr["resp_mas"].ToString()) ? (int?)null : (int)dr["resp_mas"];
                            respEP.resp_menos = string.IsNullOrEmpty(dr["resp_menos"].ToString()) ? (int?)null : (int)dr["resp_menos"];
                            respEP.resp_numero = string.IsNullOrEmpty(dr["resp_numero"].ToString()) ? (decimal?)null : (decimal)dr["resp_numero"];
                            respEP.resp_alpha = string.IsNullOrEmpty(dr["resp_alpha"].ToString()) ? null : dr["resp_alpha"].ToString();
                            respEP.resp_seleccion = string.IsNullOrEmpty(dr["resp_seleccion"].ToString()) ? (int?)null : (int)dr["resp_seleccion"];
                            

                             // Each row is committed on its own, so when a later row fails, the
                             // earlier ones stay saved.
                             context.SubmitChanges();
                        }
                        else
                        {

                            Respuestas_examen_persona respEP = new Respuestas_examen_persona();
                            respEP.id_examen_persona = (long)dr["id_examen_persona"];
                            respEP.id_preguntas_prueba = (int)dr["id_preguntas_prueba"];
                            respEP.id_respuestas_prueba = (int)dr["id_respuestas_prueba"];
                            respEP.resp_mas = string.IsNullOrEmpty(dr["resp_mas"].ToString()) ? (int?)null : (int)dr["resp_mas"];
                            respEP.resp_menos = string.IsNullOrEmpty(dr["resp_menos"].ToString()) ? (int?)null : (int)dr["resp_menos"];
                            respEP.resp_numero = string.IsNullOrEmpty(dr["resp_numero"].ToString()) ? (decimal?)null : (decimal)dr["resp_numero"];
                            respEP.resp_alpha = string.IsNullOrEmpty(dr["resp_alpha"].ToString()) ? null : dr["resp_alpha"].ToString();
                            respEP.resp_seleccion = string.IsNullOrEmpty(dr["resp_seleccion"].ToString()) ? (int?)null : (int)dr["resp_seleccion"];
                            
                            context.Respuestas_examen_persona.InsertOnSubmit(respEP);

                             context.SubmitChanges();
                        }
                    }
                }
            }
        }
        public void CalculateP8Results(long examID, int processID)
        {
            InteractiveBusinessComponent component = new InteractiveBusinessComponent();
            // The calculation is left to InteractiveBusinessComponent, with a new instance for
            // each call.
            component.CalculateP8Results(examID, processID);
        }
    }
}
