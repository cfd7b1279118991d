/*
 * Saves a person's psychometric answers and test sections, runs the per-test result calculation,
 * computes competence results once the required tests are complete, and clears an exam's
 * interactive flag. Answer saving replaces stored rows in one commit, inserts the new rows in a
 * second, then runs three cleanup passes over the affected exams. The competence flow first checks
 * that every active exam linked to the person process is completed, calculates results if the
 * profile has competences, and may then mark the process complete. Public entry points open and
 * dispose their own Entities context; internal and private ones use the context they are given.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DORBETRA.Elrerio.Helper.CrystalReports;
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.Capture;
using DORBETRA.Elrerio.Helper.Classes.Enums;


using Utility = DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class PsychometricCaptureModel : BaseModel
    {
        #region Save Exam Data Methods

        /// <summary>
        /// Replaces stored answers with the batch in tqa, then runs the pair, Gdn-pair and quatrain
        /// cleanup for every exam touched. An empty array deletes and inserts nothing, but the
        /// three cleanup calls still run with an empty exam id list.
        /// </summary>
        internal void SaveAnswers(Entities context, TQA[] tqa)
        {
            var examIds = tqa.Select(f => (long)f.e).Distinct().ToArray();
            var questDelIds = tqa.Select(f => f.q).ToArray();
            // Exam ids and question ids are matched separately, not as pairs. A batch of (exam 1,
            // question 10) and (exam 2, question 20) also deletes a stored row for exam 1 with
            // question 20.
            var answersToDelete = context.Respuestas_examen_persona.Where(f => examIds.Contains(f.id_examen_persona) && questDelIds.Contains(f.id_preguntas_prueba));

            context.Respuestas_examen_persona.RemoveRange(answersToDelete);
            // The deletions are committed on their own before any insert, so if the insert fails
            // the old answers are already gone.
            context.SaveChanges();

            var list = new List<Respuestas_examen_persona>();
            foreach (var item in tqa)
            {
                list.Add(new Respuestas_examen_persona()
                {
                    id_examen_persona = item.e,
                    id_preguntas_prueba = item.q,
                    id_respuestas_prueba = item.a,
                    resp_mas = item.M,
                    resp_menos = item.l,
                    resp_alpha = item.v,
                    resp_seleccion = item.s,
                    resp_numero = item.n
                });
            }

            context.Respuestas_examen_persona.AddRange(list);
            context.SaveChanges();

            // These calls run only after the new answers are saved, and they receive each exam id
            // once.
            DropTestAnswersIfNotAnsweredInPairs(context, examIds);
            DropTestAnswersIfNotAnsweredInPairsGdn(context, examIds);
            DropTestAnswersIfNotAnsweredInQuatrains(context, examIds);
        }

        /// <summary>
        /// For Kuder Beta only, this overwrites three fixed answer rows for the exam. Any existing
        /// rows for those questions are deleted and saved first, so calling it again leaves exactly
        /// three rows rather than duplicates. For any other test id it does nothing.
        /// </summary>
        private void BetaInsertDefaultValuesSection2(Entities context, int testId, long examId)
        {
            //**Start - Kuder Beta Ticket 1509 **//
            if (testId == (int)Utility.Enums.TestEnum.KuderBeta)
            {
                var Resp = context.Respuestas_examen_persona.Where(p => p.id_examen_persona == examId && (p.id_preguntas_prueba == 763 || p.id_preguntas_prueba == 764 || p.id_preguntas_prueba == 765));
                if (Resp.Any())
                {
                    context.Respuestas_examen_persona.RemoveRange(Resp);
                    context.SaveChanges();
                }

                Respuestas_examen_persona Resp1 = new Respuestas_examen_persona() { id_examen_persona = examId, id_preguntas_prueba = 763, id_respuestas_prueba = 1928, resp_alpha = "1", resp_seleccion = 1, resp_numero = 1 };
                Respuestas_examen_persona Resp2 = new Respuestas_examen_persona() { id_examen_persona = examId, id_preguntas_prueba = 764, id_respuestas_prueba = 1929, resp_alpha = "3", resp_seleccion = 3, resp_numero = 3 };
                Respuestas_examen_persona Resp3 = new Respuestas_examen_persona() { id_examen_persona = examId, id_preguntas_prueba = 765, id_respuestas_prueba = 1930, resp_alpha = "5", resp_seleccion = 5, resp_numero = 5 };
                context.Respuestas_examen_persona.Add(Resp1);
                context.Respuestas_examen_persona.Add(Resp2);
                context.Respuestas_examen_persona.Add(Resp3);
                context.SaveChanges();
            }
            //**End - Kuder Beta Ticket 1509 **//
        }

        /// <summary>
        /// Saves each section in order, passing the finalize flag to every call. examId keeps the
        /// last section's exam id. If sections is empty, UpdateExamStatus receives 0 when
        /// finalizing.
        /// </summary>
        internal void SaveSections(Entities context, int companyId, int personProcessId, TS[] sections,
            bool isFinalizeSection, int languageId)
        {
            var examId = default(long);

            foreach (var item in sections)
            {
                SaveSection(context, companyId, personProcessId, item.e, item.s, item.t, isFinalizeSection, languageId);
                examId = item.e;
            }

            if (isFinalizeSection)
            {
                //This method verifies every test process, when theres not any further test
                //UpdateExamStatus method completes the process
                UpdateExamStatus(context, companyId, personProcessId, examId, languageId);
            }
        }

        /// <summary>
        /// Runs the same status update as a finalized section save, but only when the exam row
        /// exists and is flagged active. Otherwise nothing is changed.
        /// </summary>
        public void ForUpdExamStatus(Entities context, int companyId, int personProcessId, long examId, int languageId)
        {
            var hasActive = context.Examen_persona.Any(f => f.id_examen_persona == examId && f.activa == true);

            if (hasActive)
            {
                //This method verifies every test process, when theres not any further test
                //UpdateExamStatus method completes the process
                UpdateExamStatus(context, companyId, personProcessId, examId, languageId);
            }
        }

        #endregion

        #region Competences Methods

        /// <summary>
        /// Public wrapper that opens a context, runs the calculation and disposes the context
        /// afterwards.
        /// </summary>
        public void CalculateCompetencesCompleteProfile(int companyId, long personProcessId, int languageId)
        {
            using (var context = new Entities())
            {
                CalculateCompetencesCompleteProfile(context, companyId, personProcessId, languageId);
            }
        }

        /// <summary>
        /// companyID is the company used for competence results and for the auto-close parameter.
        /// Under the central corporate schema it comes from the single Corporativo row, and Single
        /// throws if there is not exactly one. The profile branch still checks with the companyId
        /// argument.
        /// </summary>
        private void CalculateCompetencesCompleteProfile(Entities context, int companyId, long personProcessId, int languageId)
        {
            int companyID = 0;

            if (CentralSchemaCorp)
            {
                companyID = context.Corporativo.Select(f => f.id_empresa).Single();
            }
            else
            {
                companyID = companyId;
            }

            // When all active exams are complete, results are calculated and the process may be
            // closed. If only the profile's tests are complete, results are calculated but the
            // process status is left unchanged.
            if (VerifyCompletedTests(context, personProcessId))
            {
                //Si se elimino la configuracion para calcular la prueba
                if (HasComp)
                {
                    //El puesto del postulante tiene agregadas competencias
                    if (VerifyPerfilCompetence(context, personProcessId))
                    {
                        //Primero guardar los resultados o calcular
                        new CompetencesModel().CalculateCompetencesResults((int)personProcessId, companyID, false);
                    }

                    //Ahora si se completo y pasa de ser Pendiente a Completo
                    var pClose = Utility.Encryption.Encrypt(ParamCompanyEnum.ProcessCloseAuto);

                    // Both the parameter name and its stored value are compared in encrypted form,
                    // so this lookup depends on Encrypt returning the same text for the same
                    // input. SingleOrDefault yields null when the company has no such parameter,
                    // and the close step below is then skipped.
                    var processCloseAuto = (from PAR in context.Empresa_Parametros_Empresa
                                            join PE in context.Parametros_Empresa on PAR.id_parametro equals PE.id_parametro
                                            where PAR.id_empresa == companyID && PE.nombre_parametro.Equals(pClose)
                                            select PAR.valor).SingleOrDefault();

                    // The process moves to Completo only when the stored value equals the
                    // encrypted numeric value of C_True.
                    if (processCloseAuto == Utility.Encryption.Encrypt(((int)ParamOptionEnum.C_True).ToString()))
                    {
                        var personProcess = context.Persona_Proceso.Where(p => p.id_persona_proceso == personProcessId).SingleOrDefault();
                        personProcess.id_estatus_proceso = (int)EstatusProcesoEnum.Completo;
                        context.SaveChanges();
                    }
                }
            }
            else if (VerifyCompletedTestsProfile(context, companyId, personProcessId))
            {
                //Si se elimino la configuracion para calcular la prueba
                if (HasComp)
                {
                    //El perfil tiene agregadas competencias
                    if (VerifyPerfilCompetence(context, personProcessId))
                    {
                        //Primero guardar los resultados o calcular
                        new CompetencesModel().CalculateCompetencesResults((int)personProcessId, companyID, false);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when no exam linked to the person process is both active and not completed.
        /// A process with no linked exams counts as complete, and inactive exams are ignored.
        /// </summary>
        private bool VerifyCompletedTests(Entities context, long personProcessId)
        {
            var result = !(from ppe in context.Persona_Proceso_Examen
                           join ep in context.Examen_persona
                                on ppe.id_examen_persona equals ep.id_examen_persona
                           where ppe.id_persona_proceso == personProcessId
                                && ep.completada == false
                                && ep.activa == true
                           select 1
                          ).Any();

            return result;
        }

        #endregion

        #region Calculate Results

        /// <summary>
        /// Runs the result calculation that matches the test. Cleaver goes through its own model
        /// using this context, and the other listed tests each call their own stored procedure. A
        /// test not listed here matches no case, so nothing is calculated.
        /// </summary>
        internal void Calculate(int companyId, int personProcessId, long examId, Utility.Enums.TestEnum test, int languageId)
        {
            using (var context = new Entities())
            {
                // The decrypted birth date is fetched for every test but passed only to the Kuder
                // Beta, DISC and EQIBar procedures.
                var strBirthDate = GetDecryptedBirthDate(context, personProcessId);

                switch (test)
                {
                    case Utility.Enums.TestEnum.Cleaver:

                        var psychometricCleaverModel = new PsychometricCleaverModel();
                        psychometricCleaverModel.CalculateResults(context, companyId, personProcessId, examId, languageId);
                        break;

                    case Utility.Enums.TestEnum.BigFive:

                        // The exam id is narrowed from long to int for this and most of the
                        // following procedure calls.
                        context.Resultado_Examen_Persona_SaveP2_SP((int)examId, personProcessId);
                        break;

                    case Utility.Enums.TestEnum.EQi:

                        context.Resultado_Examen_Persona_SaveP3_SP((int)examId, personProcessId);
                        break;

                    case Utility.Enums.TestEnum.MultiFactorial:

                        context.Resultado_Examen_Persona_SaveP4_SP((int)examId, personProcessId);
                        break;

                    case Utility.Enums.TestEnum.KuderBeta:

                        context.Resultado_Examen_Persona_SaveP5_SP((int)examId, personProcessId, strBirthDate);
                        break;

                    case Utility.Enums.TestEnum.Sixteen:

                        context.Resultado_Examen_Persona_SaveP6_SP((int)examId, personProcessId);
                        break;

                    case Utility.Enums.TestEnum.KuderRVP:

                        context.Resultado_Examen_Persona_SaveP7_SP((int)examId, personProcessId);
                        break;

                    case Utility.Enums.TestEnum.Cattell:

                        context.Resultado_Examen_Persona_SaveP8_SP((int)examId, personProcessId);
                        break;

                    case Utility.Enums.TestEnum.DISC:

                        context.Resultado_Examen_Persona_SaveP9_SP((int)examId, personProcessId, strBirthDate);
                        break;

                    case Utility.Enums.TestEnum.KuderRVPFemale:

                        context.Resultado_Examen_Persona_SaveP10_SP((int)examId, personProcessId);
                        break;

                    case Utility.Enums.TestEnum.KuderBetaMale:

                        context.Resultado_Examen_Persona_SaveP11_SP((int)examId, personProcessId);
                        break;

                    case Utility.Enums.TestEnum.KuderBetaFemale:

                        context.Resultado_Examen_Persona_SaveP12_SP((int)examId, personProcessId);
                        break;

                    case Utility.Enums.TestEnum.NowackiQ:

                        context.Resultado_Examen_Persona_SaveP13_SP((int)examId, personProcessId);
                        break;

                    case Utility.Enums.TestEnum.McQuarrie:

                        context.Resultado_Examen_Persona_SaveP14_SP((int)examId, personProcessId);
                        break;

                    case Utility.Enums.TestEnum.EQIBar:

                        context.Resultado_Examen_Persona_SaveP15_SP((int)examId, personProcessId, strBirthDate);
                        break;

                    case Utility.Enums.TestEnum.Behaviors:

                        // This procedure takes the person process id first and the untruncated
                        // long exam id second, unlike the other procedure calls.
                        context.Resultado_Examen_Persona_SaveP16_SP(personProcessId, examId);
                        break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Sets the exam's interactive flag to false in a context of its own and saves at once.
        /// </summary>
        public void UnlockExam(long examID)
        {
            using (var con = new Entities())
            {
                var ProcExamen = con.Examen_persona.Where(ep => ep.id_examen_persona == examID).SingleOrDefault();

                ProcExamen.interactive = false;
                con.SaveChanges();
            }
        }
    }
}
