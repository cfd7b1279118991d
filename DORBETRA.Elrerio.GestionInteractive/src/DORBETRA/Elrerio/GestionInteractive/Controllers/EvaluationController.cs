/*
 * Serves the evaluation pages for the signed-in participant: listing tests, showing a test, saving
 * answers, building a PDF report and storing captured images. Each action reads company, process,
 * language or user values from Identity and passes them to QuestionaireModel, TestModel,
 * ReportEvaluateHandler or SecurityModel, so the controller keeps no state between requests.
 * Answers arrive as JSON strings and are deserialized into TQA and TS arrays before saving. Images
 * arrive either as hex text in the raw request body or as base64 in the first form field. They are
 * written to a location chosen from the EvidencePath setting.
 */
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Classes.Enums;
using DORBETRA.Elrerio.GestionInteractive.Classes.Evaluation;
using DORBETRA.Elrerio.GestionInteractive.Classes.ViewModel;
using DORBETRA.Elrerio.GestionInteractive.Models.Evaluation;
using DORBETRA.Elrerio.GestionInteractive.Models.Reports;
using DORBETRA.Elrerio.GestionInteractive.Models.Security;
using DORBETRA.Elrerio.Language;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web.Mvc;

namespace DORBETRA.Elrerio.GestionInteractive.Controllers
{
    /// <summary>
    /// Every action here needs an authenticated user unless it carries AllowAnonymous; several
    /// actions also add the custom authorize attribute on top of this.
    /// </summary>
    [Authorize]
    public class EvaluationController : BaseController
    {
        /// <summary>
        /// AllowAnonymous overrides the class-level Authorize, so any POST gets true back even
        /// without a signed-in user.
        /// </summary>
        [AllowAnonymous]
        [HttpPost]
        public JsonResult Ping()
        {
            return Json(true, JsonRequestBehavior.AllowGet);
        }



        /// <summary>
        /// Only the class-level Authorize applies here, not DORBETRAAuthorize.
        /// </summary>
        public ActionResult ExampleTest(int eId)
        {

            // Both trailing flags are false, the same as in Test. A null model, meaning no test
            // was found for this eId, sends the user back to the list.
            TestQuestionaireViewModel model = new QuestionaireModel().GetTest(Identity.CompanyId, Identity.ProcessId, eId, Identity.LanguageId, false, false);
            if (model == null) return RedirectToAction("TestList", "Evaluation");
            ViewBag.Title = model.TestName;
            ViewBag.ExamId = eId;
            return View(model);
        }

        [DORBETRAAuthorize]
        public ActionResult TestList()
        {
            ViewBag.IsPersonalInformationActive = new TestModel().isPersonalInformationPageEnableInteractive(Identity.CompanyId);
            ViewBag.DownloadReport = TestModel.HasCompetencesReport(Identity.ProcessId, Identity.CompanyId);
            ViewBag.PP = Identity.ProcessId;
            ViewBag.Title = LngPyxoomInt.TestListTitle;
            ViewBag.Reports = TestModel.GetResultShared(Identity.ProcessId);
            ViewData["Evidence"] = TestModel.GetEvidence(Identity.ProcessId);

            // When the process has no tests, the view also gets the company's out message in the
            // current language.
            var list = TestModel.GetTests(Identity.ProcessId);

            if (list.Count == 0)
                ViewBag.MsgOut = TestModel.MessageOutGet(Identity.CompanyId, Identity.LanguageId);


            return View(list);
        }





        [DORBETRAAuthorize]
        [HttpPost]
        public ActionResult Test(int eId)
        {
            bool includeGuide = false;
            bool fillModel = false;

            // The named locals make the two false arguments readable: the model is not pre-filled
            // and the guide is left out.
            TestQuestionaireViewModel model = new QuestionaireModel().GetTest(Identity.CompanyId, Identity.ProcessId, eId, Identity.LanguageId, fillModel, includeGuide);
            if (model == null) return RedirectToAction("TestList", "Evaluation");
            ViewBag.Title = model.TestName;
            ViewBag.ExamId = eId;
            ViewBag.HideCloseBtn = true;

            // IA tests read their timer from EvidenceTimeIA and all other tests from EvidenceTime.
            // The raw setting string goes to the view unchanged.
            if (model.TestAbbreviation == TestAbbrEnum.IA.ToString())
                ViewBag.TimeTestAbreviation = ConfigurationManager.AppSettings["EvidenceTimeIA"];
            else
                ViewBag.TimeTestAbreviation = ConfigurationManager.AppSettings["EvidenceTime"];
            ViewData["Evidence"] = TestModel.GetEvidence(Identity.ProcessId);

            // The abbreviation picks the view: RIMS uses TestImage, MRI and RXA use TestSet, and
            // anything else uses the default Test view.
            if (model.TestAbbreviation == TestAbbrEnum.RIMS.ToString())
                return View("TestImage", model);
            else if ((new string[] { TestAbbrEnum.MRI.ToString(), TestAbbrEnum.RXA.ToString() }).Contains(model.TestAbbreviation))
                return View("TestSet", model);
            else
                return View(model);

        }






        [DORBETRAAuthorize]
        public FileResult ReportEvaluate()
        {
            // The Crystal Reports template is resolved under the app's bin folder. The handler
            // returns the finished PDF as bytes.
            var templatePath = Server.MapPath("~\\bin\\Reports\\crEvaluate.rpt");
            byte[] byteArray = ReportEvaluateHandler.GenerateReport(Identity.CompanyId, Identity.ProcessId, templatePath);

            // The 14-digit timestamp keeps repeated downloads from sharing a file name.
            string fileName = "ReportCompetences" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf";

            return File(byteArray, "application/pdf", fileName);

        }


