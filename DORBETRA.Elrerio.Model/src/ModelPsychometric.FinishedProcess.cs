/*
 * Records progress on a person's exam and, once nothing is left for the section, finishes the
 * surrounding process. UpdateExamStatus updates the section and, if the update returns no rows,
 * runs the per-test interactive calculation and then CalculateFinishedProcess. That method
 * resolves the company, checks completed tests, and may compute competences, write a CSV, close
 * the process and recompute job-position processes. The retake path builds a new process from
 * retaken exams, links it to the person's job position, and closes it through
 * CalculatePersonProcessJobPositionsExFinishProcess, which can notify a web service on a
 * thread-pool thread. Every status change is mirrored into Historia_Persona_Proceso by
 * PersonProcessHistoricalSave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using DORBETRA.Olympus.Model.BusinessLogic;
using System.Reflection;
using System.Configuration;
using System.IO;
using System.Threading;
using System.Data.Linq.SqlClient;
using ModelIntermediateClasses;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric : ModelBase
    {
        #region Methods

        public bool UpdateExamStatus(long personTestID, int testID, int questSecID, int personProcessID, bool isInteractive, bool hasComp)
        {
            // isInteractive is used only here. The returned table decides whether the
            // process-finishing work below runs at all.
            DataTable dt = UpdateExamStatusBySection(personTestID, questSecID, isInteractive);

            // An empty table triggers result calculation and the finish check. Any row skips both,
            // and the method returns false.
            if (dt.Rows.Count < 1)
            {
                // Only these four test ids get an interactive calculation: 3 and 6 map to P3 and
                // P6, but 14 maps to P12 and 15 to P13. Any other id skips the switch and still
                // reaches CalculateFinishedProcess.
                switch (testID)
                {
                    case 3:
                        InteractiveBusinessComponent bcInterP3 = new InteractiveBusinessComponent();
                        bcInterP3.CalculateP3Results(personTestID, personProcessID);
                        break;
                    case 6:
                        InteractiveBusinessComponent bcInterP6 = new InteractiveBusinessComponent();
                        bcInterP6.CalculateP6Results(personTestID, personProcessID);
                        break;
                    case 14:
                        InteractiveBusinessComponent bcInterP12 = new InteractiveBusinessComponent();
                        bcInterP12.CalculateP12Results(personTestID, personProcessID);
                        break;
                    case 15:
                        InteractiveBusinessComponent bcInterP13 = new InteractiveBusinessComponent();
                        bcInterP13.CalculateP13Results(personTestID, personProcessID);
                        break;
                }

                // Runs after the interactive results so the completeness check sees them.
                CalculateFinishedProcess(personProcessID, hasComp);
            }

            // True exactly when the finishing branch above ran.
            return (dt.Rows.Count < 1);
        }

        private void CalculateFinishedProcess(int personProcessID, bool hasComp)
        {
            Persona_Proceso pp;

            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var companyId = 0;

                // With a central corporate schema the company comes from the Corporativo table.
                // SingleOrDefault yields 0 when it is empty and throws when it has more than one
                // row.
                if (new ModelSecurityManager().CentralSchemaCorp)
                {
                    companyId = context.Corporativo.Select(CE => CE.id_empresa).SingleOrDefault();
                }
                else
                {
                    // Otherwise the company belongs to the person who owns the process.
                    // FirstOrDefault leaves 0 when the process id matches nothing.
                    companyId =
                    (from PP in context.Persona_Proceso
                     join P in context.Persona
                     on PP.id_persona equals P.id_persona
                     where PP.id_persona_proceso == personProcessID
                     select P.id_empresa).FirstOrDefault();
                }

                // Nothing below runs until VerifyCompletedTests reports the process's tests as
                // complete.
                if (VerifyCompletedTests(personProcessID))
                {
                    if (hasComp)
                    {
                        // Competence results and the CSV are produced only when the process has a
                        // competence profile. The company parameter check after this block still
                        // runs either way.
                        if (VerifyPerfilCompetence(personProcessID))
                        {
                            ModelCompetences mc = new ModelCompetences();
                            mc.CalculateCompetencesResults(personProcessID, companyId, false);
                            GeneraCSV(personProcessID); //Metodo para generar archivo csv
                        }

                        // The parameter name is compared in its stored encrypted form, while the
                        // value is decrypted after reading. SingleOrDefault throws if the company
                        // has the parameter twice.
                        var configuracionRevFechaAuto = (from PAR in context.Empresa_Parametros_Empresa
                                                         join PE in context.Parametros_Empresa
                                                         on PAR.id_parametro equals PE.id_parametro
                                                         where PAR.id_empresa == companyId
                                                         && PE.nombre_parametro.Equals("JesSz6fur4/5jB6r6XweLmgQAxZNyZnsPN+525ulZMI=")
                                                         select new
                                                         {
                                                             valor = Decrypt(PAR.valor)
                                                         }).SingleOrDefault();

                        var valorConfiguracion = configuracionRevFechaAuto != null ? configuracionRevFechaAuto.valor : null;

                        // A missing parameter gives null, so only an explicit "1" closes the
                        // process (status CER) here. This status change does not write a history
                        // row.
                        if (valorConfiguracion == "1")
                        {
                            pp = context.Persona_Proceso.Where(p => p.id_persona_proceso == personProcessID).SingleOrDefault();
                            pp.id_estatus_proceso = (int)ProcessStatusCode.CER;
                            context.SubmitChanges();
                        }
                    }

                    // Runs for every completed process, with or without competences, when the
                    // web-service module is active.
                    if (IsActiveModuleWS())
                        CalculatePersonProcessJobPositionsEx(context, companyId, personProcessID);
                }
            }
        }

        /// <summary>
        /// Generate a new process for job position retaked tests, or only completed tests
        /// </summary>
        /// <param name="context"></param>
        /// <param name="companyId">Company id</param>
        /// <param name="recluiterId">Recluiter id: if it is a c/p, don't need this field</param>
        /// <param name="personId">Person id</param>
        /// <param name="identifier">Identifier</param>
        /// <param name="vacancyId">Vacancy id: if it is a c/p, don't need this field</param>
        /// <param name="jobPositionId">Job Position id</param>
        /// <param name="examPersonIds">Exam id's list</param>
        private void GenerateNewProcessByJobPositionRetakedTests(ElrerioDataContext context, int companyId, int? recluiterId, int personId, string identifier, int vacancyId, int jobPositionId, List<IdText> examPersonIds)
        {
            Persona_Proceso personProcess;
            Persona_Proceso_Examen personProcessExam;
            PersonaProcesoPuestoEx personaProcessPuesto;

            // The new process starts open (ABT) with person status DIA. The recruiter may be null.
            personProcess = new Persona_Proceso();
            personProcess.id_persona = personId;
            personProcess.id_vacante = vacancyId;
            personProcess.id_puesto = jobPositionId;
            personProcess.id_reclutador = recluiterId;
            personProcess.id_estatus_persona = (int)PersonStatusCode.DIA;
            personProcess.id_estatus_proceso = (int)ProcessStatusCode.ABT;
            personProcess.bit_recordado = false;
            personProcess.envio_datos = 0;
            personProcess.fecha_registro = DateTime.Now;
            context.Persona_Proceso.InsertOnSubmit(personProcess);
            // Submitted at once so the generated id_persona_proceso exists before the history row
            // and exam links use it.
            context.SubmitChanges();

            PersonProcessHistoricalSave(context, personProcess);

            // Each retaken exam gets its own link row flagged bit_retomado, saved before its
            // results are calculated against the new process. An empty list leaves the process
            // with no exams but still links and finishes it.
            foreach (IdText exam in examPersonIds)
            {
                personProcessExam = new Persona_Proceso_Examen();
                personProcessExam.id_persona_proceso = personProcess.id_persona_proceso;
                personProcessExam.id_examen_persona = exam.Id;
                personProcessExam.fecha_registro = DateTime.Now;
                personProcessExam.bit_retomado = true;
                context.Persona_Proceso_Examen.InsertOnSubmit(personProcessExam);
                context.SubmitChanges();
                CalculaResultExamenPersona(personProcess.id_persona_proceso, exam.Id, exam.Text, companyId);
            }

            // Single requires exactly one job-position record for this person and position. It
            // throws otherwise. That record is repointed to the new process.
            personaProcessPuesto =
                context.PersonaProcesoPuestoEx.Single(f => f.id_persona == personId
                                                  && f.id_puesto == jobPositionId);

            personaProcessPuesto.id_persona_proceso = personProcess.id_persona_proceso;
            context.SubmitChanges();

            CalculatePersonProcessJobPositionsExFinishProcess(context, companyId
                                                                , personProcess.id_persona_proceso, identifier);
        }

        private void CalculatePersonProcessJobPositionsExFinishProcess(ElrerioDataContext context,
                                                                        int companyId, int personProcessId, string identifier)
        {
            Persona_Proceso personProcess;
            PersonaProcesoPuestoEx personProcessPuestoEx;

            // The close-out runs only while the process is still open. A process already closed
            // (for example by the parameter check in CalculateFinishedProcess) skips competences
            // and history and goes straight to the job-position flag.
            if (context.Persona_Proceso.Any(f => f.id_persona_proceso == personProcessId &&
                                            f.id_estatus_proceso == (int)ProcessStatusCode.ABT))
            {
                if (VerifyPerfilCompetence(personProcessId))
                    new ModelCompetences().CalculateCompetencesResults(personProcessId, companyId, false);

                personProcess = context.Persona_Proceso.Single(p => p.id_persona_proceso == personProcessId);
                personProcess.id_estatus_proceso = (int)ProcessStatusCode.CER;
                context.SubmitChanges();
                PersonProcessHistoricalSave(context, personProcess);
            }

            // Single throws if the process id does not exist. The person and position found here
            // locate the matching job-position row.
            var info = context.Persona_Proceso.Where(pp => pp.id_persona_proceso == personProcessId)
                         .Distinct()
                         .Select(pp => new { pp.id_persona, pp.id_puesto }).Single();
            // The row is marked terminado only if it already points at this process. Without a
            // match nothing is flagged, but the notification below can still be sent.
            if (context.PersonaProcesoPuestoEx.Any(f => f.id_persona == info.id_persona &&
                                                        f.id_puesto == info.id_puesto &&
                                                        f.id_persona_proceso == personProcessId))
            {
                personProcessPuestoEx = context.PersonaProcesoPuestoEx.Single(f => f.id_persona == info.id_persona &&
                                                                              f.id_puesto == info.id_puesto &&
                                                                              f.id_persona_proceso ==  personProcessId);
                personProcessPuestoEx.terminado = true;
                context.SubmitChanges();
            }

            // The web-service call is queued on the thread pool, so this method returns without
            // waiting. The called method catches its own exceptions, so a failure there never
            // reaches this thread.
            if (NotificateValriNorModuleWS()) //Module notifications
                ThreadPool.QueueUserWorkItem(s => //Asynchronous execution
                {
                    PersonProcessJobPositionsExNotificationWebService(personProcessId, identifier);
                });
        }

        /// <summary>
        /// Calls the finish evaluation web service method
        /// </summary>
        /// <param name="personProcessId"></param>
        /// <param name="identifier"></param>
        private void PersonProcessJobPositionsExNotificationWebService(int personProcessId, string identifier)
        {
            // Seven placeholders: send time, identifier, process id, response time, status, error
            // message and custom properties.
            var logMsg = "SEND [{0}] datos[{1}],[{2}] RESPONSE [{3}] status[{4}] ErrorMessage[{5}] propiedadesPersonalizadas[{6}]";
            var dateFor = "yyyy/MM/dd-HH:mm:ss:fff";
            var timeBefore = DateTime.Now.ToString(dateFor);
            var timeAfter = string.Empty;

            try
            {
                using (global::Model.ValriNorRalreroWS.PyxoomITXSoapClient client =
                                 new global::Model.ValriNorRalreroWS.PyxoomITXSoapClient())
                {
                    var response = client.FinishEvaluation(identifier, personProcessId);
                    timeAfter = DateTime.Now.ToString(dateFor); //Time after donde fueron enviadas
                    var log = string.Format(logMsg, timeBefore, identifier, personProcessId, timeAfter, response.status
                                            , response.ErrorMessage, response.propiedadesPersonalizadas);
                    // A successful call is logged with level 4 together with both timestamps and
                    // the service's response fields.
                    LogSQLExceptions(log, 4); //Inserta el log de Success
                }
            }
            catch (Exception ex) //Problemas con el uso del web service
            {
                timeAfter = DateTime.Now.ToString(dateFor);
                var log = string.Format(logMsg.Replace("propiedadesPersonalizadas", "Trace"), timeBefore, identifier, personProcessId,
                    timeAfter, "Exception", ex.Message, ex.StackTrace);
                // Any failure in creating the client or calling it ends here and is logged from
                // the exception itself.
                LogSQLExceptions(ex); //Inserta e log de exception
            }
        }

        private void PersonProcessHistoricalSave(ElrerioDataContext context, Persona_Proceso pp)
        {
            Historia_Persona_Proceso objTemp, objInsert;

            // The open history row is the one whose end equals MaxDate. SingleOrDefault assumes at
            // most one open row per process and throws on two.
            objTemp = context.Historia_Persona_Proceso.
                SingleOrDefault(h => h.id_persona_proceso == pp.id_persona_proceso &&
                                     h.fin_historico == MaxDate);

            if (objTemp != null)
            {
                // Closing the previous row before inserting keeps one open row per process. For
                // example, a process closed after opening ends its ABT row at this moment and
                // starts a CER row.
                objTemp.fin_historico = DateTime.Now;
                context.SubmitChanges();
            }

            objInsert = new Historia_Persona_Proceso();
            objInsert.fecha_registro = pp.fecha_registro;
            // MaxDate marks the new row as the current one, so the next call finds it and closes
            // it.
            objInsert.fin_historico = MaxDate;
            objInsert.id_estatus_persona = pp.id_estatus_persona;
            objInsert.id_estatus_proceso = pp.id_estatus_proceso;
            objInsert.id_persona_proceso = pp.id_persona_proceso;
            objInsert.id_puesto = pp.id_puesto;
            objInsert.id_reclutador = pp.id_reclutador;
            objInsert.id_vacante = pp.id_vacante;
            objInsert.inicio_historico = DateTime.Now;
            context.Historia_Persona_Proceso.InsertOnSubmit(objInsert);
            context.SubmitChanges();
        }
        #endregion

        public void GeneraCSV(int PersonProcessID)
        {
            // The decrypted DIR_CSV setting is used as a directory prefix joined by plain
            // concatenation, so it must end with a path separator. The value "false" turns the
            // export off.
            string path = Decrypt(ConfigurationManager.AppSettings["DIR_CSV"].ToString());
            if (path != "false")
            {
                DataTable dt = GetCompetencesByPersonProcessID(PersonProcessID);

                // The name comes from the first cell of the first row plus the day's date as
                // ddMMyyyy. The query must therefore return at least one row, and a second run on
                // the same day reuses the same name.
                string nameArchivo = dt.Rows[0][0] + "_" + DateTime.Now.ToString("ddMMyyyy") + ".csv";

                // Deleting first, which File.Delete permits for a missing file, makes the Append
                // open below start an empty file instead of adding to that day's earlier export.
                System.IO.File.Delete(path + nameArchivo);

                FileStream fs = new FileStream(path + nameArchivo, FileMode.Append);
                StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);

                string linea = "";

                foreach (DataRow row in dt.Rows)
                {
                    // Each row becomes one line of its first four columns joined by "|".
                    linea = row[0] + "|" + row[1] + "|" + row[2] + "|" + row[3];

                    sw.WriteLine(linea);
                }

                // Closing the writer flushes the buffered lines and closes the underlying
                // FileStream.
                sw.Close();
            }
        }
    }
}
