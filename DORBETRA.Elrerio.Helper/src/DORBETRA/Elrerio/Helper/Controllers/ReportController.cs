/*
 * Backs the candidate score screens and the comparative competences Excel export.
 * NaturalScoreReport renders a partial view from ViewBag values, and GetInformationGrid returns
 * the presenter's candidate data and two variable lists as one JSON object. The Excel action sets
 * the UI culture from its language code, then feeds the culture, user and filters to a
 * CrystalReportsPresenter in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using JaltaNor;
using DORBETRA.Elrerio.Helper.Models;
using DORBETRA.Elrerio.Helper.Models.Reports;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;


namespace DORBETRA.Elrerio.Helper.Controllers
{
    public class ReportController : BaseController
    {
        #region "request"

        public JsonResult GetKey(string ksld)
        {
            return Json("", JsonRequestBehavior.AllowGet);
        }

        #endregion "request"

        #region Reportes de Autorizar Aplicaciones

        public PartialViewResult NaturalScoreReport(int PersonProcessID, string TestCode)
        {
            /*Pruebas realizadas*/
            ViewBag.PersonProcessID = PersonProcessID;
            ViewBag.TestCode = TestCode;
            // The view reads the person process id, the chosen test code and every test fetched
            // for that process.
            ViewBag.AllTests = ProcessModel.GetTestsActual(PersonProcessID);

            return PartialView();
        }

        [HttpPost]
        public JsonResult GetInformationGrid(int PersonProcessID, String TestCode)
        {
            var ResultPerTest = new Result_Per_Test_Presenter();
            List<TestPsyVariables> listado_ResultVariables_Test, listado_poolsFiled;
            // The presenter fills both lists through out parameters, and they are returned with
            // person_info under the same names.
            var person_info = ResultPerTest.GetTestsByCandidate(PersonProcessID, TestCode, Identity.CompanyId, out listado_ResultVariables_Test, out listado_poolsFiled);
            return Json(new
            {
                listado_ResultVariables_Test = listado_ResultVariables_Test,
                person_info = person_info,
                listado_poolsFiled = listado_poolsFiled
            }, JsonRequestBehavior.AllowGet);
        }
        #endregion Reportes de Autorizar Aplicaciones

        public JsonResult GetExcelReportComparativeCompetences
        (
            string language,
            int? vacancyID,
            int? vacancyStatusID,
            int? personProcessStatusID,
            int? elementId,
            int? levelId,
            DateTime? beginDate,
            DateTime? endDate,
             int? beginRange,
            int? endRange,
             int? eventId,
              int? jobPosId,
            int? ageIni,
            int? ageEnd,
            int? carrerID,
            int? universityID
        )
        {
            CrystalReportsPresenter crystalReportsPresenter = new CrystalReportsPresenter();
            var companyId = Identity.CompanyId;
            bool isFAorSP = HttpContext.User.IsInRole("FA") || HttpContext.User.IsInRole("SP");
            string culture = "";
            // language must not be null. "I" gives en-US, and any other value gives es-MX.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language.Equals("I") ? "en-US" : "es-MX", true);
            culture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;

            // The presenter receives the classification for the current culture, then the
            // comparative profiles for the user, then every filter passed through unchanged, nulls
            // included.
            crystalReportsPresenter.GetClasification(culture);
            crystalReportsPresenter.GetPerfilesComparativo(Identity.UserId);
            crystalReportsPresenter.GetFiltrosExcel(vacancyID, vacancyStatusID, personProcessStatusID, elementId, levelId
                                                , beginDate, endDate, beginRange, endRange, eventId, jobPosId, ageIni, ageEnd, carrerID, universityID);
            // The response is a JsonResult with no Data set.
            return new JsonResult();
        }
    }
}
