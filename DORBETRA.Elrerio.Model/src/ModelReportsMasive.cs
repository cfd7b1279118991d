/*
 * Reads and writes the data behind mass and single-person reports through short-lived
 * ElrerioDataContext instances, most of them opened and disposed within one method. A mass
 * report's job row in Proceso_Reporte is created by MasiveReportRegisterLog with status 1.
 * MasiveReportUpdLog then records progress, and MasiveReportCanDownload turns a completed row into
 * status 4 and stamps the time. MasiveReportGetFileNamesToDelete later moves status-4 rows older
 * than eight hours to status 5 and hands back their file names. The remaining methods gather
 * company settings, person-process lists, courses, competence graphs and psychometric data, some
 * by calling stored procedures. Several of them decrypt stored values with ModelBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using Model.Clases;
using System.Data.Linq;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Clase de acceso a los datos de los reportes
    /// </summary>
    public partial class ModelReportsMasive : ModelBase
    {
        #region Globales de Reportes

        /// <summary>
        /// Returns the observacion text of the vacancy with this id. It is null when no row
        /// matches, and SingleOrDefault throws if more than one row does.
        /// </summary>
        public static string GetEventNameByEventId(int eventId)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Vacante.Where(f => f.id_vacante == eventId).Select(f => f.observacion).SingleOrDefault();
            }
        }


        /// <summary>
        /// Creates the job row that the other MasiveReport methods later find by id_proceso.
        /// fecha_ini and fecha_fin both start at the given date.
        /// </summary>
        public static int MasiveReportRegisterLog(int userId, bool isCompany, string fileName, DateTime date)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Proceso_Reporte item = new Proceso_Reporte()
                {
                    id_estatus = 1, //1 = Nuevo, 2 = En Proceso, 3 = Terminado, 4 = Descargado, 5 = Limpiado
                    id_usuario = userId,
                    bit_empresa = isCompany,
                    nombre_archivo = fileName,
                    avance = "Registrado, en espera para ser procesado",
                    fecha_ini = date,
                    fecha_fin = date,
                    error = string.Empty
                };

                // The row is only queued here. Nothing reaches the database until SubmitChanges on
                // the next line.
                context.Proceso_Reporte.InsertOnSubmit(item);
                context.SubmitChanges();

                // Read after SubmitChanges, so it carries the key value that LINQ to SQL writes
                // back into the entity after the insert.
                return item.id_proceso;
            }
        }

        /// <summary>
        /// The stored procedure's ISingleResult is turned into a list inside the using block,
        /// because the rows must be read before the context is disposed.
        /// </summary>
        public List<Grafica_KosResult> getGraphicKostick(int PersonProcessID, int ExamID, int LanguageID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                ISingleResult<Grafica_KosResult> list = context.Grafica_Kos(PersonProcessID, ExamID, LanguageID);
                return list.ToList();
            }
        }
        
        /// <summary>
        /// Called periodically to find downloaded report files to remove. It also marks them as
        /// cleaned, so each name is returned by one call only.
        /// </summary>
        public static List<string> MasiveReportGetFileNamesToDelete()
        {
            List<string> fileNames = new List<string>();

            // Uses the same Mexico central time zone conversion that MasiveReportUpdLog and
            // MasiveReportCanDownload use for fecha_fin, so the comparison below is made in one
            // clock.
            DateTime dateToDel = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time (Mexico)"));
            // The cutoff is eight hours ago. For example, a call at 14:00 gives 06:00, and a file
            // downloaded at 05:30 qualifies while one downloaded at 06:30 waits for a later call.
            dateToDel = dateToDel.AddHours(-8);
                        

            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Status 4 is the downloaded state, set by MasiveReportCanDownload. That method
                // also resets fecha_fin, so the eight hours are counted from the download.
                var toUpdate = from p in context.Proceso_Reporte where p.id_estatus == 4 && p.fecha_fin < dateToDel select p;

                // Enumerating the deferred query loads the rows as tracked entities, so the status
                // change below is saved by SubmitChanges.
                foreach (var item in toUpdate)
                {
                    fileNames.Add(item.nombre_archivo);
                    item.id_estatus = 5;
                }

                // A single SubmitChanges saves every row's new status 5. If it throws, no names
                // are returned.
                context.SubmitChanges();

                return fileNames;
            }
        }

        /// <summary>
        /// Updates an existing job row. Single throws when processId does not exist.
        /// </summary>
        public static void MasiveReportUpdLog(int processId, ProcessReportStatus statusId, string log, string error)
        {
            // Stamps fecha_fin in Mexico central time, the clock that
            // MasiveReportGetFileNamesToDelete compares against.
            DateTime date = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time (Mexico)"));

            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Proceso_Reporte item = context.Proceso_Reporte.Single(f => f.id_proceso == processId);
                
                item.id_estatus = (int)statusId;
                // A null or empty log keeps the previous progress text, so callers can change only
                // status or error.
                if (!string.IsNullOrEmpty(log)) item.avance = log;
                item.fecha_fin = date;
                // The error column is never set to null. A null argument becomes an empty string.
                item.error = (error == null) ? string.Empty : error;

                context.SubmitChanges();
            }
        }


        /// <summary>
        /// Regresa el Nombre del Archivo a Crear 
        /// </summary>
        public static string MasiveReportGetFileName(int processId)
        {
            // Single throws when no job row has this id, rather than returning null.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Proceso_Reporte.Single(f => f.id_proceso == processId).nombre_archivo;
            }           
        }

        /// <summary>
        /// Returns the person-process ids of a vacancy that are flagged for the COMP report, read
        /// from the view.
        /// </summary>
        public static List<int> GetPersonProcessByEvent(int eventId)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Persona_Proceso_PeopleInformation_View.Where(f => f.id_vacante == eventId && f.COMP_reporte == true).Select(f => f.id_persona_proceso).ToList();
            }
        }

        /// <summary>
        /// Same as GetPersonProcessByEvent but filtered on the INT_reporte flag instead of
        /// COMP_reporte.
        /// </summary>
        public static List<int> GetPersonProcessByEventIntegral(int eventId)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Persona_Proceso_PeopleInformation_View.Where(f => f.id_vacante == eventId && f.INT_reporte == true).Select(f => f.id_persona_proceso).ToList();
            }
        }

        /// <summary>
        /// Keeps only those ids from lPP that are flagged for the COMP report. The list is sent to
        /// the database as a set to match against, and an empty list yields an empty result.
        /// </summary>
        public static List<int> GetPersonProcessWithCompReport(List<int> lPP)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Persona_Proceso_PeopleInformation_View.Where(f => lPP.Contains(f.id_persona_proceso) && f.COMP_reporte == true).Select(f => f.id_persona_proceso).ToList();
            }
        }

        /// <summary>
        /// Same filtering as GetPersonProcessWithCompReport, using the INT_reporte flag.
        /// </summary>
        public static List<int> GetPersonProcessWithIntegralReport(List<int> lPP)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Persona_Proceso_PeopleInformation_View.Where(f => lPP.Contains(f.id_persona_proceso) && f.INT_reporte == true).Select(f => f.id_persona_proceso).ToList();
            }
        }

        /// <summary>
        /// Returns the file name only when the job is in the Completado status. Otherwise it
        /// returns an empty string and changes nothing.
        /// </summary>
        public static string MasiveReportCanDownload(int processId)
        {
            string fileName = string.Empty;           

            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                if (context.Proceso_Reporte.Any(f => f.id_proceso == processId && f.id_estatus == (int)ProcessReportStatus.Completado))
                {
                    // The row is fetched a second time as a tracked entity so that its status and
                    // time can be updated.
                    Proceso_Reporte item = context.Proceso_Reporte.Single(f => f.id_proceso == processId);

                    // Status 4 marks the file as downloaded, which makes it a later candidate for
                    // MasiveReportGetFileNamesToDelete.
                    item.id_estatus = 4;
                    item.fecha_fin = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time (Mexico)"));
                    context.SubmitChanges();

                    // The name is read after SubmitChanges, while the context is still open.
                    return item.nombre_archivo;
                }
            }

            return fileName;
        }
    
        /// <summary>
        /// Builds the company header for reports. Both Show flags start as false in the projection
        /// and are set afterwards from outside data.
        /// </summary>
        public static ReportCompany GetCompanyInfo(int companyId, Dictionary<string, string> CurrentModules)
        {
            ReportCompany company;

            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // SingleOrDefault yields one company or none, and throws if the id matches several
                // rows. The logo binary is copied out as a byte array inside the query.
                company = context.Empresa
                                 .Where(e => e.id_empresa == companyId)
                                 .Select(e => new ReportCompany
                                              {
                                                  Id = e.id_empresa,
                                                  Name = e.nombre,
                                                  Logo = (e.logo == null) ? null : e.logo.ToArray(),
                                                  UrlSite = e.url_pagina_empresa,
                                                  ShowTalentManagement = false,
                                                  ShowStructureCompetences = false
                                              })
                                 .SingleOrDefault();

                // Talent management is shown when any value in CurrentModules equals "COMP". The
                // dictionary keys are not checked.
                company.ShowTalentManagement = CurrentModules.ContainsValue("COMP");

                //Consultar los Parametros extra
                var queryParam = from P in context.Parametros_Empresa
                                 join PE in context.Empresa_Parametros_Empresa on P.id_parametro equals PE.id_parametro   
                                 select new  
                                 {
                                     // Pairs every parameter definition with its per-company
                                     // setting. It is filtered to this company and to one
                                     // parameter name in the next query.
                                     P, PE
                                 };

                // The parameter name is compared with the stored text exactly as written.
                var queryOut = from PE in queryParam
                               where PE.PE.id_empresa == companyId
                                     && PE.P.nombre_parametro == "xg6Mj+m/Zs/ENAeQ0uDBtwZyIfAeICSDK7TsOE5NwNo="
                               select new
                               {
                                   VALUE = PE.PE.valor
                               };

                var extraParam = queryOut.FirstOrDefault();
                // A missing setting means false. When a setting exists, its decrypted value must
                // be "True" or "False" in any letter case, or bool.Parse throws.
                company.ShowStructureCompetences = (extraParam != null) ? bool.Parse(new ModelBase().Decrypt(extraParam.VALUE)) : false; 
                
            }

            return company;
        }

        /// <summary>
        /// Maps course id to course name for courses of the company that have at least one result
        /// among the given person processes. isProgram selects programs or regular courses.
        /// </summary>
        public static Dictionary<int, string> GetCourses(int companyId, bool isProgram, List<int> lPP)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The join yields one row per result. Distinct on the id and name pair collapses
                // them before ToDictionary. For example, a course taken by three of the people
                // gives three joined rows but one dictionary entry.
                var lCourses = (from c in context.Curso
                                join rcpp in context.Resultado_Curso_Persona_Proceso on c.id_curso equals rcpp.id_curso
                                where c.id_empresa == companyId
                                   && c.bit_programa == isProgram
                                   && lPP.Contains(rcpp.id_persona_proceso)
                                select new
                                {
                                    c,
                                    rcpp
                                }).Select(cc => new { id_curso = cc.c.id_curso, nombre_curso = cc.c.nombre_curso }).Distinct().ToDictionary(f => f.id_curso, f => f.nombre_curso);

                return lCourses;
            }
        }

        /// <summary>
        /// Same approach as GetCourses for technical courses, without the program filter. Distinct
        /// again leaves one entry per course that has results among lPP.
        /// </summary>
        public static Dictionary<int, string> GetCourcesTechnical(int companyId, List<int> lPP)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var lCoursesTec = (from ct in context.Curso_Tecnico
                                   join rctp in context.Resultado_Curso_Tecnico_Proceso on ct.id_curso_tecnico equals rctp.id_curso_tecnico
                                   where ct.id_empresa == companyId
                                      && lPP.Contains(rctp.id_persona_proceso)
                                   select new
                                   {
                                       ct,
                                       rctp
                                   }).Select(cct => new { id_curso_tecnico = cct.ct.id_curso_tecnico, nombre_curso = cct.ct.nombre_curso }).Distinct().ToDictionary(f => f.id_curso_tecnico, f => f.nombre_curso);

                return lCoursesTec;
            }
        }

        /// <summary>
        ///     Obtiene la fecha cerrada de la vacante
        /// </summary>
        /// <param name="vacancyID">ID de la vacante</param>
        /// <param name="context">Objeto de la base de datos</param>
        /// <returns>Fecha de cierre</returns>
        private static DateTime? GetReportDate(int vacancyID, ElrerioDataContext context)
        {
            // If Vacancy status is 1 or 2 return today date, else return max history date where Vacancy status is 1 or 2
            int vacancyStatus = (from p in context.Vacante where p.id_vacante == vacancyID select p.id_estatus).FirstOrDefault();
            // An active or pending vacancy reports the current time. Otherwise the date is the
            // latest fin_historico among its history rows that were active or pending. A missing
            // vacancy gives status 0 and so takes the history branch.
            return (vacancyStatus == (int)VacancyStatusCode.ACT || vacancyStatus == (int)VacancyStatusCode.PEN)
                ? DateTime.Now
                : (from p in context.Historia_Vacante where p.id_vacante == vacancyID && (p.id_estatus == (int)VacancyStatusCode.ACT || p.id_estatus == (int)VacancyStatusCode.PEN) select p.fin_historico).Max();
        }
        /// <summary>
        ///     retorna si la Vacancia es un evaluacion
        /// </summary>
        private static bool GetIsEvent(int vacancyID)
        {
            // Returns bit_evento of the vacancy, or false when the vacancy does not exist.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from p in context.Vacante where p.id_vacante == vacancyID select p.bit_evento).FirstOrDefault();
            }
        }

        /// <summary>
        ///     Obtiene la fecha de aplicacio  de la prueba
        /// </summary>
        /// <param name="context">Context de la db</param>
        /// <param name="personProcessID">Id de la PP</param>
        private static string GetApplicationDate(ElrerioDataContext context, int personProcessID)
        {

            // The application date is the latest fecha_contestado among all exams linked to this
            // person process.
            DateTime? AplicationDate = null;
            var AppD = from EXA in context.Examen_persona
                       join PPE in context.Persona_Proceso_Examen on EXA.id_examen_persona equals PPE.id_examen_persona
                       where PPE.id_persona_proceso == personProcessID
                       select EXA.fecha_contestado;

            if (AppD != null)
                AplicationDate = AppD.Max();

            //Formato de fecha según la cultura
            string FormatDateApp = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Equals("en-US") ? "MM/dd/yyyy" : "dd/MM/yyyy";

            // Returns an empty string when no answered date was found.
            return AplicationDate is null ? "" : AplicationDate.Value.ToString(FormatDateApp);
        }

        /// <summary>
        /// Reads the same encrypted company setting as GetCompanyInfo, but takes a context from the
        /// caller.
        /// </summary>
        private static bool GetStructuredCompetence(ElrerioDataContext context,int companyID)
        {
            
            //Consultar los Parametros extra
            var queryParam = from P in context.Parametros_Empresa
                             join PE in context.Empresa_Parametros_Empresa on P.id_parametro equals PE.id_parametro
                             select new
                             {
                                 P, PE
                             };

            var queryOut = from PE in queryParam
                           where PE.PE.id_empresa== companyID
                                 && PE.P.nombre_parametro == "xg6Mj+m/Zs/ENAeQ0uDBtwZyIfAeICSDK7TsOE5NwNo="
                           select new
                           {
                               VALUE = PE.PE.valor
                           };

            // Indexing the first element requires the setting to exist for the company. Unlike
            // GetCompanyInfo, there is no fallback here.
            var extraParam = queryOut.ToList()[0].VALUE;
            extraParam = new ModelBase().Decrypt(extraParam);

            // An empty decrypted value counts as false. Any other value must parse as a boolean.
            return  (extraParam.Length > 0) ? Convert.ToBoolean(extraParam) : false;
        }

        /// <summary>
        ///     Obtiene el companyID  de la PP
        /// </summary>
        /// <param name="personProcessID">id de la PP</param>
        /// <param name="context">Contexto de la BD</param>
        private static int GetCompanyIdByPersonProcessId(int personProcessID, ElrerioDataContext context)
        {
            // Finds the company through the person record linked to the person process. It returns
            // 0 when nothing matches.
            var cp = from per in context.Persona
                     join pp in context.Persona_Proceso on per.id_persona equals pp.id_persona
                     where pp.id_persona_proceso == personProcessID
                     select per.id_empresa;
            return cp.FirstOrDefault();
        }
        /// <summary>
        ///     Devuelve la VacancyId  de la PP
        /// </summary>
        /// <param name="personProcessID">id de la PP</param>
        /// <param name="context">Contexto de la  BD</param>
        private static int GetVacancyIdByPersonProcess(int personProcessID, ElrerioDataContext context)
        {
            // Finds the vacancy through a join and returns 0 when the person process has none.
            var PPv = from v in context.Vacante
                      join pp in context.Persona_Proceso on v.id_vacante equals pp.id_vacante
                      where pp.id_persona_proceso == personProcessID
                      select new
                      {
                          v.id_vacante
                      };

            var processVacancy = PPv.FirstOrDefault();
            int vacancyID = 0;

            if (processVacancy != null)
                vacancyID = processVacancy.id_vacante;

            return vacancyID;
        }

        /// <summary>
        /// Public variant that reads id_vacante directly. Single throws when the person process
        /// does not exist, instead of returning 0.
        /// </summary>
        public static int GetVacancyIdByPersonProcessId(int personProcessId)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from P in context.Persona_Proceso
                        where P.id_persona_proceso == personProcessId
                        select P.id_vacante).Single();
            }
        }

        /// <summary>
        ///     Obtiene la edad
        /// </summary>
        /// <param name="birthday">Fecha de nacimiento</param>
        private static string GetDescriptAge(DateTime? birthday)
        {
            // Returns "S.D" when there is no birthday. Otherwise ModelBase.GetAge computes the age
            // from the date text, and " Años" is appended.
            return birthday is null ? "S.D" : new ModelBase().GetAge(birthday.ToString()) + " Años";
        }

        /// <summary>
        ///     Obtiene la informacion de las gráficas de la evaluación 360
        /// </summary>
        /// <param name="personProcesID">ID de la Persona en el Proceso</param>
        /// <param name="levelOrgID">ID del nivel Organizacional</param>
        /// <param name="profileID">ID del perfil</param>
        /// <param name="vacancyID">ID de la vacante</param>
        /// <param name="competences">Lista de competencias</param>
        public static ReportGraphInfo[] GetGraphInfoEvaluate(int personProcesID, int? levelOrgID, int? profileID, int vacancyID, List<CompetenceDecript> competences)
        {
            // Builds two series for the competence graph. Type 1 holds the person's scored value
            // per competence, and type 2 holds the profile range for the same competences.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // One type-1 entry is made per result row of the person. The names start empty and
                // are filled from the competences argument below.
                List<ReportGraphInfo> lGraph1 = (from rcpp in context.Resultado_Competencia_Persona_Proceso
                                                 join vc in context.Var_Competencias on rcpp.id_var_competencia equals vc.id_var_competencia
                                                 where rcpp.id_persona_proceso == personProcesID
                                                 select new
                                                 {
                                                     rcpp,
                                                     vc
                                                 }).Select(i => new ReportGraphInfo()
                                                                {
                                                                    vci = i.vc.id_var_competencia,
                                                                    nom = string.Empty,
                                                                    ran = (System.Decimal?)i.rcpp.valor,
                                                                    tipo = 1              
                                                                }).ToList();

                int profileId = 0;

                // Only competences that appear in the given list get a name. Results for other
                // competences keep an empty name.
                foreach (ReportGraphInfo item in lGraph1.Where(f => competences.Select(cc => cc.Id).ToList().Contains(f.vci)))
                {
                    item.nom = competences.FirstOrDefault(p => p.Id == item.vci).Name;
                }

                // The profile is taken from the person's first result row. With no rows, profileId
                // stays 0.
                var lPf = (from res in context.Resultado_Competencia_Persona_Proceso
                           where res.id_persona_proceso == personProcesID
                           select new { id_perfil = res.id_perfil, id_var_competencia = res.id_var_competencia }).ToList();
                
                if (lPf.Count > 0)
                    profileId = lPf[0].id_perfil.Value;

                // The competence ids from the type-1 series limit the type-2 query to the same
                // competences.
                int[] varCompetences = lGraph1.Select(i => i.vci).ToArray();


                // Type 2 uses rango_perfil from the same person's results for that profile. For
                // example, three scored competences give three type-1 entries and up to three
                // type-2 entries.
                var lGraph2 = (from dc in context.Resultado_Competencia_Persona_Proceso
                               join vc in context.Var_Competencias
                               on dc.id_var_competencia
                               equals vc.id_var_competencia
                               where (dc.id_perfil == profileId)
                                      && varCompetences.Contains(dc.id_var_competencia)
                                      && (dc.id_persona_proceso == personProcesID)
                               select new
                               {
                                   dc,
                                   vc
                               }).Select(i => new ReportGraphInfo()
                                              {
                                                  vci = i.vc.id_var_competencia,
                                                  nom = string.Empty,
                                                  ran = i.dc.rango_perfil,
                                                  tipo = 2
                                              }).ToList();


                // The two series are combined with Union into one array, type-1 entries first.
                return lGraph1.Union(lGraph2).ToArray();
            }
        }

        public static ReportAdmTalCurTechInfo[] GetTechnicalCoursesByPP(int personProcessID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Lists the provider, site and link of technical courses that have results for the
                // person process. There is one row per joined result.
                var lTechCourse = (from ct in context.Curso_Tecnico
                                           join rctp in context.Resultado_Curso_Tecnico_Proceso on ct.id_curso_tecnico equals rctp.id_curso_tecnico
                                           where rctp.id_persona_proceso == personProcessID
                                           select new
                                           {
                                               ct,
                                               rctp
                                           }).Select(i => new ReportAdmTalCurTechInfo()
                                                          {
                                                            cid = i.ct.id_curso_tecnico,
                                                            prov = i.ct.proveedor,
                                                            sede = i.ct.Sede,
                                                            lnk = i.ct.link
                                                          }).Take(5);

                // Take(5) limits the array to five rows. With no ordering, the database decides
                // which five are returned.
                return lTechCourse.ToArray();
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Obtiene el CompanyId por PersonProcessId
        /// </summary>
        /// <param name="context">Conext para Linq</param>
        /// <param name="personProcessID">Person Process Id</param>
        /// <param name="vacancyID">Vacancy Id</param>
        private static int GetCompanyIdByPersonProcessID(ElrerioDataContext context, int personProcessID, int vacancyID)
        {

            // Stays 0 when the person process has no position row.
            int companyID = 0;

            var PPv = from pp in context.Persona_Proceso
                      join pue in context.Puesto on pp.id_puesto equals pue.id_puesto
                      where pp.id_persona_proceso == personProcessID
                      select new
                      {
                          pue.bit_publico
                      };

            var processPosition = PPv.FirstOrDefault();


            if (processPosition != null)
            {
                // A public position (bit_publico 1) belongs to the company of the single
                // Corporativo row. Any other position takes the vacancy's company.
                if (processPosition.bit_publico == 1)
                {
                    companyID = context.Corporativo.SingleOrDefault().id_empresa;
                }

                else
                {

                    companyID = context.Vacante.Where(p => p.id_vacante == vacancyID)
                                        .Select(q => q.id_empresa).FirstOrDefault();
                }
            }

            return companyID;
        }
        /// <summary>
        ///     Obtiene el Nombre de la Persona
        /// </summary>
        /// <param name="firstName">Primer Nombre</param>
        /// <param name="middleName">Segundo Nombre</param>
        /// <param name="firstLastName">Primer Apellido</param>
        /// <param name="secondLastName">Segundo Apellido</param>
        private static string GetFullName_(string firstName, string middleName, string firstLastName, string secondLastName)
        {
            // Without a first name the whole name is empty.
            if (firstName == null) return string.Empty;

            // Every part is decrypted and joined with single spaces, and an empty middle name or
            // second last name is skipped without leaving a double space. For example, parts A,
            // empty, C, D give "A C D".
            return sDecrypt(firstName) + ((string.IsNullOrEmpty(middleName)) ? string.Empty : " " + sDecrypt(middleName)) + " "
                + sDecrypt(firstLastName) + ((string.IsNullOrEmpty(secondLastName)) ? string.Empty : " " + sDecrypt(secondLastName));
        }

        #endregion

        #region Nuevos Reportes

        /// <summary>
        /// Metodo para obtener todos los reportes Psicometricos
        /// </summary>
        public static List<GetJsonReportPsiInfoResult> GetReportsInfoPsicometria(int companyId, string PPs, string culture)
        {
            // Runs the GetJsonReportPsiInfo stored procedure for the company and the PPs text. The
            // language id comes from the culture through ModelReports.getIdioma, and the decrypted
            // SQLKeyCode app setting is passed along.
            ModelReports mr = new ModelReports();
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // A command timeout of int.MaxValue seconds lets long-running report queries
                // finish without a timeout.
                context.CommandTimeout = int.MaxValue;
                return context.GetJsonReportPsiInfo(companyId, PPs, mr.getIdioma(culture), sDecrypt(System.Configuration.ConfigurationManager.AppSettings["SQLKeyCode"])).ToList();
            }
        }

        /// <summary>
        /// Metodo para obtener todos los reportes Psicometricos
        /// </summary>
        public static GetJsonReportPsiInfoResult GetReportsInfoPsicometriaSingle(int companyId, string PPs)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The single variant always uses the es-MX language id. It is 0 when that code is
                // not in the catalog.
                int idIdioma = context.Idioma_Catalogo.Where(c => c.codigo.Equals("es-MX")).Select(c => c.id_idioma).SingleOrDefault();

                context.CommandTimeout = int.MaxValue;
                // Single requires the procedure to return exactly one row, and throws otherwise.
                return context.GetJsonReportPsiInfo(companyId, PPs, idIdioma, sDecrypt(System.Configuration.ConfigurationManager.AppSettings["SQLKeyCode"])).Single();
            }
        }

        /// <summary>
        /// Obtiene las variables del reporta para formar el grafico
        /// </summary>
        public Dictionary<string, string> GetChartDataVariables(VarPsiDecript[] varpsi)
        {
            Dictionary<string, string> chartDictionary = new Dictionary<string, string>();

            using (ElrerioDataContext context = new ElrerioDataContext())
            {

                // Only variables at positions below 11 are used, ordered by position. For example,
                // positions 3, 1 and 12 give Y1 for position 1 and Y2 for position 3, while
                // position 12 is dropped.
                List<VarPsiDecript> sortedVars = varpsi.Where(vp => vp.posicion < 11).OrderBy(vp => vp.posicion).ToList();
                for (int i = 0; i < sortedVars.Count(); i++)
                {
                    // Keys run Y1 to Yn in sorted order, so gaps in positions do not leave gaps in
                    // keys. When a name is missing, the position number is used as the label.
                    chartDictionary.Add("Y" + (i + 1), sortedVars[i].Name == null ? sortedVars[i].posicion.ToString() : sortedVars[i].Name);
                }
                return chartDictionary;
            }
        }

        /// <summary>
        /// Obtiene las variables del reporta para formar el grafico
        /// </summary>
        public Dictionary<string, string> GetChartDataGen(VarPsiDecript[] varpsi)
        {
            Dictionary<string, string> chartDictionary = new Dictionary<string, string>();

            using (ElrerioDataContext context = new ElrerioDataContext())
            {

                // Same labeling as GetChartDataVariables but over every position, with no upper
                // limit.
                List<VarPsiDecript> sortedVars = varpsi.OrderBy(vp => vp.posicion).ToList();
                for (int i = 0; i < sortedVars.Count(); i++)
                {
                    chartDictionary.Add("Y" + (i + 1), sortedVars[i].Name == null ? sortedVars[i].posicion.ToString() : sortedVars[i].Name);
                }
                return chartDictionary;
            }
        }

        /// <summary>
        /// Obtiene las variables del reporta para formar el grafico
        /// </summary>
        public Dictionary<string, string> GetChartAllportVariables(VarPsiDecript[] varpsi)
        {
            // Labels six chart axes from the variables of a single test, Y1 to Y6 for positions 1
            // to 6.
            Dictionary<string, string> chartDictionary = new Dictionary<string, string>();
            int cont = 1;
            // Each variable at position 1 starts a row, and positions 2 to 6 are matched from the
            // same IdPrueba. DefaultIfEmpty plus the null-conditional reads leave a name null when
            // that position is missing. Repeated positions in one test multiply the rows.
            var namesByTest = from varp1 in varpsi.Where(vp => vp.posicion == 1).Select(vp => new { Y1 = vp.Name, vp.IdPrueba })
                                         from varp2 in varpsi.Where(f => f.posicion == 2 && f.IdPrueba == varp1.IdPrueba).Select(vp => new { Y2 = vp.Name, vp.IdPrueba }).DefaultIfEmpty()
                                     from varp3 in varpsi.Where(f => f.posicion == 3 && f.IdPrueba == varp1.IdPrueba).Select(vp => new { Y3 = vp.Name, vp.IdPrueba }).DefaultIfEmpty()
                                     from varp4 in varpsi.Where(f=>f.posicion == 4 && f.IdPrueba == varp1.IdPrueba).Select(vp => new { Y4 = vp.Name, vp.IdPrueba }).DefaultIfEmpty()
                                     from varp5 in varpsi.Where(f => f.posicion == 5 && f.IdPrueba == varp1.IdPrueba).Select(vp => new { Y5 = vp.Name, vp.IdPrueba }).DefaultIfEmpty()
                                     from varp6 in varpsi.Where(f => f.posicion == 6 && f.IdPrueba == varp1.IdPrueba).Select(vp => new { Y6 = vp.Name, vp.IdPrueba }).DefaultIfEmpty()
                                     select new { Y1 = varp1.Y1, Y2 = varp2?.Y2, Y3 = varp3?.Y3, Y4 = varp4?.Y4, Y5= varp5?.Y5, Y6 = varp6?.Y6 };




            // Only the first row is used, so at least one variable must sit at position 1 or the
            // indexer throws.
            var firstTestNames = namesByTest.ToList()[0];
            // All six keys are always added, even when some values are null.
            chartDictionary.Add("Y" + cont, firstTestNames.Y1);
                cont++;
            chartDictionary.Add("Y" + cont, firstTestNames.Y2);
                cont++;
            chartDictionary.Add("Y" + cont, firstTestNames.Y3);
                cont++;
            chartDictionary.Add("Y" + cont, firstTestNames.Y4);
                cont++;
            chartDictionary.Add("Y" + cont, firstTestNames.Y5);
                cont++;
            chartDictionary.Add("Y" + cont, firstTestNames.Y6);



            return chartDictionary;
        }

        /// <summary>
        /// Tells whether a company has the basic competence setting switched on.
        /// </summary>
        public static bool ActiveBasicCompetence(int IdEmpresa)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var parameterIDs = from p in context.Parametros_Empresa
                          where p.nombre_parametro == "v8lRRdeoDJlW6oCF/vBbg7A6qo2krP09nTp+ZH+Lg68="
                          select p.id_parametro;
                // The parameter name is matched literally as stored. SingleOrDefault throws if more
                // than one row has this name, and yields 0 when none has it, so the next query then
                // matches no company setting.
                int ParamCompBasica = parameterIDs.SingleOrDefault();

                // The decrypted setting value is the only column taken from the matching company
                // setting row.
                var settingValues = from p in context.Empresa_Parametros_Empresa
                           where p.id_parametro == ParamCompBasica
                                 && p.id_empresa == IdEmpresa
                           select new ModelBase().Decrypt(p.valor.ToString());

                // A missing setting reads as false. A present value must decrypt to "True" or
                // "False" in any letter case, or bool.Parse throws, and SingleOrDefault throws if
                // the company has more than one such row.
                return bool.Parse(settingValues.SingleOrDefault() ?? "False");
            }
        }
        #endregion
    }
}
