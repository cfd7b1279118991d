/*
 * Serves the bulk report screens: the section list saved per company and user, and zipped report
 * batches built from Crystal Reports templates. A batch runs in steps: a GET to a GenerateFileId
 * action registers a process and its zip name, stamped in Mexico central time, and returns the
 * process id. A POST to the matching GenerateZipFile action builds the zip for that id, and
 * ZipReportsCanDownload is polled until it returns a URL. Each generate action sets the thread's
 * UI culture from its lang argument before building reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Threading;
using DORBETRA.Elrerio.Helper.Models;
using System.Globalization;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Helper.Enums;

namespace DORBETRA.Elrerio.Helper.Controllers
{
    public class MassiveReportController : BaseController
    {
        /// <summary>
        /// The {0} slot takes a template name, so "crEvaluate" maps to
        /// ~/bin/Reports/crEvaluate.rpt.
        /// </summary>
        private const string REPORT_URL_INPUT = "~/bin/Reports/{0}.rpt";
        /// <summary>
        /// Keep the trailing slash, because file names are appended to this by plain concatenation
        /// when the save path and the download URL are built.
        /// </summary>
        private const string REPORT_URL_OUTPUT = "~/Content/Reports/ReportGenerate/";

        [HttpPost]
        public JsonResult SectionsGet()
        {
            var listSections = MassiveReportModel.SectionsGet(Identity.CompanyId, Identity.UserId, Identity.LanguageId);
            return Json(listSections, JsonRequestBehavior.DenyGet);
        }

        [HttpPost]
        public JsonResult SectionsSave(string sections)
        {
            // Entries are separated by '|' and empty ones are dropped, so "A||B|" saves just A and
            // B.
            var selectedSections = sections.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            MassiveReportModel.SectionsSave(Identity.CompanyId, Identity.UserId, selectedSections);
            return Json(true, JsonRequestBehavior.DenyGet);
        }

        [HttpGet]
        public JsonResult CompetencesGenerateFileId(bool isByCompany)
        {
            // The format at the next line gives eight date digits, a dash and six time digits, so
            // a name looks like Procesos_Empresa_<stamp>.zip.
            var centralTimezone = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time (Mexico)"));
            var centralTimeStamp = centralTimezone.ToString("yyyyMMdd-HHmmss");
            var zipFileName = string.Format("Procesos_{0}_{1}.zip", isByCompany ? "Empresa" : "Evaluado", centralTimeStamp);
            var folderToGenerate = Server.MapPath("~/Reports/ReportGenerate");
            var generateMassiveReportId = MassiveReportModel.RegisterNewProcess(Identity.UserId, isByCompany, zipFileName, centralTimezone, folderToGenerate);
            return Json(generateMassiveReportId, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult CompetencesGenerateZipFile(int generateMassiveReportId, string personProcessIds, bool isByCompany, bool isByEvent, string sections, string lang)
        {
            var isZipFileGenerate = false;
            // By-company batches use the crCompetenciasIndividual template; all others use
            // crEvaluate.
            var rptReferenceToOpen = isByCompany ? "crCompetenciasIndividual" : "crEvaluate";
            var reportPath = Server.MapPath(string.Format(REPORT_URL_INPUT, rptReferenceToOpen));
            
            // Only an empty string falls back to the user's language. A null lang skips this and
            // is read as "E" below, and any value other than "I" gives es-MX.
            if (lang == string.Empty)
            {
               lang = Identity.LanguageId == (int)EnumLanguage.SPANISH ? "E" : "I";
            }

             lock (this)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((lang ?? "E").Equals("I") ? "en-US" : "es-MX", true);
            }
            // idioma is always "en-US" or "es-MX" and is passed on as the report culture.
            var idioma = Thread.CurrentThread.CurrentUICulture.Name;

            // Each '|' entry must parse as a long, or long.Parse throws. The model then keeps only
            // the valid ids, and if none remain no zip is built and false is returned.
            var personProcessIdsList = personProcessIds.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(f => long.Parse(f)).ToArray();
            personProcessIdsList = MassiveReportModel.PersonProcessIdsValidsForCompetences(personProcessIdsList.ToList());
            var anyPersonProcessIdsValid = personProcessIdsList.Count() > 0;
            if (anyPersonProcessIdsValid)
            {
                var reportList = new List<MassiveReport>();
                var massiveReportGeneralinfo = new MassiveReportGeneralInfo
                                                    {
                                                        MassiveReportId = generateMassiveReportId,
                                                        ByCompany = isByCompany,
                                                        ByEvent = isByEvent,
                                                        Culture = idioma,
                                                        CompanyId = Identity.CompanyId,
                                                        Sections = GetSectionConfig(sections),
                                                        ReportPath = reportPath
                                                    };

                MassiveReportModel.CompetenceReportsFillInfo(massiveReportGeneralinfo, reportList, personProcessIdsList);
                // FileName is not set in the initializer above, so this path uses whatever value
                // the object holds after CompetenceReportsFillInfo runs.
                var pathToSave = Server.MapPath(string.Format("{0}{1}", REPORT_URL_OUTPUT, massiveReportGeneralinfo.FileName));
                isZipFileGenerate = MassiveReportModel.CompetencesZipFileSave(massiveReportGeneralinfo, reportList, pathToSave, idioma);
                GC.Collect();
            }
            return Json(isZipFileGenerate, JsonRequestBehavior.DenyGet);
        }

        [HttpGet]
        public JsonResult IntegralGenerateFileId()
        {
            var centralTimezone = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time (Mexico)"));
            var centralTimeStamp = centralTimezone.ToString("yyyyMMdd-HHmmss");
            var zipFileName = string.Format("Integral_{0}.zip", centralTimeStamp);
            var folderToGenerate = Server.MapPath(REPORT_URL_OUTPUT);
            var isByCompany = false;
            var generateMassiveReportId = MassiveReportModel.RegisterNewProcess(Identity.UserId, isByCompany, zipFileName, centralTimezone, folderToGenerate);
            return Json(generateMassiveReportId, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult IntegralGenerateZipFile(int generateMassiveReportId, string personProcessIds, string lang)
        {
            if (lang == string.Empty)
            {
                lang = Identity.LanguageId == (int)EnumLanguage.SPANISH ? "E" : "I";
            }

            // The language rule is the same as in the competences action: an empty lang falls back
            // to the user's language, and only "I" selects en-US.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((lang ?? "E").Equals("I") ? "en-US" : "es-MX", true);
            var idioma = Thread.CurrentThread.CurrentUICulture.Name;
            var rptReferenceToOpen = "crIntegral";
            var reportPath = Server.MapPath(string.Format(REPORT_URL_INPUT, rptReferenceToOpen));
            // Here the save target is the output folder itself. The competences action passes a
            // full file path instead.
            var pathToSave = Server.MapPath(REPORT_URL_OUTPUT);
            var bIntegralReport = new MassiveReportGeneralInfo
            {
                MassiveReportId = generateMassiveReportId,
                ByCompany = false,
                ByEvent = false,
                Culture = idioma,
                CompanyId = Identity.CompanyId,
                ReportPath = reportPath
            };

            // The ids go to the model as the raw string, unparsed, together with SQLKeyCode from
            // the base controller.
            var isZipFileGenerate = MassiveReportModel.IntegralZipFileSave(bIntegralReport, personProcessIds, pathToSave, SQLKeyCode);
            GC.Collect();
            return Json(isZipFileGenerate, JsonRequestBehavior.DenyGet);
        }

        [HttpGet]
        public JsonResult ZipReportsCanDownload(int generateMassiveReportId)
        {
            var zipCanDownloadFileName = MassiveReportModel.ZipReportsCanDownload(generateMassiveReportId);
            // An empty name from the model gives an empty string, which means the zip is not
            // ready. Otherwise the result is the app-relative URL of the zip under the output
            // folder.
            var zipPath = string.IsNullOrEmpty(zipCanDownloadFileName) ? string.Empty : Url.Content(string.Format("{0}{1}", REPORT_URL_OUTPUT, zipCanDownloadFileName));
            return Json(zipPath, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Null or empty input selects all seven codes. Codes are split on ',' or '|' and matched
        /// exactly and case-sensitively against whole entries, so "POR|CURT" sets POR and CURT
        /// only, leaving CUR false.
        /// </summary>
        private SectionConfig GetSectionConfig(string sections)
        {
            if (string.IsNullOrEmpty(sections))
            {
                sections = "POR,GRA,IDP,IDLP,ACC,CUR,CURT"; //<-- seccion por defecto
            }
            var sectionCodes = sections.Split(',', '|');
            var sectionConfig = new SectionConfig()
            {
                ACC = sectionCodes.Contains("ACC"),
                CUR = sectionCodes.Contains("CUR"),
                CURT = sectionCodes.Contains("CURT"),
                GRA = sectionCodes.Contains("GRA"),
                IDLP = sectionCodes.Contains("IDLP"),
                IDP = sectionCodes.Contains("IDP"),
                POR = sectionCodes.Contains("POR")
            };
            return sectionConfig;
        }

       
        public JsonResult StadisticalReportSolid(string ppIds)
        {
            // Ids may be separated by '|' or ',', empty entries are skipped, and any non-numeric
            // entry makes long.Parse throw before validation.
            var ppIdArr = ppIds.Split(new[] { '|',',' }, StringSplitOptions.RemoveEmptyEntries).Select(f => long.Parse(f)).ToArray();
            var isValid = MassiveReportModel.StadisticalReportValid(Identity.CompanyId, Identity.UserId, ppIdArr);
            return Json(isValid, JsonRequestBehavior.DenyGet);
        }
    }
}
