/*
 * Web API endpoints that filter evaluated people, prepare comparison data and turn competence and
 * psychometric results into PDF, one at a time or many at once in a zip saved under
 * ~/Reports/ReportGenerate. A bulk run takes two calls: a GenerateFileId method builds a
 * time-stamped zip name, registers it and returns a process id, then the matching GenerateFileInfo
 * method reads that name back by id, loads lookups shared by every person, renders each document
 * with Crystal Reports and logs progress against the same id. The competence builders load their
 * template from the instance field path, so it must be set before they run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.UI.WebControls;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalReports.DataSets;
using Ionic.Zip;
using MultiLanguageControls;
using Newtonsoft.Json;
using ZalviTor.Common;
using Model.Clases;
using ZalviTor.Reportes;
using Presenter.Utils;
using DORBETRA.Olympus.Application;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Elrerio.Model;

namespace ZalviTor.WebApi.Controllers
{
    using CrystalReports = MultiLanguageControls.CrystalReports;

    /// <summary>
    /// Controller whose endpoints need an authenticated caller where marked [Authorize]; the two
    /// public byte[] methods have no HTTP attribute and are also called directly, as the ghReportes
    /// handler does with a new instance, so instance state such as path lives only as long as the
    /// object that sets it.
    /// </summary>
    public class ReportController : ApiController
    {
        /// <summary>
        /// Turns the filter into nullable arguments, where zero or an empty string means "no
        /// criterion", runs the business query and joins the id_persona_proceso column into one
        /// comma-separated string. Rows 12, 40 and 7 give "12,40,7"; no rows give an empty string
        /// rather than null.
        /// </summary>
        [Authorize]
        [HttpPost]
        public string GetFilteredPeopleAllMasive([FromBody]FilterRequest req)
        {
            // A new business component per call; nothing from it is kept after the query returns.
            TrackingBusinessComponent tbc = new TrackingBusinessComponent();
            // Zero and null both become null, so a client cannot filter on an id of 0; the same
            // mapping is repeated for every optional id below.
            int? vacancyID = (req.vacancyID == 0) ? (int?)null : req.vacancyID;
            int? eventID = (req.eventID == 0) ? (int?)null : req.eventID;
            int? vacancyStatusID = (req.vacancyStatusID == 0) ? (int?)null : req.vacancyStatusID;
            int? personProcessStatusID = (req.personProcessStatusID == 0) ? (int?)null : req.personProcessStatusID;
            int? elementID = (req.elementID == 0) ? (int?)null : req.elementID;
            int? levelID = (req.levelID == 0) ? (int?)null : req.levelID;
            int? jobPositionID = (req.jobPositionID == 0) ? (int?)null : req.jobPositionID;
            // Only an exactly empty string counts as "no date"; a null string passed to
            // Convert.ToDateTime yields DateTime.MinValue instead, and text is parsed with the
            // thread's current culture.
            DateTime? beginEvaluationDate = (req.beginEvaluationDate == string.Empty) ? (DateTime?)null : Convert.ToDateTime(req.beginEvaluationDate);
            DateTime? endEvaluationDate = (req.endEvaluationDate == string.Empty) ? (DateTime?)null : Convert.ToDateTime(req.endEvaluationDate);
            // A bound of null or 0 disables that side of the range; a set bound is widened from
            // float to double, so 7.5f becomes 7.5. Nothing compares the two bounds with each
            // other.
            double? beginRange = (req.beginRange == null || req.beginRange == 0) ? (double?)null : Convert.ToDouble(req.beginRange);
            double? endRange = (req.endRange == null || req.endRange == 0) ? (double?)null : Convert.ToDouble(req.endRange);
            // Career and university ids follow the same rule as the other optional ids: zero means
            // no filter.
            int? carrerId = (req.carrer == 0) ? (int?)null : req.carrer;
            int? universityId = (req.university == 0) ? (int?)null : req.university;

            // Text criteria and the plain int ids pass through unchanged, so an omitted personID
            // or companyID reaches the query as 0 and an omitted alias or name as null.
            string alias = req.alias;
            string personName = req.personName;
            int personID = req.personID;
            int companyID = req.companyID;
            string selectedCompanies = req.selectedCompanies;

            // The end date is pushed forward by 23.59 hours, so midnight of the chosen day becomes
            // 23:35:24 the same day before it reaches the query.
            if(endEvaluationDate.HasValue)
                endEvaluationDate = endEvaluationDate.Value.AddHours(23.59);
            // Arguments are positional and must stay in the order the business component declares,
            // which differs from the order of the locals above (personName comes before companyID
            // and personID).
            DataTable dtDataSource = tbc.GetFilteredPeoplePPIdsMasive(vacancyID, eventID, vacancyStatusID, personProcessStatusID, elementID, levelID, jobPositionID, beginEvaluationDate,
                                                                    endEvaluationDate, beginRange, endRange, personName, companyID, personID, carrerId, universityId,
                                                                    alias, selectedCompanies);
            string result = string.Empty;
            // Each row appends its id and a comma; the column name id_persona_proceso must exist
            // in the returned table or the indexer throws.
            foreach (DataRow row in dtDataSource.Rows)
            {
                result += row["id_persona_proceso"].ToString() + ",";
            }

            // The trailing comma is removed only when at least one row was read, so "12,40,7,"
            // becomes "12,40,7".
            if (!result.Equals(string.Empty))
                result = result.Substring(0, (result.Length - 1));

            return result;
        }

        /// <summary>
        /// Cleans the comma-separated person process list sent by the client and hands it, with the
        /// chosen job position and the current user, to the comparison data loader; it returns true
        /// whenever the loader does not throw.
        /// </summary>
        [HttpPost]
        [Authorize]
        public bool FillDataForComparative(ComparativeRequest req)
        {
            ModelTracking modelTracking = new ModelTracking();
            string personProcessID = req.personProcessID;
            // Items may look like "id|extra"; pipes become spaces here and everything from the
            // first space on is dropped below, so an id is whatever precedes the first pipe or
            // space.
            string ppIdList = personProcessID.Replace('|', ' ');
            // Sorting happens on the full item text before the suffix is cut, so it is a text
            // order: "30|A,4|B" sorts to "30 A","4 B" and ends as ids "30","4".
            List<string> ppIds = ppIdList.Split(',').OrderBy(i=> i).ToList();
            // The company used for the comparison comes from the configured calculation rule
            // applied to the company the client selected, not from the selection directly.
            int companyId = CompanyConfiguration.CurrentCompanyConfiguration.GetCompanyCalculate(req.companySelected);
            for (int i = 0; i < ppIds.Count(); i++)
            {
                // Keeps only the part before the first space, which is the id once pipes were
                // turned into spaces.
                ppIds[i] = ppIds[i].Split(' ')[0];
            }
            // A null job position is sent as an empty string; the user id comes from the current
            // identity, not from the request.
            modelTracking.FillDataForComparativeReport(ppIds, req.jobPositionSelected == null ? "" : req.jobPositionSelected, CompanyConfiguration.CurrentIdentity.UserID, req.isComparative, companyId);
            return true;
        }

        /// <summary>
        /// Registers a competence bulk run and returns its process id. The zip name is event name,
        /// event id, kind and a Mexico-time stamp: event "Ventas", id 25, company kind gives
        /// "Ventas_25_Empresa_&lt;yyyyMMdd-HHmmss&gt;.zip"; an id of 0 or less gives
        /// "Procesos_Evaluado_&lt;...&gt;.zip" for the evaluated kind. It also deletes files the
        /// model lists for removal.
        /// </summary>
        [HttpGet]
        [Authorize]
        public int GenerateFileIdForDownload(int vacantId, bool isCompany)
        {
            bool existPerson = vacantId > 0;
            // Server time is converted to the Windows zone "Central Standard Time (Mexico)";
            // FindSystemTimeZoneById throws if the host does not know that id, which fails the
            // whole call.
            DateTime now = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time (Mexico)"));
            string nowFormat = now.ToString("yyyyMMdd-HHmmss");
            string eventName = string.Empty;
            if (existPerson)
            {
                eventName = ModelReportsMasive.GetEventNameByEventId(vacantId);
                // Removes the characters Windows forbids in file names; spaces, accents and other
                // characters stay in the name.
                eventName = eventName.Replace("*", "").Replace("|", "").Replace(@"\", "").Replace(":", "").Replace("\"", "").Replace("<", "").Replace(">", "").Replace("?", "").Replace("/", "");
                // Company names are cut to 48 characters and evaluated ones to 47; with the seven
                // letters of "Empresa" or the eight of "Evaluado" both give 55 characters for the
                // event part plus the kind word.
                if (eventName.Length > (isCompany ? 48 : 47))
                    eventName = eventName.Substring(0, (isCompany ? 48 : 47));
            }
            // Despite its name, existPerson only says whether a positive event id was given;
            // vacantId is what GetEventNameByEventId receives.
            string fileName = existPerson ? eventName + "_" + vacantId.ToString() : "Procesos";
            fileName = string.Format("{0}_{1}_{2}.zip", fileName, (isCompany ? "Empresa" : "Evaluado"), nowFormat);
            int currentUserId = CompanyConfiguration.CurrentIdentity.UserID;

            // The returned id is the key the client must send back as processId to
            // GenerateFileInfoForDownload, which reads the file name stored here.
            int processId = ModelReportsMasive.MasiveReportRegisterLog(currentUserId, isCompany, fileName, now);
            // Each listed name is joined straight onto the report folder; names that do not exist
            // on disk are skipped, and a delete that fails throws out of this method after the run
            // was already registered.
            List<String> fileNamestoDelete = ModelReportsMasive.MasiveReportGetFileNamesToDelete();

            // Maps the app-relative report folder to a physical path and adds a backslash so file
            // names can be appended directly.
            string portalPath = HttpContext.Current.Server.MapPath("~/Reports/ReportGenerate") + @"\";
            foreach (string fn in fileNamestoDelete)
            {
                if (System.IO.File.Exists(portalPath + fn))
                    System.IO.File.Delete(portalPath + fn);
            } 

            return processId;
        }

        /// <summary>
        /// Same registration as GenerateFileIdForDownload but for the integral flow: the kind word
        /// is "Integral" for company runs, so a 48-character event name plus "Integral" reaches 56
        /// characters, one more than the evaluated variant. The id returned pairs with
        /// GenerateFileInfoIntegralForDownload.
        /// </summary>
        [Authorize]
        [HttpGet]
        public int GenerateFileIdIntegralForDownload(int vacantId, bool isCompany)
        {
            bool existPerson = vacantId > 0;
            DateTime now = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time (Mexico)"));
            string nowFormat = now.ToString("yyyyMMdd-HHmmss");
            string eventName = string.Empty;
            if (existPerson)
            {
                eventName = ModelReportsMasive.GetEventNameByEventId(vacantId);
                eventName = eventName.Replace("*", "").Replace("|", "").Replace(@"\", "").Replace(":", "").Replace("\"", "").Replace("<", "").Replace(">", "").Replace("?", "").Replace("/", "");
                if (eventName.Length > (isCompany ? 48 : 47))
                    eventName = eventName.Substring(0, (isCompany ? 48 : 47));
            }
            string fileName = existPerson ? eventName + "_" + vacantId.ToString() : "Procesos";
            // Only the kind word differs from the competence variant; the stamp format and the
            // "Procesos" fallback are the same, so the two flows share one naming scheme in the
            // same folder.
            fileName = string.Format("{0}_{1}_{2}.zip", fileName, (isCompany ? "Integral" : "Evaluado"), nowFormat);
            int currentUserId = CompanyConfiguration.CurrentIdentity.UserID;

            int processId = ModelReportsMasive.MasiveReportRegisterLog(currentUserId, isCompany, fileName, now);
            List<String> fileNamestoDelete = ModelReportsMasive.MasiveReportGetFileNamesToDelete();

            string portalPath = HttpContext.Current.Server.MapPath("~/Reports/ReportGenerate") + @"\";
            foreach (string fn in fileNamestoDelete)
            {
                if (System.IO.File.Exists(portalPath + fn))
                    System.IO.File.Delete(portalPath + fn);
            }

            return processId;
        }

        /// <summary>
        /// Builds the competence zip for a registered run. It sets the template path and UI
        /// culture, loads company data and lookups once, gathers every person's data, renders one
        /// PDF per person and saves the archive at the name registered for req.processId. A person
        /// whose document fails to render gets an _Error.txt entry and the run continues; a failure
        /// anywhere else marks the run TerminadoConError and returns false.
        /// </summary>
        [Authorize]
        [HttpPost]
        public bool GenerateFileInfoForDownload([FromBody]ReportRequest req)
        {
            // A limit of one means the Parallel.For iterations never overlap; the locks below
            // still guard the shared lists, counter and zip if the limit is raised.
            ParallelOptions options = new ParallelOptions() { MaxDegreeOfParallelism = Convert.ToInt32(1) };
            bool result = true;
            // Sets the instance field read by getReportCompany and getReportEvaluate:
            // crCompetenciasIndividual.rpt for company runs, crEvaluate.rpt otherwise.
            path = (req.isCompany) ? HttpContext.Current.Server.MapPath(@"~\bin\Reportes\crCompetenciasIndividual.rpt") : HttpContext.Current.Server.MapPath(@"~\bin\Reportes\crEvaluate.rpt"); ;

            // A positive eventId selects everyone in that event; otherwise the explicit id list in
            // personProcessIds is used.
            bool existPerson = req.eventId > 0;
            // Lookups below use the configured calculated company id, while the company header
            // uses req.companySelected, so the two can refer to different companies.
            int ppCount = 0, companyId = CompanyConfiguration.CurrentCompanyConfiguration.CompanyIdCalculate;
            // The name registered by GenerateFileIdForDownload for this process id; it fixes both
            // the zip path and the stamp used in each entry name.
            string fileName = ModelReportsMasive.MasiveReportGetFileName(req.processId);
            string portalPath = HttpContext.Current.Server.MapPath("~/Reports/ReportGenerate") + @"\" + fileName;
            // Progress text is "<done> de <total>", e.g. "20 de 57", with a step suffix such as
            // "_GetCompanyInfo" appended at fixed points.
            string logFrmt = "{0} de {1}";
            string sections = req.sections;
            // "I" selects en-US; null is treated as "E" and any value other than "I" selects
            // es-MX. The culture name is then passed to the model lookups.
            string lc = req.culture ?? "E";
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lc.Equals("I") ? "en-US" : "es-MX", true);
            string culture = Thread.CurrentThread.CurrentUICulture.Name;
            DateTime now = DateTime.Now;
            String dateText = now.ToString(lc.Equals("I") ? "MM/dd/yyyy" : "dd/MM/yyyy",CultureInfo.CurrentUICulture);
            // With an event the list comes from the model; otherwise GetPersonProcess parses the
            // client's "id|x,..." string. ppTotal is fixed here and bounds both loops.
            List<int> lPP = existPerson ? ModelReportsMasive.GetPersonProcessByEvent(req.eventId) : GetPersonProcess(req.personProcessIds);
            int ppTotal = lPP.Count;
            try
            {
                //Consultar información general
                ModelReportsMasive.MasiveReportUpdLog(req.processId, ProcessReportStatus.Ejecutando, String.Format(logFrmt, ppCount, ppTotal) + "_GetCompanyInfo", string.Empty);
                // Company header data for the selected company and the current modules; the logo
                // is then fitted to 286 by 90 by ResizeCenter before every document reuses it.
                ReportCompany companyInfo = ModelReportsMasive.GetCompanyInfo(req.companySelected, CompanyConfiguration.CurrentModules);
                companyInfo.Logo = ResizeImage.ResizeCenter(companyInfo.Logo, 286, 90);
                ModelReportsMasive.MasiveReportUpdLog(req.processId, ProcessReportStatus.Ejecutando, String.Format(logFrmt, ppCount, ppTotal) + "_GetGeneralData", string.Empty);
                // Ranges, competences, level names and both course dictionaries are read once and
                // shared by every person, so per-person work only fetches per-person rows.
                List<string> lRanges = ModelReportsMasive.GetGraphRanges(culture);
                List<CompetenceDecript> lComp = ModelReportsMasive.GetCompetencesByCompany(companyId, culture);
                Dictionary<int, string> levels = ModelReportsMasive.GetLevelsDes(companyId, culture);
                Dictionary<int, string> Courses = ModelReportsMasive.GetCourses(companyId, false, lPP);
                Dictionary<int, string> CoursesTech = ModelReportsMasive.GetCourcesTechnical(companyId, lPP);
                Dictionary<int, decimal?> decAvgHiredGroup = null;
                Dictionary<int, decimal?> decAvgVacancyYield = null;
                // Read once per run and passed to every company chart as WithBasic.
                bool WithBasics = ModelReportsMasive.ActiveBasicCompetence(companyId);

                // Group averages are loaded only for explicit id lists; for an event run they stay
                // null, and GetCompanyFront then prints "N.D." for both averages.
                if (!existPerson)
                { 
                    decAvgHiredGroup = ModelReportsMasive.GetAverageHiredGroup(lPP);
                    decAvgVacancyYield = ModelReportsMasive.GetAverageVacancyYield(lPP);
                }
   
                //Consultar información primaria
                ModelReportsMasive.MasiveReportUpdLog(req.processId, ProcessReportStatus.Ejecutando, String.Format(logFrmt, ppCount, ppTotal) + "_GetReportsInfo", string.Empty);
                // Only one of these lists is filled, according to req.isCompany; the render loop
                // reads from the same one.
                List<CompanyMasiveReportInfo> lstCompanyMasiveReportInfo = new List<CompanyMasiveReportInfo>();
                List<EvaluateMasiveReportInfo> lstEvaluateMasiveReportInfo = new List<EvaluateMasiveReportInfo>();
                // One lock object guards list additions here and the counter, zip and progress log
                // in the render loop.
                object reportInfoLock = new object();

                if (req.isCompany)
                {
                    // Gathers company-view data for person j. PersonInfo must be read before the
                    // graph and interpretation calls because they take its loi, ptp and vid;
                    // req.eventId is passed even when it is 0.
                    Parallel.For(0, ppTotal, options, delegate (int j)
                    {
                        CompanyMasiveReportInfo reportInfo = new CompanyMasiveReportInfo();
                        reportInfo.FrontInfoCompany = ModelReportsMasive.GetFrontInfoCompany(lPP.ElementAt(j), req.eventId, culture);
                        reportInfo.PersonInfo = ModelReportsMasive.GetPersonInfo(lPP.ElementAt(j), req.eventId, culture);
                        reportInfo.GraphInfo = ModelReportsMasive.GetGraphInfo(lPP.ElementAt(j), reportInfo.PersonInfo.loi, reportInfo.PersonInfo.ptp, reportInfo.PersonInfo.vid, lComp);
                        reportInfo.Interpretations = ModelReportsMasive.GetCompetencesInterpretation(lPP.ElementAt(j), reportInfo.PersonInfo.loi, reportInfo.PersonInfo.vid, culture);
                        reportInfo.AdmTalReqInfo = ModelReportsMasive.GetRequisitionJobByPersonProcesID(lPP.ElementAt(j), companyId, culture);
                        reportInfo.AdmTalCompByLevelDes = ModelReportsMasive.GetDesLevelsComp(lPP.ElementAt(j), companyId);
                        // The true argument here and in the recommendation call is what separates
                        // the company view from the evaluated view, which passes false.
                        reportInfo.AdmTalIntInfo = ModelReportsMasive.GetInterpretationCompByPP(lPP.ElementAt(j), companyId, reportInfo.PersonInfo.loi, true, culture);
                        reportInfo.AdmTalRecInfo = ModelReportsMasive.GetRecomendationCompByPP(lPP.ElementAt(j), true, culture);
                        reportInfo.AdmTalCurInfo = ModelReportsMasive.GetCoursesByPP(lPP.ElementAt(j), false);
                        reportInfo.AdmTalTecInfo = ModelReportsMasive.GetTechnicalCoursesByPP(lPP.ElementAt(j));
                        // The item is appended only after every lookup succeeded; one exception
                        // ends the loop and the outer catch marks the run as failed.
                        lock (reportInfoLock)
                            lstCompanyMasiveReportInfo.Add(reportInfo);
                    });
                }
                else
                {
                    // Evaluated-view counterpart of the loop above; it differs in the front call,
                    // the graph call (GetGraphInfoEvaluate) and the false flags.
                    Parallel.For(0, ppTotal, options, delegate (int j)
                    {
                        EvaluateMasiveReportInfo reportInfo = new EvaluateMasiveReportInfo();
                        reportInfo.FrontInfoEvaluate = ModelReportsMasive.GetFrontInfoEvaluate(lPP.ElementAt(j), req.eventId, culture);
                        reportInfo.PersonInfo = ModelReportsMasive.GetPersonInfo(lPP.ElementAt(j), req.eventId, culture);
                        reportInfo.GraphInfo = ModelReportsMasive.GetGraphInfoEvaluate(lPP.ElementAt(j), reportInfo.PersonInfo.loi, reportInfo.PersonInfo.ptp, reportInfo.PersonInfo.vid, lComp);
                        reportInfo.Interpretations = ModelReportsMasive.GetCompetencesInterpretation(lPP.ElementAt(j), reportInfo.PersonInfo.loi, reportInfo.PersonInfo.vid, culture);
                        reportInfo.AdmTalReqInfo = ModelReportsMasive.GetRequisitionJobByPersonProcesID(lPP.ElementAt(j), companyId, culture);
                        reportInfo.AdmTalCompByLevelDes = ModelReportsMasive.GetDesLevelsComp(lPP.ElementAt(j), companyId);
                        reportInfo.AdmTalIntInfo = ModelReportsMasive.GetInterpretationCompByPP(lPP.ElementAt(j), companyId, reportInfo.PersonInfo.loi, false, culture);
                        reportInfo.AdmTalRecInfo = ModelReportsMasive.GetRecomendationCompByPP(lPP.ElementAt(j), false, culture);
                        reportInfo.AdmTalCurInfo = ModelReportsMasive.GetCoursesByPP(lPP.ElementAt(j), false);
                        reportInfo.AdmTalTecInfo = ModelReportsMasive.GetTechnicalCoursesByPP(lPP.ElementAt(j));
                        lock (reportInfoLock)
                            lstEvaluateMasiveReportInfo.Add(reportInfo);
                    });
                }
                // ppCount is still 0 here; it only starts counting as documents are added to the
                // zip.
                ModelReportsMasive.MasiveReportUpdLog(req.processId, ProcessReportStatus.Ejecutando, String.Format(logFrmt, ppCount, ppTotal) + "_Inicia", string.Empty);
                //Generar reporte crEvaluate o crCompetencias
                using (ZipFile zip = new ZipFile())
                {
                    // Renders one document per collected item. Name, person and ids come from the
                    // item itself, so each entry matches its own data whatever order the items
                    // were added in.
                    Parallel.For(0, ppTotal, options, delegate(int j)
                    {
                        string reportName = string.Empty;
                        int ppId = 0, perId = 0;
                        int vId = 0;
                        String personName = string.Empty;
                        // The tail from the last underscore of the zip name keeps its underscore
                        // and swaps .zip for .pdf, so "Ventas_25_Empresa_<stamp>.zip" yields
                        // "{0}.{1}_{2}_Empresa__<stamp>.pdf", filled with the person's pnf, pnl
                        // and ppi.
                        string reportNameFrmt = "{0}.{1}_{2}_" + (req.isCompany ? "Empresa" : "Evaluado") + "_" + fileName.Substring(fileName.LastIndexOf("_")).Replace(".zip", ".pdf");
                        string errorFile = string.Empty;
                        byte[] reporte = null;
                        errorFile = string.Empty;
                        try
                        {
                            if(req.isCompany)
                            {
                                CompanyMasiveReportInfo currPP = lstCompanyMasiveReportInfo.ElementAt(j);
                                // The entry name is filled before rendering, so an error entry can
                                // reuse it with a different extension.
                                reportName = string.Format(reportNameFrmt, currPP.PersonInfo.pnf, currPP.PersonInfo.pnl, currPP.PersonInfo.ppi);
                                personName = currPP.PersonInfo.pfn;
                                ppId = currPP.PersonInfo.pid;
                                perId = currPP.PersonInfo.ppi;
                                vId = currPP.PersonInfo.vid;
                                // Every shared lookup is passed in; decAvgHiredGroup and
                                // decAvgVacancyYield may be null for event runs.
                                reporte = getReportCompany(currPP, companyInfo, lRanges, lComp, levels, Courses,CoursesTech, decAvgHiredGroup, decAvgVacancyYield, sections, WithBasics);
                            }
                            else
                            {
                                EvaluateMasiveReportInfo currPP = lstEvaluateMasiveReportInfo.ElementAt(j);
                                reportName = string.Format(reportNameFrmt, currPP.PersonInfo.pnf, currPP.PersonInfo.pnl, currPP.PersonInfo.ppi);
                                personName = currPP.PersonInfo.pfn;
                                ppId = currPP.PersonInfo.pid;
                                perId = currPP.PersonInfo.ppi;
                                vId = currPP.PersonInfo.vid;
                                reporte = getReportEvaluate(currPP, companyInfo, lComp, levels, Courses, CoursesTech, sections);
                            }
                            
                        }
                        catch (Exception ex)
                        {
                            // The error text lists the person name and both ids as far as they
                            // were assigned before the throw; if the failure came before, they
                            // show empty and 0.
                            errorFile = string.Format("Ocurrio un error al generar el reporte de {0}", personName);
                            errorFile += Environment.NewLine + "id_persona = " + ppId.ToString();
                            errorFile += Environment.NewLine + "id_persona_proceso = " + perId.ToString();
                            errorFile += Environment.NewLine + "Error = " + ex.Message;
                            errorFile += Environment.NewLine + "Trace = " + ex.StackTrace;
                            // Turns "...pdf" into "..._Error.txt" so a failed person still yields
                            // one entry, holding the message and stack trace instead of a PDF.
                            reportName = reportName.Replace(".pdf", "_Error.txt");
                        }
                        // Counter, zip entry and progress update happen together under the lock,
                        // so the count in the log equals the number of entries added.
                        lock (reportInfoLock)
	                    {
                            ppCount++;
                            if (errorFile.Length > 0)
                                zip.AddEntry(reportName, errorFile);
                            else
                                zip.AddEntry(reportName, reporte);
                            // Progress is written every tenth document; with 57 people the log
                            // shows 10, 20 … 50 de 57, then the "_GuardaZip" step reports 57 de
                            // 57.
                            if (ppCount % 10 == 0)
                                ModelReportsMasive.MasiveReportUpdLog(req.processId, ProcessReportStatus.Ejecutando, String.Format(logFrmt, ppCount, ppTotal), string.Empty);
                        }
                    });
                    ModelReportsMasive.MasiveReportUpdLog(req.processId, ProcessReportStatus.Ejecutando, String.Format(logFrmt, ppCount, ppTotal) + "_GuardaZip", string.Empty);
                    // The archive is written only after every entry is added; if saving throws,
                    // the outer catch records the failure and Completado is never logged.
                    zip.Save(portalPath);
                    ModelReportsMasive.MasiveReportUpdLog(req.processId, ProcessReportStatus.Completado, String.Format(logFrmt, ppCount, ppTotal) + "_Fin", string.Empty);
                }
            }
            catch (Exception ex)
            {
                // Any failure outside a single person's rendering, including lookups, the fetch
                // loops and saving, ends here with the message and stack trace stored against the
                // process id.
                result = false;
                ModelReportsMasive.MasiveReportUpdLog(req.processId, ProcessReportStatus.TerminadoConError, String.Format(logFrmt, ppCount, ppTotal), ex.Message + Environment.NewLine + ex.StackTrace);
            }finally
            {
                // Drops the reference to the id list whether or not the run failed.
                lPP = null;
            }
            // Runs after both success and a handled failure and puts the thread's UI culture back
            // to es-MX whatever culture the request used.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-MX", true);
            // Forces a full garbage collection after the batch of rendered documents and streams.
            System.GC.Collect();
            return result;
        }

        /// <summary>
        /// Renders one evaluated-view PDF: builds the front, graph and talent datasets, loads the
        /// template from the field path, binds the main report and six subreports by name and
        /// exports to PDF. The names must match subreports in crEvaluate.rpt.
        /// </summary>
        private byte[] getReportEvaluate(EvaluateMasiveReportInfo reportInfoPP, ReportCompany companyInfo, List<CompetenceDecript> lComp, Dictionary<int, string> levels, Dictionary<int, string> Courses, Dictionary<int, string> CoursesTech, string sections)
        {
            //Front
            dsPortada dsFront = GetEvaluateFront(reportInfoPP.FrontInfoEvaluate, companyInfo, reportInfoPP.PersonInfo, sections);
            //Graph
            dsGraficas dsGraph = GetEvaluateGraph(reportInfoPP.GraphInfo, lComp);
            //Talento
            TalentManagementInfo tMinfo = GetEvaluateTalentManagement(reportInfoPP, companyInfo, reportInfoPP.PersonInfo, lComp, levels, Courses, CoursesTech);

            // The report document is disposed when the block ends, after its PDF bytes were copied
            // out.
            using (ReportDocument rd = new ReportDocument())
            {
                rd.Load(path);
                rd.SetDataSource(dsFront);
                rd.Subreports["crGrafica"].SetDataSource(dsGraph);
                rd.Subreports["crEvaluateRequeriments"].SetDataSource(tMinfo.Requeriments);
                rd.Subreports["crEvaluateInterpretations"].SetDataSource(tMinfo.Interpretations);
                rd.Subreports["crEvaluateResults"].SetDataSource(tMinfo.Recomendations);
                rd.Subreports["crEvaluateCourses"].SetDataSource(tMinfo.Courses);
                rd.Subreports["crEvaluateCoursesTechnical"].SetDataSource(tMinfo.TechnicalCources);

                using (Stream exportToStream = rd.ExportToStream(ExportFormatType.PortableDocFormat))
                {
                    // The buffer is sized to the whole export; the stream is rewound to 0 before
                    // the read, and ToArray returns a copy of that buffer.
                    byte[] documentText = new byte[exportToStream.Length];
                    exportToStream.Position = 0;
                    exportToStream.Read(documentText, 0, Convert.ToInt32(exportToStream.Length));
                    return documentText.ToArray();
                }
            }
        }

        #region Evaluate
        /// <summary>
        /// Fills the evaluated-view talent datasets: requirement rows, a three-column table of
        /// competences by development level, interpretation and recommendation rows keyed by
        /// competence and level ids, courses with a header row, and technical courses. Programs is
        /// created but receives no rows.
        /// </summary>
        private TalentManagementInfo GetEvaluateTalentManagement(EvaluateMasiveReportInfo reportInfoPP, ReportCompany companyInfo, ReportPersonInfo reportPersonInfo, List<CompetenceDecript> lComp, Dictionary<int, string> levels, Dictionary<int, string> Courses, Dictionary<int, string> CoursesTech)
        {
            using (TalentManagementInfo tmInfo = new TalentManagementInfo())
            {
                tmInfo.Requeriments = new dsEvaluateInterpretations();
                tmInfo.Interpretations = new dsEvaluateInterpretations();
                tmInfo.Recomendations = new dsEvaluateInterpretations();
                tmInfo.Courses = new dsCourses();
                tmInfo.Programs = new dsCourses();
                tmInfo.TechnicalCources = new dsCourses();
                // One requirement row per AdmTalReqInfo item, carrying only its tex.
                foreach (ReportAdmTalReqInfo dr in reportInfoPP.AdmTalReqInfo)
                {
                    //subreporte Requerimientos
                    var reqRow = tmInfo.Requeriments.dtJobPositionRequeriment.NewdtJobPositionRequerimentRow();
                    reqRow.requeriment = dr.tex;
                    tmInfo.Requeriments.dtJobPositionRequeriment.AdddtJobPositionRequerimentRow(reqRow);
                }

                // A single general row carries the person and profile names plus localized labels
                // for the requirements subreport.
                var reqRowGen = tmInfo.Requeriments.dtGeneralInfo.NewdtGeneralInfoRow();
                reqRowGen.perfilName = reportPersonInfo.jpn;
                reqRowGen.personaName = reportPersonInfo.pfn;
                reqRowGen.PositionRequirements = CrystalReports.PositionRequirements;
                reqRowGen.ProfileRequirements = CrystalReports.ProfileRequirement;
                reqRowGen.PositionRequires = CrystalReports.PositionRequires;
                reqRowGen.ProfilePositionOf = CrystalReports.ProfilePositionOf;
                reqRowGen.MustHaveQualities = CrystalReports.MustHaveQualities;
                tmInfo.Requeriments.dtGeneralInfo.AdddtGeneralInfoRow(reqRowGen);
                int levDesId;
                //Capitalizar
                levDesId = levels.SingleOrDefault(f => f.Value == "Capitalizar").Key;
                var drCapitalizar = reportInfoPP.AdmTalCompByLevelDes.Where(f => f.ndi == levDesId).ToList();
                //Reforzar
                levDesId = levels.SingleOrDefault(f => f.Value == "Reforzar").Key;
                var drReforzar = reportInfoPP.AdmTalCompByLevelDes.Where(f => f.ndi == levDesId).ToList();
                //Desarrollar
                levDesId = levels.SingleOrDefault(f => f.Value == "Desarrollar").Key;
                var drDesarrollar = reportInfoPP.AdmTalCompByLevelDes.Where(f => f.ndi == levDesId).ToList();
                //Subreporte Recomendaciones
                var lengths = new[] { drCapitalizar.Count, drReforzar.Count, drDesarrollar.Count };
                var maxLength = lengths.Max();
                for (int i = 0; i < maxLength; i++)
                {
                    var row = tmInfo.Recomendations.dtCompetenceToLevelDes.NewdtCompetenceToLevelDesRow();
                    if (drCapitalizar.Count > i)
                        row.competenceCapitalizar = lComp.SingleOrDefault(f => f.Id == drCapitalizar[i].vci).Name;
                    if (drReforzar.Count > i)
                        row.competenceReforzar = lComp.SingleOrDefault(f => f.Id == drReforzar[i].vci).Name;
                    if (drDesarrollar.Count > i)
                        row.competenceDesarrollar = lComp.SingleOrDefault(f => f.Id == drDesarrollar[i].vci).Name;
                    tmInfo.Recomendations.dtCompetenceToLevelDes.AdddtCompetenceToLevelDesRow(row);
                }
                // General row of the recommendations dataset, with person, profile and the labels
                // for the three columns.
                var reqRowGenRec = tmInfo.Recomendations.dtGeneralInfo.NewdtGeneralInfoRow();
                reqRowGenRec.personaName = reportPersonInfo.pfn;
                reqRowGenRec.perfilName = reportPersonInfo.jpn;
                reqRowGenRec.ToCapitalize = CrystalReports.ToCapitalize;
                reqRowGenRec.ToDevelop = CrystalReports.ToDevelop;
                reqRowGenRec.ToIntensify = CrystalReports.ToIntensify;
                reqRowGenRec.FeedbackResults = CrystalReports.FeedbackResults;
                reqRowGenRec.FeedbackResultsInfo = CrystalReports.FeedbackResultsInfo;
                reqRowGenRec.FeedbackResultsTitle = CrystalReports.FeedbackResultsTitle;
                reqRowGenRec.Appreciable = CrystalReports.Appreciable;
                tmInfo.Recomendations.dtGeneralInfo.AdddtGeneralInfoRow(reqRowGenRec);

                //Subreporte Interpretaciones
                var reqRowGenInt = tmInfo.Interpretations.dtGeneralInfo.NewdtGeneralInfoRow();
                // The interpretations dataset gets its own general row with only the profile and
                // person names.
                reqRowGenInt.perfilName = reportPersonInfo.jpn;
                reqRowGenInt.personaName = reportPersonInfo.pfn;
                tmInfo.Interpretations.dtGeneralInfo.AdddtGeneralInfoRow(reqRowGenInt);

                // One row per competence and level pair, with name and definition from lComp, the
                // level name from the shared dictionary (empty when unknown) and the range and
                // value. dr.ran.Value throws when ran is null.
                foreach (ReportAdmTalCompByLevelDes dr in reportInfoPP.AdmTalCompByLevelDes)
                {
                    var row = tmInfo.Interpretations.dtCompetenceByLevel.NewdtCompetenceByLevelRow();
                    row.competenceID = dr.vci;
                    row.competenceName = lComp.SingleOrDefault(f => f.Id == dr.vci).Name;
                    row.levelDesID = dr.ndi;
                    row.levelDesName = GetDictionaryValue(levels, dr.ndi);
                    row.definition = lComp.SingleOrDefault(f => f.Id == dr.vci).Descr;
                    row.rango = dr.ran.Value;
                    row.valor = dr.val;
                    row.ActionsTip = CrystalReports.ActionsTip;
                    row.Actions = CrystalReports.Actions;
                    row.CompetencesTo = CrystalReports.CompetencesTo;
                    row.CompetenceCapitalize = CrystalReports.CompetenceCapitalize;
                    row.CompetenceDevelop = CrystalReports.CompetenceDevelop;
                    row.CompetenceStrength = CrystalReports.CompetenceStrength;
                    row.CompetenceTip = CrystalReports.CompetenceTip;
                    row.Definitions = CrystalReports.Definition;
                    row.ResultsInterpretation = CrystalReports.ResultsInterpretation;
                    row.DevelopRecommendation = CrystalReports.DevelopRecommendation;

                    tmInfo.Interpretations.dtCompetenceByLevel.AdddtCompetenceByLevelRow(row);
                }

                // Interpretation texts keyed by competence and level id, so the subreport can
                // match them to the rows above.
                foreach (ReportAdmTalIntInfo dr in reportInfoPP.AdmTalIntInfo)
                {
                    var row = tmInfo.Interpretations.dtInterpretationCompetence.NewdtInterpretationCompetenceRow();
                    row.competenceID = dr.vci;
                    row.levelDesID = dr.ndi;
                    row.Interpretation = dr.tex;

                    tmInfo.Interpretations.dtInterpretationCompetence.AdddtInterpretationCompetenceRow(row);
                }

                // Recommendation texts keyed the same way; unlike the company view, no character
                // replacement is done on them.
                foreach (ReportAdmTalRecInfo dr in reportInfoPP.AdmTalRecInfo)
                {
                    var row = tmInfo.Interpretations.dtRecomendationCompetence.NewdtRecomendationCompetenceRow();
                    row.competenceID = dr.vci;
                    row.levelDesID = dr.ndi;
                    row.recomendation = dr.tex;

                    tmInfo.Interpretations.dtRecomendationCompetence.AdddtRecomendationCompetenceRow(row);
                }

                #region Subreporte Cursos
                // tieneCursos starts true and turns false as soon as one competence has no course;
                // existCompetence records whether at least one course row was written.
                string competences = string.Empty;
                bool tieneCursos = true;
                bool existCompetence = false;

                // Competences with a course become course rows; the others are gathered by name.
                // Competences A with a course and B, C without give one course row, competencia
                // "B,C" and tieneCursos false.
                foreach (ReportAdmTalCurInfo dr in reportInfoPP.AdmTalCurInfo)
                {
                    if (dr.conCurso)
                    {
                        var row = tmInfo.Courses.dtCourses.NewdtCoursesRow();
                        row.nivelDesarrolloNombre = dr.nnd;
                        row.competenciaNombre = lComp.SingleOrDefault(f => f.Id == dr.vci).Name;
                        row.cursoNombre = GetDictionaryValue(Courses, dr.cid);
                        row.proveedor = dr.prov;
                        row.sede = dr.sede;
                        row.liga = dr.lnk;
                        row.valor = dr.val;
                        tmInfo.Courses.dtCourses.AdddtCoursesRow(row);

                        existCompetence = true;
                    }
                    else
                    {
                        competences += lComp.SingleOrDefault(f => f.Id == dr.vci).Name + ",";
                        tieneCursos = false;
                    }
                }

                // With no course at all a single row of empty strings is added, so the courses
                // subreport still has a row to bind.
                if (!existCompetence)
                {
                    var row = tmInfo.Courses.dtCourses.NewdtCoursesRow();
                    row.nivelDesarrolloNombre = string.Empty;
                    row.competenciaNombre = string.Empty;
                    row.cursoNombre = string.Empty;
                    row.proveedor = string.Empty;
                    row.sede = string.Empty;
                    row.liga = string.Empty;

                    tmInfo.Courses.dtCourses.AdddtCoursesRow(row);
                }

                var rowCourseHeader = tmInfo.Courses.dtConCursos.NewdtConCursosRow();
                rowCourseHeader.tieneCursos = tieneCursos;
                // Drops the trailing comma; with no course-less competences the header text stays
                // empty.
                rowCourseHeader.competencia = competences.Length > 0 ? competences.Substring(0, competences.Length - 1) : competences;
                tmInfo.Courses.dtConCursos.AdddtConCursosRow(rowCourseHeader);

                // Fixed validation flags for this dataset: courses, company, single person, one
                // person.
                var rowValidate = tmInfo.Courses.dtValidate.NewdtValidateRow();
                rowValidate.esCurso = true;
                rowValidate.esEmpresa = true;
                rowValidate.esMultiple = false;
                rowValidate.cantidadPersonas = 1;
                tmInfo.Courses.dtValidate.AdddtValidateRow(rowValidate);
                #endregion

                #region Subreporte Cursos Técnicos
                // One row per technical course; the name comes from the shared dictionary and is
                // empty when the course id is not in it.
                foreach (ReportAdmTalCurTechInfo dr in reportInfoPP.AdmTalTecInfo)
                {
                    var row = tmInfo.TechnicalCources.dtCoursesComplement.NewdtCoursesComplementRow();
                    row.curso = GetDictionaryValue(CoursesTech, dr.cid);
                    row.esTecnico = true;
                    row.esEmpresa = true;
                    row.proveedor = dr.prov;
                    row.sede = dr.sede;
                    row.liga = dr.lnk;

                    tmInfo.TechnicalCources.dtCoursesComplement.AdddtCoursesComplementRow(row);
                }

                #endregion

                // The filled container is returned to getReportEvaluate, which binds its datasets
                // to the subreports.
                return tmInfo;
            }
        }

        /// <summary>
        /// Asks GraphicDesign for the competence chart and wraps it in one graph row with localized
        /// axis labels; when the chart comes back null the dataset is returned with no rows.
        /// </summary>
        private dsGraficas GetEvaluateGraph(ReportGraphInfo[] graphInfo, List<CompetenceDecript> lComp)
        {
            using (dsGraficas dsG = new dsGraficas())
            {
                GraphicDesign gd = new GraphicDesign();
                byte[] gCompReport = gd.GetChartCompReportEvaluate(graphInfo, lComp);

                if (gCompReport != null)
                {
                    dsGraficas.dtGraficasRow row = dsG.dtGraficas.NewdtGraficasRow();
                    row.grafica1 = gCompReport;
                    row.Compliance = CrystalReports.Compliance;
                    row.Domain = CrystalReports.Domain;
                    row.Influence = CrystalReports.Influence;
                    row.Stability = CrystalReports.Stability;
                    dsG.dtGraficas.AdddtGraficasRow(row);
                }

                return dsG;
            }
        }

        /// <summary>
        /// Builds the evaluated-view cover. The date pattern follows the thread's UI culture: en-US
        /// gives MM/dd/yyyy, anything else dd/MM/yyyy, and the text is stored in IsEng. The section
        /// flags are appended to the same dataset.
        /// </summary>
        private dsPortada GetEvaluateFront(ReportCompFrontEvaluateInfo reportCompFrontEvaluateInfo, ReportCompany companyInfo, ReportPersonInfo reportPersonInfo, String sections)
        {
            DateTime now = DateTime.Now;
            String dateText = now.ToString(Thread.CurrentThread.CurrentUICulture.Name == "en-US" ? "MM/dd/yyyy" : "dd/MM/yyyy",  CultureInfo.CurrentUICulture);
            using (dsPortada dspCompF = new dsPortada())
            {
                dsPortada.dtPortadaEvaluateRow drpf = dspCompF.dtPortadaEvaluate.NewdtPortadaEvaluateRow();
                drpf.IsEng = dateText;
                drpf.Of = CrystalReports.Of;
                drpf.persona_nombre = reportPersonInfo.pfn;
                drpf.persona_profesion = reportCompFrontEvaluateInfo.Car;
                drpf.puesto_nombre = reportPersonInfo.jpn;
                drpf.puesto_Id = reportPersonInfo.jpi;
                // The level id is cast to int; a null value here would throw before the row is
                // added.
                drpf.nivel_organizacional_id = (int)reportPersonInfo.loi;
                // DateTime.Parse reads Fec with the thread's CurrentCulture; only the UI culture
                // is set in this class, so the format of Fec must suit the server's culture.
                drpf.fecha_aplicacion = DateTime.Parse(reportCompFrontEvaluateInfo.Fec);
                drpf.empresa_logo = companyInfo.Logo;
                drpf.empresa_paginaWeb = companyInfo.UrlSite;
                drpf.persona_sexo = reportPersonInfo.gen;
                drpf.persona_edad = reportCompFrontEvaluateInfo.Ano;
                drpf.CompEvalTitle = CrystalReports.CompEvalTitle;
                drpf.AppDate = CrystalReports.AppDate;
                drpf.ConfidentialInfo = CrystalReports.ConfidentialInfo;
                drpf.Introduction = CrystalReports.Introduction;
                drpf.EvaluateReportInstructions = CrystalReports.EvaluateReportIntroduction;
                drpf.GreetingEvaluation = CrystalReports.GreetEvaluationReport;
                drpf.Profession = CrystalReports.Profesion;
                drpf.GraphResults = CrystalReports.GraphResults;
                drpf.Name = CrystalReports.Name;
                drpf.Profile = CrystalReports.Profile;
                drpf.Position = CrystalReports.Position;
                drpf.Jan = CrystalReports.Jan;
                drpf.Feb = CrystalReports.Feb;
                drpf.Mar = CrystalReports.Mar;
                drpf.Apr = CrystalReports.Apr;
                drpf.May = CrystalReports.May;
                drpf.Jun = CrystalReports.Jun;
                drpf.Jul = CrystalReports.Jul;
                drpf.Aug = CrystalReports.Aug;
                drpf.Sep = CrystalReports.Sep;
                drpf.Oct = CrystalReports.Oct;
                drpf.Nov = CrystalReports.Nov;
                drpf.Dec = CrystalReports.Dec;
                drpf.Sincerely = CrystalReports.Sincerely;
                dspCompF.dtPortadaEvaluate.AdddtPortadaEvaluateRow(drpf);
                // A null selection means all seven codes, which sets every flag below to false.
                sections = sections ?? "POR,GRA,IDP,IDLP,ACC,CUR,CURT";  //sections = POR,GRA,IDP,IDLP,ACC,CUR,CURT
                // Codes are matched exactly after a plain split, so "POR,GRA" sets portada and
                // grafica to false and the other five to true, while " GRA" with a space does not
                // match and "CUR" never matches "CURT".
                var lSections = sections.Split(',');
                dsPortada.SeccionesRow row;

                row = dspCompF.Secciones.NewSeccionesRow();
                row.portada = !lSections.Contains("POR");
                row.grafica = !lSections.Contains("GRA");
                row.interpretacionPerfil = !lSections.Contains("IDP");
                row.interpretacionPersona = !lSections.Contains("IDLP");
                row.acciones = !lSections.Contains("ACC");
                row.cursos = !lSections.Contains("CUR");
                row.cursosTecnicos = !lSections.Contains("CURT");
                dspCompF.Secciones.AddSeccionesRow(row);

                return dspCompF;
            }
        }

        #endregion

        #region Compañia
        /// <summary>
        /// Renders one company-view PDF. The cover dataset is bound both to the main report and to
        /// crPortada; the talent subreports are bound only when ShowTalentManagement is set,
        /// otherwise crInterpretaciones gets the interpretation dataset and crRequeriments is bound
        /// only when ShowStructureCompetences is set. All four datasets are built before the
        /// template loads.
        /// </summary>
        private byte[] getReportCompany(CompanyMasiveReportInfo reportInfoPP, ReportCompany companyInfo, List<string> lRanges, List<CompetenceDecript> lComp, Dictionary<int, string> levels, Dictionary<int, string> Courses, Dictionary<int, string> CoursesTech, Dictionary<int, decimal?> decAvgHiredGroup, Dictionary<int, decimal?> decAvgVacancyYield, string sections, bool WithBasic)
        {
            //Front
            dsPortada dsFront = GetCompanyFront(reportInfoPP.FrontInfoCompany, companyInfo, reportInfoPP.PersonInfo, decAvgHiredGroup, decAvgVacancyYield, sections);
            //Graph
            dsGraficas dsGraph = GetGraphResult(lRanges, reportInfoPP.GraphInfo, lComp, WithBasic);
            //Interpretaciones
            dsInterpretaciones dsInterpr = GetCompanyInterpretations(reportInfoPP.Interpretations, companyInfo, reportInfoPP.PersonInfo.ppi);
            //Talento
            TalentManagementInfo tMinfo = GetCompanyTalentManagement(reportInfoPP, companyInfo, reportInfoPP.PersonInfo, lComp, levels,  Courses, CoursesTech);
            using (ReportDocument rd = new ReportDocument())
            {
                // Loads the template from the field path, which GenerateFileInfoForDownload or
                // GetReportCompetencesByPersonProcessId sets beforehand.
                rd.Load(path);
                //Front
                rd.SetDataSource(dsFront);
                rd.Subreports["crPortada"].SetDataSource(dsFront);
                rd.Subreports["crGrafica"].SetDataSource(dsGraph);
                // Subreports not bound in the chosen branch keep whatever data the template itself
                // provides.
                if (companyInfo.ShowTalentManagement)
                {
                    rd.Subreports["crRequeriments"].SetDataSource(tMinfo.Requeriments);
                    rd.Subreports["crCompanyInterpretations"].SetDataSource(tMinfo.Interpretations);
                    rd.Subreports["crCompanyRecomendations"].SetDataSource(tMinfo.Recomendations);
                    rd.Subreports["crEvaluateCourses"].SetDataSource(tMinfo.Courses);
                    rd.Subreports["crEvaluatePrograms"].SetDataSource(tMinfo.Programs);
                    rd.Subreports["crCoursesTechnical"].SetDataSource(tMinfo.TechnicalCources);
                }
                else
                {
                    if (companyInfo.ShowStructureCompetences)
                        rd.Subreports["crRequeriments"].SetDataSource(tMinfo.Requeriments);
                    rd.Subreports["crInterpretaciones"].SetDataSource(dsInterpr);
                }
                // Same export as the evaluated view: the PDF stream is rewound, read into a buffer
                // of its length and returned as a copy.
                using (Stream exportToStream = rd.ExportToStream(ExportFormatType.PortableDocFormat))
                {
                    byte[] documentText = new byte[exportToStream.Length];
                    exportToStream.Position = 0;
                    exportToStream.Read(documentText, 0, Convert.ToInt32(exportToStream.Length));
                    return documentText.ToArray();
                }
            }
        }

        /// <summary>
        /// Company chart data: unlike the evaluated view, a row is always added, grafica2 and
        /// grafica3 are empty arrays, and the chart receives the ranges and the basic-competence
        /// flag.
        /// </summary>
        private dsGraficas GetGraphResult(List<string> lRanges, ReportGraphInfo[] graphInfo, List<CompetenceDecript> lComp,  bool WithBasic)
        {
            using (dsGraficas dsGra = new dsGraficas())
            {
                GraphicDesign gd = new GraphicDesign();
                byte[] gCompReport = gd.GetChartCompReportCompany(lRanges, graphInfo, lComp, WithBasic);
                dsGraficas.dtGraficasRow row = dsGra.dtGraficas.NewdtGraficasRow();

                row.grafica1 = gCompReport;
                row.grafica2 = new byte[0];
                row.grafica3 = new byte[0];
                row.LifoBehavior = MultiLanguageControls.CrystalReports.LifoBehavior;
                row.Compliance = CrystalReports.Compliance;
                row.Domain = CrystalReports.Domain;
                row.Influence = CrystalReports.Influence;
                row.Stability = CrystalReports.Stability;
                row.Date = CrystalReports.Date;
                row.Weight = CrystalReports.Weight;
                row.Clasification = CrystalReports.ClasificationCol;
                row.Agressiveness = CrystalReports.Agressiveness;
                row.Receptivity = CrystalReports.Receptivity;
                row.Hits = CrystalReports.Hits;
                row.Errors = CrystalReports.Errors;
                row.Adjustement = CrystalReports.Adjustement;
                row.CleaverBehavior = CrystalReports.CleaverBehavior;
                row.Performance = CrystalReports.Performance;
                row.LifoBehavior = CrystalReports.LifoBehavior;
                row.WonIntelligence = CrystalReports.WonIntelligence;
                row.Efficiency = CrystalReports.Efficiency;
                dsGra.dtGraficas.AdddtGraficasRow(row);

                return dsGra;
            }
        }

        /// <summary>
        /// Fills the company-view talent datasets. Requirements are built when either talent
        /// management or structured competences is shown; interpretations, recommendations,
        /// courses, programs and technical courses only when talent management is shown. Otherwise
        /// those datasets are returned empty.
        /// </summary>
        private TalentManagementInfo GetCompanyTalentManagement(CompanyMasiveReportInfo reportInfoPP, ReportCompany companyInfo, ReportPersonInfo personInfo, List<CompetenceDecript> lComp, Dictionary<int, string> levels, Dictionary<int, string> Courses, Dictionary<int, string> CoursesTech)
        {
            using (TalentManagementInfo tmInfo = new TalentManagementInfo())
            {
                tmInfo.Requeriments = new dsEvaluateInterpretations();
                tmInfo.Interpretations = new dsEvaluateInterpretations();
                tmInfo.Recomendations = new dsEvaluateInterpretations();
                tmInfo.Courses = new dsCourses();
                tmInfo.Programs = new dsCourses();
                tmInfo.TechnicalCources = new dsCourses();

                if (companyInfo.ShowTalentManagement || companyInfo.ShowStructureCompetences)
                {

                    //subreporte Requerimientos
                    #region Subreporte Requerimeintos
                    foreach (ReportAdmTalReqInfo dr in reportInfoPP.AdmTalReqInfo)
                    {
                        // Unlike the evaluated view, each requirement row also names its
                        // competence and carries dr.val as the range.
                        var row = tmInfo.Requeriments.dtJobPositionRequeriment.NewdtJobPositionRequerimentRow();
                        row.competenceName = lComp.SingleOrDefault(f => f.Id == dr.vci).Name;
                        row.requeriment = dr.tex;
                        row.rango = dr.val;

                        tmInfo.Requeriments.dtJobPositionRequeriment.AdddtJobPositionRequerimentRow(row);
                    }

                    var rowSRInterpr = tmInfo.Requeriments.dtGeneralInfo.NewdtGeneralInfoRow();
                    rowSRInterpr.perfilName = personInfo.jpn;
                    rowSRInterpr.personaName = personInfo.pfn;
                    // esEmpresa marks these general rows as company rows for the subreports.
                    rowSRInterpr.esEmpresa = true;

                    rowSRInterpr.Appreciable = CrystalReports.Appreciable;
                    rowSRInterpr.FeedbackResults = CrystalReports.FeedbackResults;
                    rowSRInterpr.FeedbackResultsInfo = CrystalReports.FeedbackResultsInfo;
                    rowSRInterpr.FeedbackResultsTitle = CrystalReports.FeedbackResultsTitle;
                    rowSRInterpr.MustHaveQualities = CrystalReports.MustHaveQualities;
                    rowSRInterpr.PositionRequirements = CrystalReports.PositionRequirements;
                    rowSRInterpr.PositionRequires = CrystalReports.PositionRequires;
                    rowSRInterpr.ProfilePositionOf = CrystalReports.ProfilePositionOf;
                    rowSRInterpr.ProfileRequirements = CrystalReports.ProfileRequirement;
                    rowSRInterpr.ToCapitalize = CrystalReports.ToCapitalize;
                    rowSRInterpr.ToDevelop = CrystalReports.ToDevelop;
                    rowSRInterpr.ToIntensify = CrystalReports.ToIntensify;

                    tmInfo.Requeriments.dtGeneralInfo.AdddtGeneralInfoRow(rowSRInterpr);
                    #endregion
                }

                if (companyInfo.ShowTalentManagement)
                {
                    // This general row is later copied into the recommendations dataset, so the
                    // copy below depends on it being filled first.
                    var rowSRInterpr = tmInfo.Interpretations.dtGeneralInfo.NewdtGeneralInfoRow();
                    rowSRInterpr.perfilName = personInfo.jpn;
                    rowSRInterpr.personaName = personInfo.pfn;
                    rowSRInterpr.esEmpresa = true;

                    rowSRInterpr.Appreciable = CrystalReports.Appreciable;
                    rowSRInterpr.FeedbackResults = CrystalReports.FeedbackResults;
                    rowSRInterpr.FeedbackResultsInfo = CrystalReports.FeedbackResultsInfo;
                    rowSRInterpr.FeedbackResultsTitle = CrystalReports.FeedbackResultsTitle;
                    rowSRInterpr.MustHaveQualities = CrystalReports.MustHaveQualities;
                    rowSRInterpr.PositionRequirements = CrystalReports.PositionRequirements;
                    rowSRInterpr.PositionRequires = CrystalReports.PositionRequires;
                    rowSRInterpr.ProfilePositionOf = CrystalReports.ProfilePositionOf;
                    rowSRInterpr.ProfileRequirements = CrystalReports.ProfileRequirement;
                    rowSRInterpr.ToCapitalize = CrystalReports.ToCapitalize;
                    rowSRInterpr.ToDevelop = CrystalReports.ToDevelop;
                    rowSRInterpr.ToIntensify = CrystalReports.ToIntensify;

                    tmInfo.Interpretations.dtGeneralInfo.AdddtGeneralInfoRow(rowSRInterpr);

                    //subreporte Interpretaciones
                    #region Subreporte Interpretaciones
                    foreach (ReportAdmTalCompByLevelDes dr in reportInfoPP.AdmTalCompByLevelDes)
                    {
                        // Interpretation row per competence and level; the two Skill texts get
                        // fixed strings instead of localized labels.
                        var row = tmInfo.Interpretations.dtCompetenceByLevel.NewdtCompetenceByLevelRow();
                        row.competenceID = dr.vci;
                        row.competenceName = lComp.SingleOrDefault(f => f.Id == dr.vci).Name;
                        row.levelDesID = dr.ndi;
                        row.levelDesName = GetDictionaryValue(levels, dr.ndi);
                        row.definition = lComp.SingleOrDefault(f => f.Id == dr.vci).Descr;

                        row.Actions = CrystalReports.Actions;
                        row.ActionsTip = CrystalReports.ActionsTip;
                        row.CompetenceCapitalize = CrystalReports.CompetenceCapitalize;
                        row.CompetenceDevelop = CrystalReports.CompetenceDevelop;
                        row.CompetenceDevelopRecommendation = CrystalReports.CompetenceDevelopRecommendation;
                        row.CompetencesTo = CrystalReports.CompetencesTo;
                        row.CompetenceStrength = CrystalReports.CompetenceStrength;
                        row.CompetenceTip = CrystalReports.CompetenceTip;
                        row.Definitions = CrystalReports.Definition;
                        row.DevelopRecommendation = CrystalReports.DevelopRecommendation;
                        row.OutstandingSkills = CrystalReports.OutstandingSkills;
                        row.Results = CrystalReports.ResultsUpper;
                        row.ResultsInterpretation = CrystalReports.ResultsInterpretation;
                        row.SkillAverage = CrystalReports.SkillAverage;
                        row.SkillCapitalize = CrystalReports.SkillCapitalize;
                        row.SkillIncrement = CrystalReports.SkillIncrement;
                        row.SkillRecomendation = "SKILL RECOMENDATION_DSI";
                        row.SkillSectionRecommendation = "SKILL SECTION RECOMMENDATION_DSI";
                        row.SkillsTo = CrystalReports.SkillsTo;
                        row.To = CrystalReports.To;

                        tmInfo.Interpretations.dtCompetenceByLevel.AdddtCompetenceByLevelRow(row);


                        // The recommendation row starts as a copy of every column of the
                        // interpretation row, which works because both tables are
                        // dtCompetenceByLevel of the same dataset type; labels are then set again
                        // and the two Skill texts get their own fixed strings.
                        var rowRecommendation = tmInfo.Recomendations.dtCompetenceByLevel.NewdtCompetenceByLevelRow();
                        rowRecommendation.ItemArray = row.ItemArray;

                        rowRecommendation.Actions = CrystalReports.Actions;
                        rowRecommendation.ActionsTip = CrystalReports.ActionsTip;
                        rowRecommendation.CompetenceCapitalize = CrystalReports.CompetenceCapitalize;
                        rowRecommendation.CompetenceDevelop = CrystalReports.CompetenceDevelop;
                        rowRecommendation.CompetenceDevelopRecommendation = CrystalReports.CompetenceDevelopRecommendation;
                        rowRecommendation.CompetencesTo = CrystalReports.CompetencesTo;
                        rowRecommendation.CompetenceStrength = CrystalReports.CompetenceStrength;
                        rowRecommendation.CompetenceTip = CrystalReports.CompetenceTip;
                        rowRecommendation.Definitions = CrystalReports.Definition;
                        rowRecommendation.DevelopRecommendation = CrystalReports.DevelopRecommendation;
                        rowRecommendation.OutstandingSkills = CrystalReports.OutstandingSkills;
                        rowRecommendation.Results = CrystalReports.ResultsUpper;
                        rowRecommendation.ResultsInterpretation = CrystalReports.ResultsInterpretation;
                        rowRecommendation.SkillAverage = CrystalReports.SkillAverage;
                        rowRecommendation.SkillCapitalize = CrystalReports.SkillCapitalize;
                        rowRecommendation.SkillIncrement = CrystalReports.SkillIncrement;
                        rowRecommendation.SkillRecomendation = "SKILL RECOMENDATION _NREC";
                        rowRecommendation.SkillSectionRecommendation = "SKILL SECTION RECOMMENDATION _NREC";
                        rowRecommendation.SkillsTo = CrystalReports.SkillsTo;
                        rowRecommendation.To = CrystalReports.To;

                        tmInfo.Recomendations.dtCompetenceByLevel.AdddtCompetenceByLevelRow(rowRecommendation);
                    }

                    // Interpretation texts keyed by competence and level id, matching the rows
                    // built above.
                    foreach (ReportAdmTalIntInfo dr in reportInfoPP.AdmTalIntInfo)
                    {
                        var row = tmInfo.Interpretations.dtInterpretationCompetence.NewdtInterpretationCompetenceRow();
                        row.competenceID = dr.vci;
                        row.levelDesID = dr.ndi;
                        row.Interpretation = dr.tex;

                        tmInfo.Interpretations.dtInterpretationCompetence.AdddtInterpretationCompetenceRow(row);
                    }

                    #endregion

                    //subreporte Recomendaciones
                    #region Subreporte Recomendaciones
                    var rowSRRec = tmInfo.Recomendations.dtGeneralInfo.NewdtGeneralInfoRow();
                    // Copies every column from the interpretations general row built earlier in
                    // this block, then resets the labels, so the recommendations header shares its
                    // names and flags.
                    rowSRRec.ItemArray = rowSRInterpr.ItemArray;
                    rowSRRec.Appreciable = CrystalReports.Appreciable;
                    rowSRRec.FeedbackResults = CrystalReports.FeedbackResults;
                    rowSRRec.FeedbackResultsInfo = CrystalReports.FeedbackResultsInfo;
                    rowSRRec.FeedbackResultsTitle = CrystalReports.FeedbackResultsTitle;
                    rowSRRec.MustHaveQualities = CrystalReports.MustHaveQualities;
                    rowSRRec.PositionRequirements = CrystalReports.PositionRequirements;
                    rowSRRec.PositionRequires = CrystalReports.PositionRequires;
                    rowSRRec.ProfilePositionOf = CrystalReports.ProfilePositionOf;
                    rowSRRec.ProfileRequirements = CrystalReports.ProfileRequirement;
                    rowSRRec.ToCapitalize = CrystalReports.ToCapitalize;
                    rowSRRec.ToDevelop = CrystalReports.ToDevelop;
                    rowSRRec.ToIntensify = CrystalReports.ToIntensify;
                    tmInfo.Recomendations.dtGeneralInfo.AdddtGeneralInfoRow(rowSRRec);

                    foreach (ReportAdmTalRecInfo dr in reportInfoPP.AdmTalRecInfo)
                    {
                        var row = tmInfo.Recomendations.dtRecomendationCompetence.NewdtRecomendationCompetenceRow();
                        row.competenceID = dr.vci;
                        row.levelDesID = dr.ndi;
                        // Every "¬" in the recommendation text becomes a double quote; the
                        // evaluated view passes the text unchanged.
                        row.recomendation = dr.tex.Replace("¬", "\"");

                        tmInfo.Recomendations.dtRecomendationCompetence.AdddtRecomendationCompetenceRow(row);
                    }

                    #endregion

                    #region Subreporte Cursos
                    // Course handling matches the evaluated view: course rows, a comma list of
                    // competences without a course, and a placeholder row when none has a course.
                    string competences = string.Empty;
                    bool tieneCursos = true;
                    bool existCompetence = false;

                    foreach (ReportAdmTalCurInfo dr in reportInfoPP.AdmTalCurInfo)
                    {
                        if (dr.conCurso)
                        {
                            var row = tmInfo.Courses.dtCourses.NewdtCoursesRow();
                            row.nivelDesarrolloNombre = dr.nnd;
                            row.competenciaNombre = lComp.SingleOrDefault(f => f.Id == dr.vci).Name;
                            row.cursoNombre = GetDictionaryValue(Courses, dr.cid);
                            row.proveedor = dr.prov;
                            row.sede = dr.sede;
                            row.liga = dr.lnk;
                            row.valor = dr.val;

                            tmInfo.Courses.dtCourses.AdddtCoursesRow(row);

                            existCompetence = true;
                        }
                        else
                        {
                            competences += lComp.SingleOrDefault(f => f.Id == dr.vci).Name + ",";
                            tieneCursos = false;
                        }
                    }

                    if (!existCompetence)
                    {
                        var row = tmInfo.Courses.dtCourses.NewdtCoursesRow();
                        row.nivelDesarrolloNombre = string.Empty;
                        row.competenciaNombre = string.Empty;
                        row.cursoNombre = string.Empty;
                        row.proveedor = string.Empty;
                        row.sede = string.Empty;
                        row.liga = string.Empty;

                        tmInfo.Courses.dtCourses.AdddtCoursesRow(row);
                    }

                    var rowCourseHeader = tmInfo.Courses.dtConCursos.NewdtConCursosRow();
                    rowCourseHeader.tieneCursos = tieneCursos;
                    rowCourseHeader.competencia = competences.Length > 0 ? competences.Substring(0, competences.Length - 1) : competences;
                    tmInfo.Courses.dtConCursos.AdddtConCursosRow(rowCourseHeader);

                    var rowValidate = tmInfo.Courses.dtValidate.NewdtValidateRow();
                    rowValidate.esCurso = true;
                    rowValidate.esEmpresa = true;
                    rowValidate.esMultiple = false;
                    rowValidate.cantidadPersonas = 1;
                    tmInfo.Courses.dtValidate.AdddtValidateRow(rowValidate);
                    #endregion

                    #region Subreporte Programas
                    // Programs get only a validation row with esCurso false; no program rows are
                    // produced here.
                    var rowPrValidate = tmInfo.Programs.dtValidate.NewdtValidateRow();
                    rowPrValidate.esCurso = false;
                    rowPrValidate.esEmpresa = true;
                    rowPrValidate.esMultiple = false;
                    rowPrValidate.cantidadPersonas = 1;
                    tmInfo.Programs.dtValidate.AdddtValidateRow(rowPrValidate);
                    #endregion

                    #region Subreporte Cursos Técnicos
                    // Technical course names come from the shared dictionary and are empty for
                    // unknown ids.
                    foreach (ReportAdmTalCurTechInfo dr in reportInfoPP.AdmTalTecInfo)
                    {
                        var row = tmInfo.TechnicalCources.dtCoursesComplement.NewdtCoursesComplementRow();
                        row.curso = GetDictionaryValue(CoursesTech, dr.cid);
                        row.esTecnico = true;
                        row.esEmpresa = true;
                        row.proveedor = dr.prov;
                        row.sede = dr.sede;
                        row.liga = dr.lnk;

                        tmInfo.TechnicalCources.dtCoursesComplement.AdddtCoursesComplementRow(row);
                    }

                    #endregion
                }
                // Returned even when neither flag is set, with every dataset empty.
                return tmInfo;
            }
        }

        /// <summary>
        /// Copies interpretation texts with localized labels into one dataset. With structured
        /// competences shown, rows whose cat is 0 are skipped; otherwise every row is copied,
        /// category 0 included. Every row is tagged with the COMPI report code.
        /// </summary>
        private dsInterpretaciones GetCompanyInterpretations(ReportInterprInfo[] interpr, ReportCompany companyInfo, int personProcessId)
        {
            dsInterpretaciones dsInter = new dsInterpretaciones();
            if (companyInfo.ShowStructureCompetences)
            {
                foreach (ReportInterprInfo dr in interpr)
                {
                    // Only this filter separates the two branches; the columns set are the same.
                    if (dr.cat != 0)
                    {
                        dsInterpretaciones.dtInterpretacionesRow drINt = dsInter.dtInterpretaciones.NewdtInterpretacionesRow();
                        drINt.categoria = dr.cat;
                        drINt.texto = dr.tex;
                        drINt.codigoReporte = ReportsType.COMPI.ToString();
                        drINt.AllportValues = CrystalReports.AllportVal;
                        drINt.Behavior = CrystalReports.Behavior;
                        drINt.Intelligence = CrystalReports.Intelligence;
                        drINt.Personality = CrystalReports.Personality;
                        drINt.Values = CrystalReports.Values;
                        drINt.WonIntelligence = CrystalReports.WonIntelligence;
                        drINt.IntellectualCapacity = CrystalReports.IntellectualCapacity;
                        drINt.IntellectualCapacityUpper = CrystalReports.IntellectualCapacity.ToUpper();
                        drINt.IntellectualHability = CrystalReports.IntellectualHability;
                        drINt.IntellectualHabilityUpper = CrystalReports.IntellectualHability.ToUpper();
                        drINt.GreaterAreas = CrystalReports.GreaterAreas;
                        drINt.LessAreas = CrystalReports.LessAreas;
                        drINt.SalesDisposition = CrystalReports.SalesDisposition;
                        drINt.ProfileRequirements = CrystalReports.ProfileRequirement;
                        drINt.OutstandingSkills = CrystalReports.OutstandingSkills;
                        drINt.SuitableSkills = CrystalReports.SuitableSkills;
                        drINt.DevelopSkills = CrystalReports.DevelopSkills;
                        drINt.PrevailValues = CrystalReports.PrevailValues;
                        drINt.AverageValues = CrystalReports.AverageValues;
                        drINt.AverageAreas = CrystalReports.AverageAreas;
                        drINt.Discrepancy = CrystalReports.Discrepancy;
                        drINt.LessPredominantValues = CrystalReports.LessPredominantValues;
                        drINt.ResultsUpper = CrystalReports.ResultsUpper;
                        drINt.ProfileRequisits = CrystalReports.ProfileRequisits;
                        drINt.UnderPressAreas = CrystalReports.UnderPressAreas;
                        drINt.InternalMotivation = CrystalReports.InternalMotivation;
                        drINt.Recommendations = CrystalReports.Recommendations;
                        drINt.StrengthLessUsed = CrystalReports.StrengthLessUsed;
                        drINt.OutstandingFeature = CrystalReports.OutstandingFeature;
                        dsInter.dtInterpretaciones.AdddtInterpretacionesRow(drINt);
                    }
                }
            }
            else
            {
                foreach (ReportInterprInfo dr in interpr)
                {
                    dsInterpretaciones.dtInterpretacionesRow drINt = dsInter.dtInterpretaciones.NewdtInterpretacionesRow();
                    drINt.categoria = dr.cat;
                    drINt.texto = dr.tex;
                    drINt.codigoReporte = ReportsType.COMPI.ToString();
                    drINt.AllportValues = CrystalReports.AllportVal;
                    drINt.Behavior = CrystalReports.Behavior;
                    drINt.Intelligence = CrystalReports.Intelligence;
                    drINt.Personality = CrystalReports.Personality;
                    drINt.Values = CrystalReports.Values;
                    drINt.WonIntelligence = CrystalReports.WonIntelligence;
                    drINt.IntellectualCapacity = CrystalReports.IntellectualCapacity;
                    drINt.IntellectualCapacityUpper = CrystalReports.IntellectualCapacity.ToUpper();
                    drINt.IntellectualHability = CrystalReports.IntellectualHability;
                    drINt.IntellectualHabilityUpper = CrystalReports.IntellectualHability.ToUpper();
                    drINt.GreaterAreas = CrystalReports.GreaterAreas;
                    drINt.LessAreas = CrystalReports.LessAreas;
                    drINt.SalesDisposition = CrystalReports.SalesDisposition;
                    drINt.ProfileRequirements = CrystalReports.ProfileRequirement;
                    drINt.OutstandingSkills = CrystalReports.OutstandingSkills;
                    drINt.SuitableSkills = CrystalReports.SuitableSkills;
                    drINt.DevelopSkills = CrystalReports.DevelopSkills;
                    drINt.PrevailValues = CrystalReports.PrevailValues;
                    drINt.AverageValues = CrystalReports.AverageValues;
                    drINt.AverageAreas = CrystalReports.AverageAreas;
                    drINt.Discrepancy = CrystalReports.Discrepancy;
                    drINt.LessPredominantValues = CrystalReports.LessPredominantValues;
                    drINt.ResultsUpper = CrystalReports.ResultsUpper;
                    drINt.ProfileRequisits = CrystalReports.ProfileRequisits;
                    drINt.UnderPressAreas = CrystalReports.UnderPressAreas;
                    drINt.InternalMotivation = CrystalReports.InternalMotivation;
                    drINt.Recommendations = CrystalReports.Recommendations;
                    drINt.StrengthLessUsed = CrystalReports.StrengthLessUsed;
                    drINt.OutstandingFeature = CrystalReports.OutstandingFeature;
                    dsInter.dtInterpretaciones.AdddtInterpretacionesRow(drINt);
                }
            }

            return dsInter;
        }

        /// <summary>
        /// Builds the company-view cover row from the front data, the person and the company, adds
        /// group averages, the list of applied tests and a note about missing tests, then appends
        /// the same section flags as the evaluated cover.
        /// </summary>
        private dsPortada GetCompanyFront(ReportCompFrontInfo frontInfo, ReportCompany companyInfo, ReportPersonInfo personInfo, Dictionary<int, decimal?> decAvgHiredGroup, Dictionary<int, decimal?> decAvgVacancyYield, string sections)
        {
            using (dsPortada dspComp = new dsPortada())
            {
                dsPortada.dtPortadaIntegralRow drpc = dspComp.dtPortadaIntegral.NewdtPortadaIntegralRow();
                //Promedio persona contratada[USR_CFG_EMP_CONFIG_146] y puesto a candidato (vacante) [USR_CFG_EMP_CONFIG_147]
                
                DateTime now = DateTime.Now;
                // Date text follows the thread's UI culture exactly as in the evaluated cover.
                String dateText = now.ToString(Thread.CurrentThread.CurrentUICulture.Name == "en-US" ? "MM/dd/yyyy" : "dd/MM/yyyy", CultureInfo.CurrentUICulture);

                drpc.IsEng = dateText;
                drpc.nombre_persona = personInfo.pfn;
                // "F" gives the Female label, any other non-empty value the Male label, and an
                // empty value an empty string; a null gen throws.
                drpc.sexo = (personInfo.gen.Length > 0 ? (personInfo.gen.Equals("F") ? MultiLanguageControls.CrystalReports.Female : MultiLanguageControls.CrystalReports.Male) : string.Empty);
                drpc.edad = frontInfo.Ano;
                drpc.institucion = frontInfo.Ins;
                drpc.escolaridad = frontInfo.Esc;
                drpc.carrera = frontInfo.Car;
                drpc.ultima_empresa = frontInfo.Emp;
                drpc.ultimo_puesto = frontInfo.UPu;
                drpc.fecha_aplicacion = frontInfo.Fec;
                drpc.puesto = frontInfo.Pto;
                drpc.empresa = companyInfo.Name;
                drpc.fotografia = personInfo.photo;
                drpc.logo_empresa = companyInfo.Logo;
                // Up to three languages are shown; further entries in Lan are dropped.
                drpc.idioma1 = frontInfo.Lan.Length > 0 ? frontInfo.Lan[0] : string.Empty;
                drpc.idioma2 = frontInfo.Lan.Length > 1 ? frontInfo.Lan[1] : string.Empty;
                drpc.idioma3 = frontInfo.Lan.Length > 2 ? frontInfo.Lan[2] : string.Empty;
                // Empty or null performance, surplus, classification and basic performance show
                // the localized NoData label instead.
                drpc.rendimiento = String.IsNullOrEmpty(frontInfo.Ren) ? MultiLanguageControls.CrystalReports.NoData : frontInfo.Ren;
                drpc.excedente = String.IsNullOrEmpty(frontInfo.Exc) ? MultiLanguageControls.CrystalReports.NoData : frontInfo.Exc;
                drpc.clasificacion = String.IsNullOrEmpty(frontInfo.Cla) ? MultiLanguageControls.CrystalReports.NoData : frontInfo.Cla;
                // RGB is read as three two-digit hex pairs: "1A2B3C" gives R 26, G 43, B 60; empty
                // gives 0 for all three, and text shorter than six characters throws.
                drpc.R = String.IsNullOrEmpty(frontInfo.RGB) ? 0 : Convert.ToInt32(frontInfo.RGB.Substring(0, 2), 16);
                drpc.G = String.IsNullOrEmpty(frontInfo.RGB) ? 0 : Convert.ToInt32(frontInfo.RGB.Substring(2, 2), 16);
                drpc.B = String.IsNullOrEmpty(frontInfo.RGB) ? 0 : Convert.ToInt32(frontInfo.RGB.Substring(4, 2), 16);
                drpc.rendimientoBasico = String.IsNullOrEmpty(frontInfo.RBo) ? MultiLanguageControls.CrystalReports.NoData : frontInfo.RBo;
                // bool.Parse accepts "True" or "false" in any case; other text throws, and empty
                // or null gives false.
                drpc.showRendimientoBasico = !String.IsNullOrEmpty(frontInfo.SRb) && bool.Parse(frontInfo.SRb);
                drpc.color = frontInfo.Col;
                // "N.D." when averages were not loaded, the vacancy is missing, its value is null
                // or it is -1; otherwise the value is rounded to two places with banker's
                // rounding, so 7.125 prints 7.12 and 7.456 prints 7.46. The next line applies the
                // same rule to the vacancy average.
                drpc.promedioContratado = decAvgHiredGroup == null ? "N.D." : (!decAvgHiredGroup.ContainsKey(personInfo.vid) ? "N.D." : (decAvgHiredGroup[personInfo.vid] == null ? "N.D." : (decAvgHiredGroup[personInfo.vid] == Decimal.MinusOne ? "N.D." : decimal.Round(decimal.Parse(decAvgHiredGroup[personInfo.vid].ToString()), 2).ToString())));
                drpc.promedioVacante = decAvgVacancyYield == null ? "N.D." : (!decAvgVacancyYield.ContainsKey(personInfo.vid) ? "N.D." : (decAvgVacancyYield[personInfo.vid] == null ? "N.D." : (decAvgVacancyYield[personInfo.vid] == Decimal.MinusOne ? "N.D." : decimal.Round(decimal.Parse(decAvgVacancyYield[personInfo.vid].ToString()), 2).ToString())));
                // Test codes are split on commas and each is turned into its display name, joined
                // by ", "; an empty Pru still yields one empty code.
                string[] testCodes = frontInfo.Pru.Split(',');
                string testNames = "";
                foreach (string testCode in testCodes)
                    testNames += UIUtils.GetTestNameByCode(testCode) + ", ";
                if (testNames.Length > 0)
                    testNames = testNames.Substring(0, testNames.Length - 2);
                drpc.pruebas = testNames;

                // Every test whose description is not "COMP" is listed; when any remain, notas
                // gets two localized sentences followed by the comma-separated list, otherwise
                // notas is left unset.
                List<TestsForEvaluate> lTfe = ModelReportsMasive.GetCompetencesTestsForEvaluate(personInfo.ppi);
                string testsFaltantes = string.Empty;
                foreach (TestsForEvaluate tfe in lTfe)
                {
                    if (tfe.descripcion != "COMP")
                    {
                        testsFaltantes += tfe.descripcion + ",";
                    }
                }
				if (testsFaltantes.Length > 0)
                    testsFaltantes = testsFaltantes.Substring(0, (testsFaltantes.Length - 1));

                if (testsFaltantes != "")
                {
                    drpc.notas = MultiLanguageControls.CrystalReports.PsycometricDontHaveValidElements;
                    drpc.notas = drpc.notas + MultiLanguageControls.CrystalReports.SuggestApplyNotAnsw + " " + testsFaltantes;
                }
                // Cover type, event flag and the two display flags the template reads.
                drpc.tipoReporte = ReportsType.COMPI.ToString();
                drpc.bEvento = personInfo.iev;
                drpc.bEstructurado = companyInfo.ShowStructureCompetences;
                drpc.bAdmonTalento = companyInfo.ShowTalentManagement;

                drpc.IntegralReport = CrystalReports.IntegralReport;
                drpc.IndividualResults = CrystalReports.IndividualResults;
                drpc.IntegralPerformance = CrystalReports.IntegralPerformance;
                drpc.Clasification = CrystalReports.Clasification;
                drpc.CompiDateApp = CrystalReports.CompiDateApp;

                drpc.GroupResults = CrystalReports.GroupResults;
                drpc.Vacancy = CrystalReports.Vacancy;
                drpc.Hired = CrystalReports.Hired;
                drpc.CompiDateApp = CrystalReports.CompiDateApp;
                drpc.Blue = CrystalReports.Blue;
                drpc.Clasification = CrystalReports.Clasification;
                drpc.ColorTitle = CrystalReports.Color;
                drpc.CompiDateApp = CrystalReports.CompiDateApp;
                drpc.CompiTitle = CrystalReports.CompiTitle;
                drpc.Courses = CrystalReports.Courses;
                drpc.CourseSuggest = CrystalReports.CourseSuggest;
                drpc.CoursesUp = CrystalReports.CoursesUp;
                drpc.DevelopCompetencesTips = CrystalReports.DevelopCompetencesTips;
                drpc.Excedent = CrystalReports.Excedent;
                drpc.Female = CrystalReports.Female;
                drpc.Green = CrystalReports.Green;
                drpc.GroupResults = CrystalReports.GroupResults;
                drpc.Of = CrystalReports.Of;
                drpc.IndividualResults = CrystalReports.IndividualResults;
                drpc.INF = CrystalReports.INF;
                drpc.IntegralPerformance = CrystalReports.IntegralPerformance;
                drpc.ITM = CrystalReports.ITM;
                drpc.Male = CrystalReports.Male;
                drpc.Name = CrystalReports.Name;
                drpc.NoData = CrystalReports.NoData;
                drpc.Persons = CrystalReports.Persons;
                drpc.PositionRequirements = CrystalReports.PositionRequirements;
                drpc.Profile = CrystalReports.Profile;
                drpc.ProfileRequirement = CrystalReports.ProfileRequirement;
                drpc.ProfileRequires = CrystalReports.PositionRequires;
                drpc.Programs = CrystalReports.Programs;
                drpc.ProgramsSuggest = CrystalReports.ProgramsSuggest;
                drpc.ProgramsUp = CrystalReports.ProgramsUp;
                drpc.Red = CrystalReports.Red;
                drpc.ResultsUpper = CrystalReports.ResultsUpper;
                drpc.RowError = CrystalReports.RowError;
                drpc.STM = CrystalReports.STM;
                drpc.SUP = CrystalReports.SUP;
                drpc.Tests = CrystalReports.Tests;
                drpc.TM = CrystalReports.TM;
                drpc.Total = CrystalReports.Total;
                drpc.TotalShow = CrystalReports.TotalShow;
                drpc.TrainingTools = CrystalReports.TrainingTools;
                drpc.Yellow = CrystalReports.Yellow;

                dspComp.dtPortadaIntegral.AdddtPortadaIntegralRow(drpc);

                // Same section handling as the evaluated cover: null means all seven codes and
                // each flag is true only when its code is absent.
                sections = sections ?? "POR,GRA,IDP,IDLP,ACC,CUR,CURT";  //sections = POR,GRA,IDP,IDLP,ACC,CUR,CURT
                var lSections = sections.Split(',');
                dsPortada.SeccionesRow row;

                row = dspComp.Secciones.NewSeccionesRow();
                row.portada = !lSections.Contains("POR");
                row.grafica = !lSections.Contains("GRA");
                row.interpretacionPerfil = !lSections.Contains("IDP");
                row.interpretacionPersona = !lSections.Contains("IDLP");
                row.acciones = !lSections.Contains("ACC");
                row.cursos = !lSections.Contains("CUR");
                row.cursosTecnicos = !lSections.Contains("CURT");
                dspComp.Secciones.AddSeccionesRow(row);
                return dspComp;
            }
        }
        #endregion

        #region Methods for get GetByAlias...
        /// <summary>
        /// Returns the model's answer for a process id, the value a client checks after starting a
        /// bulk run before downloading the zip.
        /// </summary>
        [HttpGet]
        [Authorize]
        public string MasiveReportCanDownload(int processId)
        {
            return ModelReportsMasive.MasiveReportCanDownload(processId);
        }

        /// <summary>
        /// Parses "12|A,40|B" into "12,40,", with the trailing comma kept, runs the stored
        /// procedure with true and returns the first column of each row as int. Empty items are
        /// skipped; a null string throws, and the order of the result is the order of the returned
        /// rows.
        /// </summary>
        private List<int> GetPersonProcess(string sPP)
        {
            InteractiveBusinessComponent ibc = new InteractiveBusinessComponent();
            string[] arPp = sPP.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            sPP = string.Empty;
            for (int i = 0; i < arPp.Length; i++)
            {
                string pp = arPp[i];
                string[] p = pp.Split(new char[] { '|' });
                // Only the part before the first pipe is kept; an item without a pipe is used
                // whole.
                sPP = sPP + p[0] + ",";
            }
            DataTable dtPP = ibc.GetPersonProcess_SP(sPP, true);
            List<int> lPP = new List<int>();
            foreach (DataRow row in dtPP.Rows)
                lPP.Add(int.Parse(row[0].ToString()));
            return lPP;
        }
        /// <summary>
        /// Same parsing as GetPersonProcess but the stored procedure gets false, which is the only
        /// difference between the two.
        /// </summary>
        private List<int> GetPersonProcessIntegral(string sPP)
        {
            string[] arPp = sPP.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            sPP = string.Empty;
            for (int i = 0; i < arPp.Length; i++)
            {
                string pp = arPp[i];
                string[] p = pp.Split(new char[] { '|' });
                sPP = sPP + p[0] + ",";
            }
            InteractiveBusinessComponent ibc = new InteractiveBusinessComponent();
            DataTable dtPP = ibc.GetPersonProcess_SP(sPP, false);
            List<int> lPP = new List<int>();
            foreach (DataRow row in dtPP.Rows)
                lPP.Add(int.Parse(row[0].ToString()));
            return lPP;
        }
        /// <summary>
        /// Returns the dictionary value for the key, or an empty string when the key is absent, so
        /// a missing course or level prints blank instead of throwing.
        /// </summary>
        private string GetDictionaryValue(Dictionary<int, string> dic, int key)
        {
            string value= string.Empty;
            if (dic.ContainsKey(key))
                dic.TryGetValue(key, out value);

            return value;
        }
        #endregion

        /// <summary>
        /// Template path shared by the competence builders; the integral methods declare a local
        /// path that hides this field and pass it to GetReportInt explicitly.
        /// </summary>
        private string path = string.Empty;
        /// <summary>
        /// Builds the integral zip for a registered run: psychometric variables and ranges for all
        /// people are read once, one call fetches every person's report data as JSON, and each item
        /// is rendered with GetReportInt. Entries, error files and progress logging follow the same
        /// rules as the competence flow, but the UI culture is not reset afterwards.
        /// </summary>
        [Authorize]
        [HttpPost]
        public bool GenerateFileInfoIntegralForDownload([FromBody]ReportRequest req)
        {
            DateTime dtInicio = DateTime.Now;
            bool result = true;
            bool existPerson = req.eventId > 0;
            int ppCount = 0, companyId = CompanyConfiguration.CurrentCompanyConfiguration.CompanyIdCalculate;
            string fileName = ModelReportsMasive.MasiveReportGetFileName(req.processId);
            string logFrmt = "{0} de {1}";
            string portalPath = HttpContext.Current.Server.MapPath("~/Reports/ReportGenerate") + @"\" + fileName;
            // Event runs use the integral variant of the event lookup; explicit lists go through
            // GetPersonProcessIntegral.
            List<int> lPP = existPerson ? ModelReportsMasive.GetPersonProcessByEventIntegral(req.eventId) : GetPersonProcessIntegral(req.personProcessIds);
            int ppTotal = lPP.Count;
            string lc = req.culture ?? "E";
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lc.Equals("I") ? "en-US" : "es-MX", true);
            string culture = Thread.CurrentThread.CurrentUICulture.Name;
            // Local crIntegral.rpt path, independent of the field used by the competence builders.
            string path = HttpContext.Current.Server.MapPath(@"~\bin\Reportes\crIntegral.rpt");
            try
            {
                //Consultar información general
                ModelReportsMasive.MasiveReportUpdLog(req.processId, ProcessReportStatus.Ejecutando, String.Format(logFrmt, ppCount, ppTotal) + "_GetCompanyInfo", string.Empty);
                ReportCompany companyInfo = ModelReportsMasive.GetCompanyInfo(req.companySelected, CompanyConfiguration.CurrentModules);
                companyInfo.Logo = ResizeImage.ResizeCenter(companyInfo.Logo, 286, 90);

                ModelReportsMasive.MasiveReportUpdLog(req.processId, ProcessReportStatus.Ejecutando, String.Format(logFrmt, ppCount, ppTotal) + "_GetGeneralData", string.Empty);
                // Variables and ranges are looked up for the whole id list and shared by every
                // document.
                VarPsiDecript[] lPsi = ModelReportsMasive.GetVarPsicometricaByCompany(lPP, culture);
                List<RangesPsiList> Ranges = ModelReportsMasive.GetRangesByCompany(lPP, culture);

                //Consultar información primaria
                ModelReportsMasive.MasiveReportUpdLog(req.processId, ProcessReportStatus.Ejecutando, String.Format(logFrmt, ppCount, ppTotal) + "_GetJsonReportPsiInfo", string.Empty);
                // Ids are joined with "|": [12, 40, 7] becomes "12|40|7".
                List<GetJsonReportPsiInfoResult> reports = ModelReportsMasive.GetReportsInfoPsicometria(companyId, ListToString(lPP, "|"), culture);


                //Generar reporte psicométrico
                ModelReportsMasive.MasiveReportUpdLog(req.processId, ProcessReportStatus.Ejecutando, String.Format(logFrmt, ppCount, ppTotal) + "_Inicia", string.Empty);
                ParallelOptions options = new ParallelOptions() { MaxDegreeOfParallelism = Convert.ToInt32(1) };
                using (ZipFile zip = new ZipFile())
                {
                    object reportInfoLock = new object();
                    Parallel.For(0, ppTotal, options, delegate (int j)
                    {
                        // Items are read by the same index as lPP, so reports must have at least
                        // ppTotal entries; an index past the end throws outside the per-person
                        // try, and Parallel.For passes it on in an AggregateException to the outer
                        // catch.
                        GetJsonReportPsiInfoResult jsonReportPsi = reports.ElementAt(j);
                        byte[] reporte = null;
                        // Here the counter rises at the start of each iteration, before rendering,
                        // whereas the competence flow raises it under the lock after adding the
                        // entry.
                        ppCount++;
                        string errorFile = string.Empty;
                        string rName = string.Empty;
                        string reportNameFrmt = "{0}.{1}_{2}_" + (req.isCompany ? "Integral" : "Evaluado") + "_" + fileName.Substring(fileName.LastIndexOf("_")).Replace(".zip", ".pdf");
                        // The person JSON is read outside the per-person try, so a bad personInfo
                        // ends the whole run through the outer catch instead of producing an
                        // _Error.txt entry.
                        ReportPersonInfo personInfo = JsonConvert.DeserializeObject<ReportPersonInfo>(jsonReportPsi.personInfo);
                        rName = string.Format(reportNameFrmt, personInfo.pnf, personInfo.pnl, personInfo.ppi);
                        try
                        {
                            // Only rendering is inside this try; its failure produces the error
                            // text below and the run continues.
                            reporte = GetReportInt(jsonReportPsi, companyInfo, personInfo, lPsi, Ranges, path);
                        }
                        catch (Exception ex)
                        {
                            errorFile = string.Format("Ocurrio un error al generar el reporte de {0}", personInfo.pfn);
                            errorFile += Environment.NewLine + "id_persona = " + personInfo.pid;
                            errorFile += Environment.NewLine + "id_persona_proceso = " + personInfo.ppi;
                            errorFile += Environment.NewLine + "Error = " + ex.Message;
                            errorFile += Environment.NewLine + "Trace = " + ex.StackTrace;
                            rName = rName.Replace(".pdf", "_Error.txt");
                        }

                        lock (reportInfoLock)
                        {
                            if (errorFile.Length > 0)
                                zip.AddEntry(rName, errorFile);
                            else
                                zip.AddEntry(rName, reporte);
                            // With the counter raised earlier, the tenth document logs "10 de N"
                            // once its entry is added.
                            if (ppCount % 10 == 0)
                                ModelReportsMasive.MasiveReportUpdLog(req.processId, ProcessReportStatus.Ejecutando, String.Format(logFrmt, ppCount, ppTotal), string.Empty);
                        }
                    });
                    ModelReportsMasive.MasiveReportUpdLog(req.processId, ProcessReportStatus.Ejecutando, String.Format(logFrmt, ppCount, ppTotal) + "_GuardaZip", string.Empty);
                    zip.Save(portalPath);
                    ModelReportsMasive.MasiveReportUpdLog(req.processId, ProcessReportStatus.Completado, String.Format(logFrmt, ppCount, ppTotal) + "_Fin", string.Empty);
                }
            }
            catch (Exception ex)
            {
                result = false;
                ModelReportsMasive.MasiveReportUpdLog(req.processId, ProcessReportStatus.TerminadoConError, String.Format(logFrmt, ppCount, ppTotal), ex.Message + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                lPP = null;
            }
            // Forces a full collection after the batch, as in the competence flow.
            System.GC.Collect();
            DateTime dtFin = DateTime.Now;
            TimeSpan ts = dtFin.TimeOfDay - dtInicio.TimeOfDay;
            return result;
        }

        /// <summary>
        /// Renders one integral PDF: deserializes the front, indicator, interpretation and graph
        /// JSON, binds the cover to the main report and crPortadaIntegral, then binds one numbered
        /// pair of graph and interpretation subreports per indicator block, starting at 1. The
        /// remaining pairs up to 14 get empty datasets.
        /// </summary>
        private byte[] GetReportInt(GetJsonReportPsiInfoResult r, ReportCompany companyInfo, ReportPersonInfo personInfo, VarPsiDecript[] lPsi, List<RangesPsiList> ranges, string path)
        {
            ReportPsiFrontInfo frontInfo = JsonConvert.DeserializeObject<ReportPsiFrontInfo>(r.frontInfo);
            ReportPsiIndicadores[] graphIntInfo = JsonConvert.DeserializeObject<ReportPsiIndicadores[]>(r.indicadoresInfo);
            ReportPsiInterp[] dtInterpretaciones = JsonConvert.DeserializeObject<ReportPsiInterp[]>(r.interprInfo);
            ReportPsiGraphInfo[] graphInfo = JsonConvert.DeserializeObject<ReportPsiGraphInfo[]>(r.graphInfo);


            GraphicDesign gd = new GraphicDesign();
            int subreportNumber = 1;
            // num_pruebas on the cover is the number of indicator blocks.
            dsPortada dspGrapaCompleto = GetPortadaInt(frontInfo, companyInfo, personInfo, graphIntInfo.Count());
            using (ReportDocument rd = new ReportDocument())
            {
                rd.Load(@path);
                rd.SetDataSource(dspGrapaCompleto);
                rd.Subreports["crPortadaIntegral"].SetDataSource(dspGrapaCompleto);
                foreach (ReportPsiIndicadores dtIndicadoresGraficaIntegral in graphIntInfo)
                {
                    // Each chart call must return at least three images, since GetGraficasInt
                    // reads indices 0 to 2.
                    byte[][] arrImagenes = gd.GetChart(personInfo.ppi, dtIndicadoresGraficaIntegral.iep, dtIndicadoresGraficaIntegral.abv, graphInfo, lPsi, ranges);
                    dsGraficas dsG = GetGraficasInt(dtIndicadoresGraficaIntegral, arrImagenes, dtIndicadoresGraficaIntegral.abv);
                    dsInterpretaciones dsI = GetInterpretationsInt(dtInterpretaciones, dtIndicadoresGraficaIntegral.abv);
                    // The subreport name is built from the running number, so with three blocks
                    // pairs 1 to 3 carry data.
                    rd.Subreports["crGraficaIntegral" + subreportNumber.ToString()].SetDataSource(dsG);
                    rd.Subreports["crInterpretacionesIntegral" + subreportNumber.ToString()].SetDataSource(dsI);
                    subreportNumber++;
                }
                // Pairs 4 to 14 in that example receive empty datasets; the template is addressed
                // up to number 14, and more than 14 blocks would ask the first loop for names
                // beyond it.
                for (int i = subreportNumber; i <= 14; i++)
                {
                    rd.Subreports["crGraficaIntegral" + i.ToString()].SetDataSource(new dsGraficas());
                    rd.Subreports["crInterpretacionesIntegral" + i.ToString()].SetDataSource(new dsInterpretaciones());
                }
                using (Stream exportToStream = rd.ExportToStream(ExportFormatType.PortableDocFormat))
                {
                    byte[] documentText = new byte[exportToStream.Length];
                    exportToStream.Position = 0;
                    exportToStream.Read(documentText, 0, Convert.ToInt32(exportToStream.Length));
                    return documentText.ToArray();
                }
            }
        }

        #region Compañia

        /// <summary>
        /// One integral graph row for a test: three images, date, weight and performance shown as
        /// NoData when empty or "0.00", and extra fields for P13 and P15 only.
        /// </summary>
        private dsGraficas GetGraficasInt(ReportPsiIndicadores dtIndicadoresGraficaIntegral, byte[][] arrImagenes, string tipoReporte)
        {
            using (dsGraficas dsG = new dsGraficas())
            {
                dsGraficas.dtGraficasIntegralRow drG = dsG.dtGraficasIntegral.NewdtGraficasIntegralRow();
                drG.grafica1 = arrImagenes[0];
                drG.grafica2 = arrImagenes[1];
                drG.grafica3 = arrImagenes[2];
                drG.fecha = dtIndicadoresGraficaIntegral.dtec;
                drG.peso = (dtIndicadoresGraficaIntegral.peso == string.Empty || dtIndicadoresGraficaIntegral.peso == "0.00") ? CrystalReports.NoData : dtIndicadoresGraficaIntegral.peso;
                drG.rendimiento = (dtIndicadoresGraficaIntegral.rdm == string.Empty || dtIndicadoresGraficaIntegral.rdm == "0.00") ? CrystalReports.NoData : dtIndicadoresGraficaIntegral.rdm;
                drG.ci = dtIndicadoresGraficaIntegral.ci;
                drG.eficiencia = dtIndicadoresGraficaIntegral.efi;
                drG.tipoReporte = tipoReporte;
                drG.clasificacion = dtIndicadoresGraficaIntegral.cls;
                //Cleaver datos especificos
                if (tipoReporte == "P13")
                {
                    // For P13, aggressiveness and receptivity show NoData when empty or "0"; other
                    // tests leave these columns unset.
                    drG.agresividad = (dtIndicadoresGraficaIntegral.ags == string.Empty || dtIndicadoresGraficaIntegral.ags == "0") ? CrystalReports.NoData : dtIndicadoresGraficaIntegral.ags;
                    drG.receptividad = (dtIndicadoresGraficaIntegral.rcp == string.Empty || dtIndicadoresGraficaIntegral.rcp == "0") ? CrystalReports.NoData : dtIndicadoresGraficaIntegral.rcp;
                }
                //by adjustment datos especificos
                if (tipoReporte == "P15")
                {
                    // For P15, hits, errors and adjustment follow the same "empty or 0 means
                    // NoData" rule.
                    drG.aciertos = (dtIndicadoresGraficaIntegral.aci == string.Empty || dtIndicadoresGraficaIntegral.aci == "0") ? CrystalReports.NoData : dtIndicadoresGraficaIntegral.aci;
                    drG.errores = (dtIndicadoresGraficaIntegral.err == string.Empty || dtIndicadoresGraficaIntegral.err == "0") ? CrystalReports.NoData : dtIndicadoresGraficaIntegral.err;
                    drG.ajuste = (dtIndicadoresGraficaIntegral.ajt == string.Empty || dtIndicadoresGraficaIntegral.ajt == "0") ? CrystalReports.NoData : dtIndicadoresGraficaIntegral.ajt;
                }

                //Constantes
                drG.LifoBehavior = CrystalReports.LifoBehavior;
                // Localized column labels, identical for every test; the test code in tipoReporte
                // tells the template which of them apply.
                drG.Date = CrystalReports.Date;
                drG.Weight = CrystalReports.Weight;
                drG.Clasification = CrystalReports.ClasificationCol;
                drG.Agressiveness = CrystalReports.Agressiveness;
                drG.Receptivity = CrystalReports.Receptivity;
                drG.Hits = CrystalReports.Hits;
                drG.Errors = CrystalReports.Errors;
                drG.Adjustement = CrystalReports.Adjustement;
                drG.CleaverBehavior = CrystalReports.CleaverBehavior;
                drG.Performance = CrystalReports.Performance;
                drG.LifoBehavior = CrystalReports.LifoBehavior;
                drG.WonIntelligence = CrystalReports.WonIntelligence;
                drG.Efficiency = CrystalReports.Efficiency;
                drG.RvnIntelligence = MultiLanguageControls.CrystalReports.RvnIntelligence;
                drG.CPPersonality = CrystalReports.CppPersonality;
                drG.GdnPersonality = CrystalReports.GdnPersonality;
                drG.PPVPersonality = CrystalReports.PpvPersonality;
                drG.DORBETRAValues = CrystalReports.DORBETRAValues;
                drG.AllValues = CrystalReports.ALLValues;
                drG.IAIntelligence = MultiLanguageControls.CrystalReports.IAIntelligence;
                drG.TmnIntelligence = MultiLanguageControls.CrystalReports.TmnIntelligence;
                drG.BTAIntelligence = MultiLanguageControls.CrystalReports.BtaIntelligence;
                drG.BARIntelligence = MultiLanguageControls.CrystalReports.BarIntelligence;

                dsG.dtGraficasIntegral.AdddtGraficasIntegralRow(drG);

                return dsG;
            }
        }

        /// <summary>
        /// Keeps the interpretations whose abv equals the test code and turns them into rows with
        /// localized labels. P4 merges its category-1 texts into one sentence, P12 takes the
        /// category from tipo and skips items with an empty tipo, and every other test copies
        /// category and text as they are.
        /// </summary>
        private dsInterpretaciones GetInterpretationsInt(ReportPsiInterp[] dtInterpretaciones, string tipoReporte)
        {
            using (dsInterpretaciones dsI = new dsInterpretaciones())
            {
                var interpretacionList = dtInterpretaciones.Where(i => i.abv == tipoReporte).ToArray();
                var iteratorInterpretacion = interpretacionList.Select(i => i);

                // Used only to decrypt the P4 category-1 texts.
                ModelBase model = new ModelBase();

                //create row and add values directly at once.
                if (iteratorInterpretacion != null)
                {
                    if (iteratorInterpretacion.Count() > 0)
                    {
                        iteratorInterpretacion = iteratorInterpretacion.ToArray();

                        if (tipoReporte.Equals("P4"))
                        {
                            string interpretacion = "";

                            foreach (var item in interpretacionList)
                            {
                                var i = item;
                                // Category-1 texts are decrypted and joined: three items give "X,
                                // Y, Z" once the last ", " is trimmed, wrapped between the
                                // ValuesPrevail and CouldAfirmThat labels.
                                if (Convert.ToInt32(i.categoria) == 1)

                                    interpretacion = interpretacion + model.Decrypt(i.texto) + ", ";
                            }

                            if (interpretacion.Length > 0)
                            {
                                interpretacion = interpretacion.Substring(0, interpretacion.Length - 2);
                                var row = dsI.dtInterpretaciones.NewdtInterpretacionesRow();
                                row.categoria = 1;
                                row.texto = CrystalReports.ValuesPrevail + interpretacion + CrystalReports.CouldAfirmThat;
                                row.codigoReporte = tipoReporte;
                                row.AllportValues = MultiLanguageControls.CrystalReports.AllportVal;
                                row.Behavior = MultiLanguageControls.CrystalReports.Behavior;
                                row.Intelligence = MultiLanguageControls.CrystalReports.Intelligence;
                                row.Personality = MultiLanguageControls.CrystalReports.Personality;
                                row.Values = MultiLanguageControls.CrystalReports.Values;
                                row.WonIntelligence = MultiLanguageControls.CrystalReports.WonIntelligence;
                                row.IntellectualCapacity = MultiLanguageControls.CrystalReports.IntellectualCapacity;
                                row.IntellectualCapacityUpper = MultiLanguageControls.CrystalReports.IntellectualCapacity.ToUpper();
                                row.IntellectualHability = MultiLanguageControls.CrystalReports.IntellectualHability;
                                row.IntellectualHabilityUpper = MultiLanguageControls.CrystalReports.IntellectualHability.ToUpper();
                                row.GreaterAreas = MultiLanguageControls.CrystalReports.GreaterAreas;
                                row.LessAreas = MultiLanguageControls.CrystalReports.LessAreas;
                                row.SalesDisposition = MultiLanguageControls.CrystalReports.SalesDisposition;
                                row.ProfileRequirements = MultiLanguageControls.CrystalReports.ProfileRequirement;
                                row.OutstandingSkills = MultiLanguageControls.CrystalReports.OutstandingSkills;
                                row.SuitableSkills = MultiLanguageControls.CrystalReports.SuitableSkills;
                                row.DevelopSkills = MultiLanguageControls.CrystalReports.DevelopSkills;
                                row.PrevailValues = MultiLanguageControls.CrystalReports.PrevailValues;
                                row.AverageValues = MultiLanguageControls.CrystalReports.AverageValues;
                                row.AverageAreas = MultiLanguageControls.CrystalReports.AverageAreas;
                                row.Discrepancy = MultiLanguageControls.CrystalReports.Discrepancy;
                                row.LessPredominantValues = MultiLanguageControls.CrystalReports.LessPredominantValues;
                                row.ResultsUpper = MultiLanguageControls.CrystalReports.ResultsUpper;
                                row.ProfileRequisits = MultiLanguageControls.CrystalReports.ProfileRequisits;
                                row.UnderPressAreas = MultiLanguageControls.CrystalReports.UnderPressAreas;
                                row.InternalMotivation = MultiLanguageControls.CrystalReports.InternalMotivation;
                                row.Recommendations = MultiLanguageControls.CrystalReports.Recommendations;
                                row.StrengthLessUsed = MultiLanguageControls.CrystalReports.StrengthLessUsed;
                                row.OutstandingFeature = MultiLanguageControls.CrystalReports.OutstandingFeature;
                                dsI.dtInterpretaciones.AdddtInterpretacionesRow(row);
                            }


                            foreach (var item in interpretacionList)
                            {
                                var i = item;
                                // Texts of other categories are copied without decryption, one row
                                // each.
                                if (Convert.ToInt32(i.categoria) != 1)
                                {
                                    var row = dsI.dtInterpretaciones.NewdtInterpretacionesRow();
                                    row.categoria = Convert.ToInt32(i.categoria);
                                    row.texto = i.texto;
                                    row.codigoReporte = tipoReporte;
                                    row.AllportValues = MultiLanguageControls.CrystalReports.AllportVal;
                                    row.Behavior = MultiLanguageControls.CrystalReports.Behavior;
                                    row.Intelligence = MultiLanguageControls.CrystalReports.Intelligence;
                                    row.Personality = MultiLanguageControls.CrystalReports.Personality;
                                    row.Values = MultiLanguageControls.CrystalReports.Values;
                                    row.WonIntelligence = MultiLanguageControls.CrystalReports.WonIntelligence;
                                    row.IntellectualCapacity = MultiLanguageControls.CrystalReports.IntellectualCapacity;
                                    row.IntellectualCapacityUpper = MultiLanguageControls.CrystalReports.IntellectualCapacity.ToUpper();
                                    row.IntellectualHability = MultiLanguageControls.CrystalReports.IntellectualHability;
                                    row.IntellectualHabilityUpper = MultiLanguageControls.CrystalReports.IntellectualHability.ToUpper();
                                    row.GreaterAreas = MultiLanguageControls.CrystalReports.GreaterAreas;
                                    row.LessAreas = MultiLanguageControls.CrystalReports.LessAreas;
                                    row.SalesDisposition = MultiLanguageControls.CrystalReports.SalesDisposition;
                                    row.ProfileRequirements = MultiLanguageControls.CrystalReports.ProfileRequirement;
                                    row.OutstandingSkills = MultiLanguageControls.CrystalReports.OutstandingSkills;
                                    row.SuitableSkills = MultiLanguageControls.CrystalReports.SuitableSkills;
                                    row.DevelopSkills = MultiLanguageControls.CrystalReports.DevelopSkills;
                                    row.PrevailValues = MultiLanguageControls.CrystalReports.PrevailValues;
                                    row.AverageValues = MultiLanguageControls.CrystalReports.AverageValues;
                                    row.AverageAreas = MultiLanguageControls.CrystalReports.AverageAreas;
                                    row.Discrepancy = MultiLanguageControls.CrystalReports.Discrepancy;
                                    row.LessPredominantValues = MultiLanguageControls.CrystalReports.LessPredominantValues;
                                    row.ResultsUpper = MultiLanguageControls.CrystalReports.ResultsUpper;
                                    row.ProfileRequisits = MultiLanguageControls.CrystalReports.ProfileRequisits;
                                    row.UnderPressAreas = MultiLanguageControls.CrystalReports.UnderPressAreas;
                                    row.InternalMotivation = MultiLanguageControls.CrystalReports.InternalMotivation;
                                    row.Recommendations = MultiLanguageControls.CrystalReports.Recommendations;
                                    row.StrengthLessUsed = MultiLanguageControls.CrystalReports.StrengthLessUsed;
                                    row.OutstandingFeature = MultiLanguageControls.CrystalReports.OutstandingFeature;
                                    dsI.dtInterpretaciones.AdddtInterpretacionesRow(row);
                                }
                            }
                        }
                        else if (tipoReporte.Equals("P12"))
                        {
                            foreach (var item in iteratorInterpretacion)
                            {
                                var i = item;
                                var row = dsI.dtInterpretaciones.NewdtInterpretacionesRow();

                                // A row is created for every item but added only when tipo is not
                                // empty, and tipo must then convert to an int.
                                if (i.tipo != string.Empty)
                                {
                                    row.categoria = Convert.ToInt32(i.tipo);
                                    row.texto = i.texto;
                                    row.codigoReporte = tipoReporte;
                                    row.AllportValues = MultiLanguageControls.CrystalReports.AllportVal;
                                    row.Behavior = MultiLanguageControls.CrystalReports.Behavior;
                                    row.Intelligence = MultiLanguageControls.CrystalReports.Intelligence;
                                    row.Personality = MultiLanguageControls.CrystalReports.Personality;
                                    row.Values = MultiLanguageControls.CrystalReports.Values;
                                    row.WonIntelligence = MultiLanguageControls.CrystalReports.WonIntelligence;
                                    row.IntellectualCapacity = MultiLanguageControls.CrystalReports.IntellectualCapacity;
                                    row.IntellectualCapacityUpper = MultiLanguageControls.CrystalReports.IntellectualCapacity.ToUpper();
                                    row.IntellectualHability = MultiLanguageControls.CrystalReports.IntellectualHability;
                                    row.IntellectualHabilityUpper = MultiLanguageControls.CrystalReports.IntellectualHability.ToUpper();
                                    row.GreaterAreas = MultiLanguageControls.CrystalReports.GreaterAreas;
                                    row.LessAreas = MultiLanguageControls.CrystalReports.LessAreas;
                                    row.SalesDisposition = MultiLanguageControls.CrystalReports.SalesDisposition;
                                    row.ProfileRequirements = MultiLanguageControls.CrystalReports.ProfileRequirement;
                                    row.OutstandingSkills = MultiLanguageControls.CrystalReports.OutstandingSkills;
                                    row.SuitableSkills = MultiLanguageControls.CrystalReports.SuitableSkills;
                                    row.DevelopSkills = MultiLanguageControls.CrystalReports.DevelopSkills;
                                    row.PrevailValues = MultiLanguageControls.CrystalReports.PrevailValues;
                                    row.AverageValues = MultiLanguageControls.CrystalReports.AverageValues;
                                    row.AverageAreas = MultiLanguageControls.CrystalReports.AverageAreas;
                                    row.Discrepancy = MultiLanguageControls.CrystalReports.Discrepancy;
                                    row.LessPredominantValues = MultiLanguageControls.CrystalReports.LessPredominantValues;
                                    row.ResultsUpper = MultiLanguageControls.CrystalReports.ResultsUpper;
                                    row.ProfileRequisits = MultiLanguageControls.CrystalReports.ProfileRequisits;
                                    row.UnderPressAreas = MultiLanguageControls.CrystalReports.UnderPressAreas;
                                    row.InternalMotivation = MultiLanguageControls.CrystalReports.InternalMotivation;
                                    row.Recommendations = MultiLanguageControls.CrystalReports.Recommendations;
                                    row.StrengthLessUsed = MultiLanguageControls.CrystalReports.StrengthLessUsed;
                                    row.OutstandingFeature = MultiLanguageControls.CrystalReports.OutstandingFeature;

                                    dsI.dtInterpretaciones.AdddtInterpretacionesRow(row);
                                }
                            }
                        }
                        else
                        {
                            // Default path: category converted to int and text copied as is.
                            foreach (var item in iteratorInterpretacion)
                            {
                                var i = item;
                                var row = dsI.dtInterpretaciones.NewdtInterpretacionesRow();
                                row.categoria = Convert.ToInt32(i.categoria);
                                row.texto = i.texto;
                                row.codigoReporte = tipoReporte;
                                row.AllportValues = MultiLanguageControls.CrystalReports.AllportVal;
                                row.Behavior = MultiLanguageControls.CrystalReports.Behavior;
                                row.Intelligence = MultiLanguageControls.CrystalReports.Intelligence;
                                row.Personality = MultiLanguageControls.CrystalReports.Personality;
                                row.Values = MultiLanguageControls.CrystalReports.Values;
                                row.WonIntelligence = MultiLanguageControls.CrystalReports.WonIntelligence;
                                row.IntellectualCapacity = MultiLanguageControls.CrystalReports.IntellectualCapacity;
                                row.IntellectualCapacityUpper = MultiLanguageControls.CrystalReports.IntellectualCapacity.ToUpper();
                                row.IntellectualHability = MultiLanguageControls.CrystalReports.IntellectualHability;
                                row.IntellectualHabilityUpper = MultiLanguageControls.CrystalReports.IntellectualHability.ToUpper();
                                row.GreaterAreas = MultiLanguageControls.CrystalReports.GreaterAreas;
                                row.LessAreas = MultiLanguageControls.CrystalReports.LessAreas;
                                row.SalesDisposition = MultiLanguageControls.CrystalReports.SalesDisposition;
                                row.ProfileRequirements = MultiLanguageControls.CrystalReports.ProfileRequirement;
                                row.OutstandingSkills = MultiLanguageControls.CrystalReports.OutstandingSkills;
                                row.SuitableSkills = MultiLanguageControls.CrystalReports.SuitableSkills;
                                row.DevelopSkills = MultiLanguageControls.CrystalReports.DevelopSkills;
                                row.PrevailValues = MultiLanguageControls.CrystalReports.PrevailValues;
                                row.AverageValues = MultiLanguageControls.CrystalReports.AverageValues;
                                row.AverageAreas = MultiLanguageControls.CrystalReports.AverageAreas;
                                row.Discrepancy = MultiLanguageControls.CrystalReports.Discrepancy;
                                row.LessPredominantValues = MultiLanguageControls.CrystalReports.LessPredominantValues;
                                row.ResultsUpper = MultiLanguageControls.CrystalReports.ResultsUpper;
                                row.ProfileRequisits = MultiLanguageControls.CrystalReports.ProfileRequisits;
                                row.UnderPressAreas = MultiLanguageControls.CrystalReports.UnderPressAreas;
                                row.InternalMotivation = MultiLanguageControls.CrystalReports.InternalMotivation;
                                row.Recommendations = MultiLanguageControls.CrystalReports.Recommendations;
                                row.StrengthLessUsed = MultiLanguageControls.CrystalReports.StrengthLessUsed;
                                row.OutstandingFeature = MultiLanguageControls.CrystalReports.OutstandingFeature;
                                dsI.dtInterpretaciones.AdddtInterpretacionesRow(row);
                            }
                        }
                    }
                }

                return dsI;
            }
        }

        /// <summary>
        /// Integral cover row built from the deserialized front data: languages split on "|", test
        /// names from codes split on ",", an empty photo, Ano followed by the Years label, and
        /// cover type "INT".
        /// </summary>
        private dsPortada GetPortadaInt(ReportPsiFrontInfo frontInfo, ReportCompany companyInfo, ReportPersonInfo personInfo, int num_pruebas)
        {
            using (dsPortada dspGrapaCompletoI = new dsPortada())
            {
                DateTime now = DateTime.Now;
                String dateText = now.ToString(Thread.CurrentThread.CurrentUICulture.Name.Equals("en-US") ? "MM/dd/yyyy" : "dd/MM/yyyy", CultureInfo.CurrentUICulture);
                dsPortada.dtPortadaIntegralRow drpI = dspGrapaCompletoI.dtPortadaIntegral.NewdtPortadaIntegralRow();

                string lenguajes = frontInfo.Lan;
                // Empty segments are dropped, so "Inglés||Francés" gives two languages; only the
                // first three are shown.
                string[] Lenguajes = lenguajes.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                string testNames = "";
                string testsList = frontInfo.Pru;
                string[] TestList = testsList.Split(new char[] { ',' });
                foreach (string tstName in TestList)
                    testNames += UIUtils.GetTestNameByCode(tstName) + ", ";
                if (testNames.Length > 0)
                    testNames = testNames.Substring(0, testNames.Length - 2);

                drpI.IsEng = dateText;
                drpI.nombre_persona = personInfo.pfn;
                drpI.sexo = (personInfo.gen.Length > 0 ? (personInfo.gen.Equals("F") ? MultiLanguageControls.CrystalReports.Female : MultiLanguageControls.CrystalReports.Male) : string.Empty);
                drpI.edad = frontInfo.Ano + MultiLanguageControls.CrystalReports.Years;
                drpI.institucion = frontInfo.Ins;
                drpI.escolaridad = frontInfo.Esc;
                drpI.carrera = frontInfo.Car;
                drpI.ultima_empresa = frontInfo.Emp;
                drpI.ultimo_puesto = frontInfo.UPu;
                drpI.fecha_aplicacion = frontInfo.Fec;
                drpI.puesto = frontInfo.Pto;
                drpI.empresa = companyInfo.Name;
                drpI.fotografia = new byte[0];
                drpI.logo_empresa = companyInfo.Logo;
                drpI.idioma1 = Lenguajes.Length > 0 ? Lenguajes[0] : string.Empty;
                drpI.idioma2 = Lenguajes.Length > 1 ? Lenguajes[1] : string.Empty;
                drpI.idioma3 = Lenguajes.Length > 2 ? Lenguajes[2] : string.Empty;
                drpI.pruebas = testNames;
                drpI.rendimiento = frontInfo.Ren;
                drpI.excedente = frontInfo.Exc;
                drpI.clasificacion = frontInfo.Cla;
                // R, G and B are set only when RGB is not empty, with the same two-digit hex
                // reading as the company cover; for an empty RGB they stay unset on the row.
                if (frontInfo.RGB != string.Empty)
                {
                    drpI.R = String.IsNullOrEmpty(frontInfo.RGB) ? 0 : Convert.ToInt32(frontInfo.RGB.Substring(0, 2), 16);
                    drpI.G = String.IsNullOrEmpty(frontInfo.RGB) ? 0 : Convert.ToInt32(frontInfo.RGB.Substring(2, 2), 16);
                    drpI.B = String.IsNullOrEmpty(frontInfo.RGB) ? 0 : Convert.ToInt32(frontInfo.RGB.Substring(4, 2), 16);
                }
                // An empty colour shows NoData; null is kept as is.
                drpI.color = frontInfo.Col == string.Empty ? MultiLanguageControls.CrystalReports.NoData : frontInfo.Col;
                drpI.promedioContratado = frontInfo.PCt;
                drpI.promedioVacante = frontInfo.PVt;
                drpI.num_pruebas = num_pruebas;
                // Convert.ToBoolean accepts "True"/"False" in any case; other text throws and null
                // gives false.
                drpI.bEvento = Convert.ToBoolean(frontInfo.Bev);
                drpI.tipoReporte = "INT";

                drpI.IntegralReport = CrystalReports.IntegralReport;
                drpI.IndividualResults = CrystalReports.IndividualResults;
                drpI.IntegralPerformance = CrystalReports.IntegralPerformance;
                drpI.Clasification = CrystalReports.Clasification;
                drpI.CompiDateApp = CrystalReports.CompiDateApp;

                drpI.GroupResults = CrystalReports.GroupResults;
                drpI.Vacancy = CrystalReports.Vacancy;
                drpI.Hired = CrystalReports.Hired;
                drpI.CompiDateApp = CrystalReports.CompiDateApp;
                drpI.Blue = CrystalReports.Blue;
                drpI.Clasification = CrystalReports.Clasification;
                drpI.ColorTitle = CrystalReports.Color;
                drpI.CompiDateApp = CrystalReports.CompiDateApp;
                drpI.CompiTitle = CrystalReports.CompiTitle;
                drpI.Courses = CrystalReports.Courses;
                drpI.CourseSuggest = CrystalReports.CourseSuggest;
                drpI.CoursesUp = CrystalReports.CoursesUp;
                drpI.DevelopCompetencesTips = CrystalReports.DevelopCompetencesTips;
                drpI.Excedent = CrystalReports.Excedent;
                drpI.Female = CrystalReports.Female;
                drpI.Green = CrystalReports.Green;
                drpI.GroupResults = CrystalReports.GroupResults;
                drpI.Of = CrystalReports.Of;
                drpI.IndividualResults = CrystalReports.IndividualResults;
                drpI.INF = CrystalReports.INF;
                drpI.IntegralPerformance = CrystalReports.IntegralPerformance;
                drpI.ITM = CrystalReports.ITM;
                drpI.Male = CrystalReports.Male;
                drpI.Name = CrystalReports.Name;
                drpI.NoData = CrystalReports.NoData;
                drpI.Persons = CrystalReports.Persons;
                drpI.PositionRequirements = CrystalReports.PositionRequirements;
                drpI.Profile = CrystalReports.Profile;
                drpI.ProfileRequirement = CrystalReports.ProfileRequirement;
                drpI.ProfileRequires = CrystalReports.PositionRequires;
                drpI.Programs = CrystalReports.Programs;
                drpI.ProgramsSuggest = CrystalReports.ProgramsSuggest;
                drpI.ProgramsUp = CrystalReports.ProgramsUp;
                drpI.Red = CrystalReports.Red;
                drpI.ResultsUpper = CrystalReports.ResultsUpper;
                drpI.RowError = CrystalReports.RowError;
                drpI.STM = CrystalReports.STM;
                drpI.SUP = CrystalReports.SUP;
                drpI.Tests = CrystalReports.Tests;
                drpI.TM = CrystalReports.TM;
                drpI.Total = CrystalReports.Total;
                drpI.TotalShow = CrystalReports.TotalShow;
                drpI.TrainingTools = CrystalReports.TrainingTools;
                drpI.Yellow = CrystalReports.Yellow;

                dspGrapaCompletoI.dtPortadaIntegral.AdddtPortadaIntegralRow(drpI);

                return dspGrapaCompletoI;
            }
        }

        /// <summary>
        /// Joins the ids with the separator only between items: [12, 40] with "|" gives "12|40", an
        /// empty list gives an empty string.
        /// </summary>
        private string ListToString(List<int> lElements, string separator)
        {
            StringBuilder lstString = new StringBuilder();

            foreach (int item in lElements)
            {
                if (lstString.Length > 0)
                    lstString.Append(separator);
                lstString.Append(item.ToString());
            }

            return lstString.ToString();
        }
        #endregion

        /// <summary>
        /// Single-person competence PDF. It sets the field path for the chosen template, loads
        /// company data with an empty module set, replaces ShowTalentManagement with IsAdmonTalent,
        /// and gathers the same per-person data as the bulk loops with every lookup fixed to es-MX.
        /// The vacancy id comes from the person process instead of a request, and sections stay
        /// null so every section flag is false.
        /// </summary>
        public byte[] GetReportCompetencesByPersonProcessId(int companyId, int personProcessId, bool isCompany)
        {
            List<int> lppId = new List<int>();
            lppId.Add(personProcessId);
            string rName = isCompany ? "crCompetenciasIndividual" : "crEvaluate";

            path = HttpContext.Current.Server.MapPath(@"~\bin\Reportes\" + rName + ".rpt");
            byte[] reporte = null;
            // Module flags come from IsAdmonTalent below, not from the request's modules.
            ReportCompany companyInfo = ModelReportsMasive.GetCompanyInfo(companyId, new Dictionary<string, string> ());
            companyInfo.ShowTalentManagement = IsAdmonTalent(companyId);
            companyInfo.Logo = ResizeImage.ResizeCenter(companyInfo.Logo, 286, 90);
            List<CompetenceDecript> lComp = ModelReportsMasive.GetCompetencesByCompany(companyId, "es-MX");
            Dictionary<int, string> levels = ModelReportsMasive.GetLevelsDes(companyId, "es-MX");
            Dictionary<int, string> Courses =  ModelReportsMasive.GetCourses(companyId, false, lppId);
            Dictionary<int, string> CoursesTech = ModelReportsMasive.GetCourcesTechnical(companyId, lppId);
            string sections = null;
            // This id is passed where the bulk flow passes req.eventId.
            int vId = ModelReportsMasive.GetVacancyIdByPersonProcessId(personProcessId);
            if (isCompany)
            {
                Dictionary<int, decimal?> decAvgHiredGroup = null;
                Dictionary<int, decimal?> decAvgVacancyYield = null;
                bool boConstancia = false;
                bool WithBasics = ModelReportsMasive.ActiveBasicCompetence(companyId);
                List<string> lRanges = ModelReportsMasive.GetGraphRanges("es-MX");
                // boConstancia is false and never changes, so the averages are always loaded for
                // this single id.
                if (!boConstancia)
                { 
                    decAvgHiredGroup = ModelReportsMasive.GetAverageHiredGroup(lppId);
                    decAvgVacancyYield = ModelReportsMasive.GetAverageVacancyYield(lppId);
                }
                CompanyMasiveReportInfo reportInfo = new CompanyMasiveReportInfo();
                reportInfo.FrontInfoCompany = ModelReportsMasive.GetFrontInfoCompany(personProcessId, vId, "es-MX");
                reportInfo.PersonInfo = ModelReportsMasive.GetPersonInfo(personProcessId, vId, "es-MX");
                reportInfo.GraphInfo = ModelReportsMasive.GetGraphInfo(personProcessId, reportInfo.PersonInfo.loi, reportInfo.PersonInfo.ptp, reportInfo.PersonInfo.vid, lComp);
                reportInfo.Interpretations = ModelReportsMasive.GetCompetencesInterpretation(personProcessId, reportInfo.PersonInfo.loi, reportInfo.PersonInfo.vid, "es-MX");
                reportInfo.AdmTalReqInfo = ModelReportsMasive.GetRequisitionJobByPersonProcesID(personProcessId, companyId, "es-MX");
                reportInfo.AdmTalCompByLevelDes = ModelReportsMasive.GetDesLevelsComp(personProcessId, companyId);
                reportInfo.AdmTalIntInfo = ModelReportsMasive.GetInterpretationCompByPP(personProcessId, companyId, reportInfo.PersonInfo.loi, true, "es-MX");
                reportInfo.AdmTalRecInfo = ModelReportsMasive.GetRecomendationCompByPP(personProcessId, true, "es-MX");
                reportInfo.AdmTalCurInfo = ModelReportsMasive.GetCoursesByPP(personProcessId, false);
                reportInfo.AdmTalTecInfo = ModelReportsMasive.GetTechnicalCoursesByPP(personProcessId);

                // Reuses the bulk renderer; the date pattern on the cover follows the caller's
                // thread UI culture while data text is es-MX.
                reporte = getReportCompany(reportInfo, companyInfo, lRanges, lComp, levels, Courses, CoursesTech, decAvgHiredGroup, decAvgVacancyYield, sections, WithBasics);
            }
            else
            {
                EvaluateMasiveReportInfo reportInfo = new EvaluateMasiveReportInfo();
                reportInfo.FrontInfoEvaluate = ModelReportsMasive.GetFrontInfoEvaluate(personProcessId, vId, "es-MX");
                reportInfo.PersonInfo = ModelReportsMasive.GetPersonInfo(personProcessId, vId, "es-MX");
                reportInfo.GraphInfo = ModelReportsMasive.GetGraphInfoEvaluate(personProcessId, reportInfo.PersonInfo.loi, reportInfo.PersonInfo.ptp, reportInfo.PersonInfo.vid, lComp);
                reportInfo.Interpretations = ModelReportsMasive.GetCompetencesInterpretation(personProcessId, reportInfo.PersonInfo.loi, reportInfo.PersonInfo.vid, "es-MX");
                reportInfo.AdmTalReqInfo = ModelReportsMasive.GetRequisitionJobByPersonProcesID(personProcessId, companyId, "es-MX");
                reportInfo.AdmTalCompByLevelDes = ModelReportsMasive.GetDesLevelsComp(personProcessId, companyId);
                reportInfo.AdmTalIntInfo = ModelReportsMasive.GetInterpretationCompByPP(personProcessId, companyId, reportInfo.PersonInfo.loi, false, "es-MX");
                reportInfo.AdmTalRecInfo = ModelReportsMasive.GetRecomendationCompByPP(personProcessId, false, "es-MX");
                reportInfo.AdmTalCurInfo = ModelReportsMasive.GetCoursesByPP(personProcessId, false);
                reportInfo.AdmTalTecInfo = ModelReportsMasive.GetTechnicalCoursesByPP(personProcessId);

                reporte = getReportEvaluate(reportInfo, companyInfo, lComp, levels, Courses, CoursesTech, sections);
            }
            return reporte;
        }

        /// <summary>
        /// Single-person integral PDF: loads variables, ranges and JSON data for one id with es-MX
        /// and renders the first returned item with the crIntegral.rpt template. An empty result
        /// makes ElementAt throw.
        /// </summary>
        public byte[] GetReportIntegralByPersonProcessId(int companyId, int personProcessId)
        {
            List<int> lppId = new List<int>();
            lppId.Add(personProcessId);
            string path = HttpContext.Current.Server.MapPath(@"~\bin\Reportes\" + "crIntegral" + ".rpt");
            byte[] reporte = null;

            ReportCompany companyInfo = ModelReportsMasive.GetCompanyInfo(companyId, new Dictionary<string, string>());
            companyInfo.Logo = ResizeImage.ResizeCenter(companyInfo.Logo, 286, 90);
            VarPsiDecript[] lPsi = ModelReportsMasive.GetVarPsicometricaByCompany(lppId, "es-MX");
            List<RangesPsiList> Ranges = ModelReportsMasive.GetRangesByCompany(lppId, "es-MX");
            List<GetJsonReportPsiInfoResult> allReports = ModelReportsMasive.GetReportsInfoPsicometria(companyId, ListToString(lppId, "|"), "es-MX");
            GetJsonReportPsiInfoResult jsonReport = allReports.ElementAt(0);
            ReportPersonInfo personInfo = JsonConvert.DeserializeObject<ReportPersonInfo>(jsonReport.personInfo);


            reporte = GetReportInt(jsonReport, companyInfo, personInfo, lPsi, Ranges, path);
            return reporte;
        }
        /// <summary>
        /// In a cloud environment the model answers directly; otherwise a WCF channel is created
        /// from the endpoint configuration named "IHaspApiService" and the answer is true when the
        /// returned modules contain the key "Competencias". Any exception on that path returns
        /// false.
        /// </summary>
        private bool IsAdmonTalent(int companyId)
        {
            ModelReportsMasive rep = new ModelReportsMasive();
            if (rep.CloudEnviroment)
                return rep.IsAdmonTalent(companyId);
            else
            {
                List<String> lMod = new List<string>();
				try
                {
					ChannelFactory<Model.Interfaces.IHaspApiService> service = new ChannelFactory<Model.Interfaces.IHaspApiService>("IHaspApiService");
					Model.Interfaces.IHaspApiService cliente = service.CreateChannel();
					Dictionary<string, string> modules = cliente.GetModules();
                    return modules.Any(f => f.Key == "Competencias");
                }
                catch
                {
                    return false;
                }
            }

        }
        
        /// <summary>
        /// Passes the current company, the current user and the body text to the model's
        /// previous-password check and returns its answer. With [FromBody] string the body must be
        /// a single JSON string such as "\"secret\"".
        /// </summary>
        [Authorize]
        [HttpPost]
        public bool validatePassHistoric([FromBody] string pass) {
            ModelSecurityManager msm = new ModelSecurityManager();
            return msm.ValidateContraseñaAnterior(CompanyConfiguration.CurrentCompanyConfiguration.CompanyID, CompanyConfiguration.CurrentIdentity.UserID, pass);
        }
    }
}