        [HttpPost]
        [DORBETRAAuthorize]
        public JsonResult Save(string answers, string sets)
        {
            // A JSON null payload becomes an empty array, so the model always receives arrays.
            var answersData = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<TQA[]>(answers) ?? new TQA[0];

            var setsData = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<TS[]>(sets) ?? new TS[0];

            // Save passes true as the fifth argument, while AutoSave passes false; the two actions
            // differ only in this flag.
            var result = new QuestionaireModel().Save(Identity.CompanyId, Identity.ProcessId, answersData, setsData, true, Identity.LanguageId);

            return Json(result, JsonRequestBehavior.DenyGet);
        }


        [HttpPost]
        [DORBETRAAuthorize]
        public JsonResult AutoSave(string answers,string sets)
        {
            ResponseMessage result = new ResponseMessage(false, LngPyxoomInt.NoDataToProcess);
            var answersData = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<TQA[]>(answers) ?? new TQA[0];
            var setsData = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<TS[]>(sets) ?? new TS[0];
            // If both arrays are empty, the model is not called and the preset NoDataToProcess
            // response is returned.
            if (answersData.Length > 0 || setsData.Length > 0)
                 result = new QuestionaireModel().Save(Identity.CompanyId, Identity.ProcessId, answersData, setsData, false, Identity.LanguageId);

            return Json(result, JsonRequestBehavior.DenyGet);
        }
        /// <summary>
        /// Reads the whole request body as hexadecimal text, turns it into bytes and writes them as
        /// a .jpg file.
        /// </summary>
        public JsonResult Capture()
        {
            ResponseMessage result = new ResponseMessage(false, LngPyxoomInt.NoDataToProcess);
            var stream = Request.InputStream;
            string dump;
            using (var reader = new StreamReader(stream))
            {
                dump = reader.ReadToEnd();
                DateTime myDateTime = DateTime.Now;
                string sqlFormattedDate = myDateTime.ToString("yyyyMMddHHmmss");
                var evidencePath = ConfigurationManager.AppSettings["EvidencePath"];
                string fileName = "";
                // With an empty EvidencePath setting, the file goes into WebImages under the site
                // root. The person id, user name and timestamp are joined there without
                // separators.
                if (evidencePath == "")
                    fileName = Server.MapPath("~/WebImages/" + SecurityModel.GetPersonId(Identity.ProcessId) + Identity.UserName + sqlFormattedDate + ".jpg");
                else
                {
                    // Otherwise, each person gets a subfolder under EvidencePath, created on first
                    // use.
                    evidencePath = evidencePath + @"\" + SecurityModel.GetPersonId(Identity.ProcessId);

                    if (!Directory.Exists(evidencePath))
                    {
                        Directory.CreateDirectory(evidencePath);
                    }

                    fileName = evidencePath + '\\' + Identity.UserName + sqlFormattedDate + ".jpg";
                }

                // WriteAllBytes replaces any file already at this path.
                System.IO.File.WriteAllBytes(fileName, String_To_Bytes2(dump));
            }


            return Json(result, JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Stores a .png image whose bytes arrive base64-encoded in the first form field. It uses
        /// the same folder rules as Capture.
        /// </summary>
        public JsonResult captureImg()
        {
            ResponseMessage result = new ResponseMessage(false, LngPyxoomInt.NoDataToProcess);

            var stream = Request.InputStream;
            // Only the first form value is read, whatever its key.
            string data = Request.Form[0];

            DateTime myDateTime = DateTime.Now;

            string sqlFormattedDateTime = myDateTime.ToString("yyyyMMddHHmmss");
            var evidencePath = ConfigurationManager.AppSettings["EvidencePath"];
            string fileName = "";
            if (evidencePath == "")
                fileName = Server.MapPath("~/WebImages/" + SecurityModel.GetPersonId(Identity.ProcessId) + Identity.UserName + sqlFormattedDateTime + ".png");
            else
            {
                evidencePath = evidencePath + @"\" + SecurityModel.GetPersonId(Identity.ProcessId);

                if (!Directory.Exists(evidencePath))
                {
                    Directory.CreateDirectory(evidencePath);
                }

                fileName = evidencePath + '\\' + Identity.UserName + sqlFormattedDateTime + ".png";
            }

            // FileMode.Create overwrites an existing file of the same name. Invalid base64 makes
            // FromBase64String throw a FormatException.
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            using (BinaryWriter bw = new BinaryWriter(fs))
            {
                byte[] dataToSave = Convert.FromBase64String(data);
                bw.Write(dataToSave);
                bw.Close();
            }

            return Json(result, JsonRequestBehavior.DenyGet);
        }



        /// <summary>
        /// Converts each pair of hex characters into one byte. For example, "0AFF" gives length 4,
        /// so numBytes is 2 and the result is {0x0A, 0xFF}. With an odd length the last character
        /// is dropped, so "ABC" gives {0xAB}. A non-hex pair makes Convert.ToByte throw a
        /// FormatException.
        /// </summary>
        private byte[] String_To_Bytes2(string strInput)
        {
            int numBytes = (strInput.Length) / 2;
            byte[] bytes = new byte[numBytes];

            for (int x = 0; x < numBytes; ++x)
            {
                bytes[x] = Convert.ToByte(strInput.Substring(x * 2, 2), 16);
            }

            return bytes;
        }
    }
}
