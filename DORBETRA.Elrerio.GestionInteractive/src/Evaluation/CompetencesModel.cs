/*
 * Drives the end of a person's evaluation process. Once its tests are done, it computes competence
 * results, may write a pipe-separated file, may close the process according to a company
 * parameter, and may compute job-position results. Processes opened for retaken tests are created,
 * linked to their exams, scored through PsychometricModel and then closed through the finish
 * helper. Status changes that go through PersonProcessHistoricalSave end the open history row and
 * start a new one. Most steps call SaveChanges at once, so earlier writes stay stored if a later
 * step throws.
 */
using System.Globalization;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Evaluation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Data.Entity;

    internal partial class CompetencesModel : BaseModel
    {
        /// <summary>
        /// Valida la finalizacion de proceso y calcula las competencias
        /// </summary>
        internal void CalculateFinishedProcess(Entities context, int companyId, int personProcessId, int languageId)
        {
            // In the corporate schema, the company is the id_empresa of the single Corporativo row
            // and companyId is ignored; Single throws unless exactly one such row exists.
            int companyID = IsSchemaCorp ? context.Corporativo.Select(f => f.id_empresa).Single() : companyId;

            // This branch runs when all tests are done. The else-if below only computes
            // competences: it writes no file, does not close the process and runs no job-position
            // step.
            if (VerifyCompletedTests(context, personProcessId))
            {
                if (HasComp)
                {
                    if (VerifyPerfilCompetence(context, personProcessId))
                    {
                        this.CalculateCompetencesResults(context, companyID, personProcessId);
                        this.GeneraCSV(context, personProcessId);
                    }
                    // The parameter name is stored encrypted, so the lookup compares it with the
                    // encrypted constant. SingleOrDefault returns null when the company has no
                    // such row, and the process then stays open.
                    string pClose = DORBETRA.Elrerio.Utility.Encryption.Encrypt(DORBETRA.Elrerio.GestionInteractive.Classes.Enums.ParamCompanyEnum.ProcessCloseAuto);
                    var value = context.Empresa_Parametros_Empresa.Join(context.Parametros_Empresa, PAR => PAR.id_parametro, PE => PE.id_parametro, (PAR, PE) => new { PAR, PE })
                            .Where(joined => joined.PAR.id_empresa == companyID && joined.PE.nombre_parametro.Equals(pClose)).Select(joined => joined.PAR.valor).SingleOrDefault();
                    // Closes the process only when the stored value equals the encrypted text "1".
                    // It is formatted with the invariant culture, so the compared string does not
                    // depend on the server culture.
                    if (value == DORBETRA.Elrerio.Utility.Encryption.Encrypt(1.ToString(CultureInfo.InvariantCulture)))
                    {
                        Persona_Proceso pp = context.Persona_Proceso.Where(p => p.id_persona_proceso == personProcessId).SingleOrDefault();
                        pp.id_estatus_proceso = (int)DORBETRA.Elrerio.GestionInteractive.Classes.Enums.ProcessStatusEnum.Closed;
                        context.SaveChanges();
                    }

                }
                // Runs whether or not HasComp is set, but only when all tests are complete.
                if (IsActiveModuleWS)
                {
                    this.CalculatePersonProcessJobPositionsEx(context, companyID, personProcessId, languageId);
                }
            }
            else if(VerifyCompletedTestsProfile(context, companyId, personProcessId) && HasComp && VerifyPerfilCompetence(context, personProcessId))
            {
                this.CalculateCompetencesResults(context, companyID, personProcessId);
            }
        }

        /// <summary>
        /// Opens a new Started process for the same person, vacancy and job position, and attaches
        /// each listed exam as retaken. It scores each exam, points the person's job-position
        /// record at the new process and then finishes that process.
        /// </summary>
        private void GenerateNewProcessByJobPositionRetakedTests( Entities context,
        int companyId, int? recluiterId, int personId, int vacancyId, int jobPositionId,
        List<DORBETRA.Elrerio.GestionInteractive.Classes.ExamTestItem> examPersonIds, int languageId)
        {
            Persona_Proceso newProcess = new Persona_Proceso()
            {
                id_persona = personId,
                id_vacante = vacancyId,
                id_puesto = jobPositionId,
                id_reclutador = recluiterId,
                id_estatus_persona = 1,
                id_estatus_proceso = (int)DORBETRA.Elrerio.GestionInteractive.Classes.Enums.ProcessStatusEnum.Started,
                bit_recordado = false,
                envio_datos = 0,
                fecha_registro = DateTime.Now
            };

            context.Persona_Proceso.Add(newProcess);

            // Saved first so that newProcess.id_persona_proceso holds the generated key, which the
            // history row and the exam links below need.
            context.SaveChanges();

            this.PersonProcessHistoricalSave(context, newProcess);

            foreach (var item in examPersonIds)
            {
                Persona_Proceso_Examen pps = new Persona_Proceso_Examen()
                {
                    id_persona_proceso = newProcess.id_persona_proceso,
                    id_examen_persona = item.ExamPersonId,
                    fecha_registro = DateTime.Now,
                    bit_retomado = true
                };

                context.Persona_Proceso_Examen.Add(pps);

                // Saved for each exam, so the link is stored before PsychometricModel.Calculate
                // runs for that exam.
                context.SaveChanges();

                PsychometricModel model = new PsychometricModel();

                model.Calculate(context, companyId, newProcess.id_persona_proceso, item.ExamPersonId, item.TestId, languageId);
            }

            // Single throws unless exactly one PersonaProcesoPuestoEx row exists for this person
            // and job position.
            var info = context.PersonaProcesoPuestoEx.Single(f => f.id_persona == personId && f.id_puesto == jobPositionId);
            
            info.id_persona_proceso = newProcess.id_persona_proceso;

            context.SaveChanges();

            this.CalculatePersonProcessJobPositionsExFinishProcess(context, companyId, newProcess.id_persona_proceso);
        }

        /// <summary>
        /// Closes a process that is still Started and records history, computing competences first
        /// when the profile check passes. It then marks the linked job-position record terminado. A
        /// process already past Started goes straight to that marking, so calling this again
        /// changes nothing more.
        /// </summary>
        private void CalculatePersonProcessJobPositionsExFinishProcess(Entities context, int companyId, int personProcessId)
        {
            if (context.Persona_Proceso.Any(f => f.id_persona_proceso == personProcessId && f.id_estatus_proceso == (int)DORBETRA.Elrerio.GestionInteractive.Classes.Enums.ProcessStatusEnum.Started))
            {
                if (this.VerifyPerfilCompetence(context, personProcessId))
                {
                    this.CalculateCompetencesResults(context, companyId, personProcessId);
                }

                Persona_Proceso pp = context.Persona_Proceso.Single(p => p.id_persona_proceso == personProcessId);
                pp.id_estatus_proceso = (int)DORBETRA.Elrerio.GestionInteractive.Classes.Enums.ProcessStatusEnum.Closed;
                context.SaveChanges();
                this.PersonProcessHistoricalSave(context, pp);
            }

            var info = context.Persona_Proceso.Where(pp => pp.id_persona_proceso == personProcessId).Select(pp => new { pp.id_persona, pp.id_puesto }).Single();

            // Only a job-position row already pointing at this process is marked. Because Any is
            // followed by Single, two matching rows make Single throw.
            if (context.PersonaProcesoPuestoEx.Any(f => f.id_persona == info.id_persona && f.id_puesto == info.id_puesto && f.id_persona_proceso == personProcessId))
            {
                var ppexp = context.PersonaProcesoPuestoEx.Single(f => f.id_persona == info.id_persona && f.id_puesto == info.id_puesto && f.id_persona_proceso == personProcessId);
                ppexp.terminado = true;
                context.SaveChanges();
            }
        }

        /// <summary>
        /// True when no linked exam is both active and incomplete. Inactive incomplete exams are
        /// ignored, and a process with no exams counts as complete.
        /// </summary>
        private bool VerifyCompletedTests(Entities context, int personProcessId)
        {
            return (!context.Persona_Proceso_Examen.Join(context.Examen_persona, ppe => ppe.id_examen_persona, ep => ep.id_examen_persona, (ppe, ep) => new { ppe, ep }).Where(joined => joined.ppe.id_persona_proceso == personProcessId && joined.ep.completada == false && joined.ep.activa == true).Select(joined => 1).Any());
        }

        /// <summary>
        /// Keeps at most one open history row per process, marked by fin_historico equal to
        /// MaxDate. The open row is ended now, and a new open row copies pp's current state.
        /// SingleOrDefault throws if two open rows already exist.
        /// </summary>
        private void PersonProcessHistoricalSave(Entities context, Persona_Proceso pp)
        {
            var ph = context.Historia_Persona_Proceso.SingleOrDefault(h =>
                h.id_persona_proceso == pp.id_persona_proceso &&
                h.fin_historico == MaxDate
                );

            if (ph != null)
            {
                ph.fin_historico = DateTime.Now;
                context.SaveChanges();
            }

            Historia_Persona_Proceso hpp = new Historia_Persona_Proceso()
            {
                fecha_registro = pp.fecha_registro,
                fin_historico = MaxDate,
                id_estatus_persona = pp.id_estatus_persona,
                id_estatus_proceso = pp.id_estatus_proceso,
                id_persona_proceso = pp.id_persona_proceso,
                id_puesto = pp.id_puesto,
                id_reclutador = pp.id_reclutador,
                id_vacante = pp.id_vacante,
                inicio_historico = DateTime.Now
            };

            context.Historia_Persona_Proceso.Add(hpp);

            context.SaveChanges();
        }

        /// <summary>
        /// Writes nothing unless DirProcessCSV is set and is not "false". The path is built by
        /// plain concatenation, so the setting must end with a directory separator. Lines are
        /// Identificator|Date|Name|Value in UTF-8.
        /// </summary>
        private void GeneraCSV(Entities context, int personProcessId)
        {
            string dirCSV = DirProcessCSV ?? string.Empty;
            if (dirCSV.Length > 0 && dirCSV != "false")
            {
                var result = GetCompetencesByPersonProcessID(context, personProcessId);
                // Needs at least one competence row, because the name comes from the first row's
                // Identificator plus today's date as day, month and four-digit year.
                // FileMode.Create overwrites an earlier file for the same identificator and day.
                string nameFile = result[0].Identificator + "_" + DateTime.Now.ToString("ddMMyyyy") + ".csv";
                using (System.IO.FileStream csvFile = new System.IO.FileStream((dirCSV + nameFile), System.IO.FileMode.Create))
                {
                    using (System.IO.StreamWriter writer = new System.IO.StreamWriter(csvFile, System.Text.Encoding.UTF8))
                    {
                        foreach (var comp in result)
                        {
                            writer.WriteLine(string.Format("{0}|{1}|{2}|{3}", comp.Identificator, comp.Date, comp.Name, comp.Value));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns 2 instead of companyId only when the CentralSchemaCorp setting equals the fixed
        /// string and the company has a corporate parent above zero; otherwise it returns companyId
        /// unchanged. It opens its own Entities context rather than sharing a caller's.
        /// </summary>
        public static int GetCompanyIdForCalculate(int companyId)
        {
            bool IsSchemaCorp = false;

            if (System.Configuration.ConfigurationManager.AppSettings["CentralSchemaCorp"] == null)
            {
                IsSchemaCorp = false;
            }

            var p = System.Configuration.ConfigurationManager.AppSettings["CentralSchemaCorp"];
            IsSchemaCorp = (p == "F8zd5JHs3BfsmGu4qTjZoQ==") ? true : false;

            int companyIDINTER = 2;
            if(IsSchemaCorp)
            {
                using (Entities context = new Entities())
                {
                    // SingleOrDefault gives 0 when the company has no corporate link, so that
                    // company keeps its own id; more than one link throws.
                    var companyPadre = context.Corporativo_Empresa.Where(f => f.id_empresa == companyId).Select(f => f.id_corporativo).SingleOrDefault();
                    if(companyPadre > 0)
                    {
                        return companyIDINTER;
                    }
                }
            }

            return companyId;
        }

    }
}
