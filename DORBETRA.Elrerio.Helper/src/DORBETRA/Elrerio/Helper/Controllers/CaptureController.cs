/*
 * Serves the manual answer-capture screens for a person's process. Index lists the process's
 * current tests, keeping only bilingual ones when the session language is English. Capture,
 * LoadSerie and CleanTest each load a test template through CaptureModel, clear its time limit and
 * pick a partial view from the test abbreviation; CleanTest first wipes the exam through
 * PsychometricCaptureModel. Save and AutoSave turn JSON strings of answers and sets into arrays
 * and hand them to CaptureModel.Save with a different boolean flag. UnlockExam reports success or
 * failure as a ProcessResult instead of letting an error escape.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using DORBETRA.Elrerio.Helper.Models;
using System.Web.Script.Serialization;
using DORBETRA.Elrerio.Helper.Classes.Capture;
using DORBETRA.Elrerio.Helper.Classes.ViewModels;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Extensions;
using DORBETRA.Elrerio.Utility.Enums;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Helper.ViewModels;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.HaspAPI;
using DORBETRA.Elrerio.Helper.Enums;

namespace DORBETRA.Elrerio.Helper.Controllers
{
    using System.Linq;

    [SessionExpire]
    public class CaptureController : BaseController
    {
        #region Controlador para evitar salir de la sesión

        /// <summary>
        /// Answers true with no other work, and AllowAnonymous lets it respond without an
        /// authenticated user.
        /// </summary>
        [AllowAnonymous]
        [HttpPost]
        public JsonResult Ping()
        {
            return Json(true, JsonRequestBehavior.AllowGet);
        } 

        #endregion

        #region Index
        public ActionResult Index(int ppId, int examId)
        {
            var viewModel = new ManualCaptureViewModel();

            // For English sessions only tests with isBilingual set are listed; any other language
            // gets the full list from GetTestsActual.
            var model = Identity.LanguageId == (int)EnumLanguage.ENGLISH ? ProcessModel.GetTestsActual(ppId).Where(P => P.isBilingual).ToList() : ProcessModel.GetTestsActual(ppId);

            
            viewModel.name = ProcessModel.GetFullName(ppId);
            viewModel.personProcessId = ppId;
            // Records ppId on the session identity; no other action in this controller reads it
            // back.
            Identity.ProcessId = ppId;
         
            var progress = ProcessModel.GetPreviewInfoPerson(ppId);
            ViewBag.pId = progress.PersonId;
            ViewBag.StatusProcess = progress.StatusProcess;
            // Reading Value requires StatusProcess to hold a value, otherwise it throws
            // InvalidOperationException.
            viewModel.StatusProcess = progress.StatusProcess.Value;
            viewModel.tests = model;
            viewModel.examId = examId;
            return View(viewModel);
        } 
        #endregion

        #region Capture
        public PartialViewResult Capture(int eId, int ppId)
        {
            // The template is loaded with both flags false, and TestAbbreviation must name a
            // TestEnum member because the title step parses it with Enum.Parse, which throws
            // ArgumentException otherwise.
            bool isAlreadySignedExamination = false;
            bool ignoreStatusProcess = false;

            //Metodo para cargar la plantilla del test.
            var test = new CaptureModel().GetTest(Identity.CompanyId, ppId, eId, Identity.LanguageId, isAlreadySignedExamination, ignoreStatusProcess);

            //Propiedades complementarias del test.
            ViewBag.Title = string.Format(LngElrerioInt.Test, TestAbrDictionary.GetAbr((TestEnum)Enum.Parse(typeof(TestEnum), test.TestAbbreviation), true));
            ViewBag.ExamId = eId;
            ViewBag.HideCloseBtn = true;
            ViewBag.QuestionsAnswered = new CaptureModel().QuestionsAnsweredByExamCount(eId);

            // The time limit is set to zero on every capture render, whatever the loaded template
            // holds.
            test.Set.LimitTime = 0;
            test.personProcessId = ppId;
            // View choice: IMGNS goes to _CaptureImage, BTS, EPI and MSP go to _CaptureSet, every
            // other abbreviation goes to _Capture.
            if (test.TestAbbreviation == TestEnum.IMGNS.ToString())
            {
                return PartialView("_CaptureImage", test);
            }
            else if (new string[] { TestEnum.BTS.ToString(), TestEnum.EPI.ToString(), TestEnum.MSP.ToString() }.Contains(test.TestAbbreviation))
            {
                return PartialView("_CaptureSet", test);
            }
            else
            {
                return PartialView("_Capture", test);
            }
        }

        /// <summary>
        /// Same as Capture but passes pos to GetTest, and set-based tests (BTS, EPI, MSP) render
        /// the _Set partial instead of _CaptureSet.
        /// </summary>
        public PartialViewResult LoadSerie(int eId, int ppId, int pos)
        {
            bool isAlreadySignedExamination = false;
            bool ignoreStatusProcess = false;
            var test = new CaptureModel().GetTest(Identity.CompanyId, ppId, eId, Identity.LanguageId, isAlreadySignedExamination, ignoreStatusProcess, pos);

            //Propiedades complementarias del test.
            ViewBag.Title = string.Format(LngElrerioInt.Test, TestAbrDictionary.GetAbr((TestEnum)Enum.Parse(typeof(TestEnum), test.TestAbbreviation), true));
            ViewBag.ExamId = eId;
            ViewBag.HideCloseBtn = true;
            ViewBag.QuestionsAnswered = new CaptureModel().QuestionsAnsweredByExamCount(eId);

            test.Set.LimitTime = 0;
            test.personProcessId = ppId;
            if (test.TestAbbreviation == TestEnum.IMGNS.ToString())
            {
                return PartialView("_CaptureImage", test);
            }
            else if (new string[] { TestEnum.BTS.ToString(), TestEnum.EPI.ToString(), TestEnum.MSP.ToString() }.Contains(test.TestAbbreviation))
            {
                return PartialView("_Set", test);
            }
            else
            {
                return PartialView("_Capture", test);
            }
        }
        #endregion

        #region CleanTest
        public PartialViewResult CleanTest(int eId, int ppId, int? pos)
        {
            // Cleaning runs before GetTest and before QuestionsAnsweredByExamCount, so the
            // template and the answered count are both read after the wipe.
            new PsychometricCaptureModel().CleanTest(eId, ppId);

            bool isAlreadySignedExamination = false;
            bool ignoreStatusProcess = false;
            var test = new CaptureModel().GetTest(Identity.CompanyId, ppId, eId, Identity.LanguageId, isAlreadySignedExamination, ignoreStatusProcess);

            ViewBag.Title = string.Format(LngElrerioInt.Test, TestAbrDictionary.GetAbr((TestEnum)Enum.Parse(typeof(TestEnum), test.TestAbbreviation), true));
            ViewBag.ExamId = eId;
            ViewBag.HideCloseBtn = true;

           

            test.Set.LimitTime = 0;
            test.personProcessId = ppId;

            ViewBag.QuestionsAnswered = new CaptureModel().QuestionsAnsweredByExamCount(eId);
            if (test.TestAbbreviation == TestEnum.IMGNS.ToString())
            {
                return PartialView("_CaptureImage", test);
            }
            else if (new string[] { TestEnum.BTS.ToString(), TestEnum.EPI.ToString(), TestEnum.MSP.ToString() }.Contains(test.TestAbbreviation))
            {
                return PartialView("_CaptureSet", test);
            }
            else
            {
                return PartialView("_Capture", test);
            }
        }
        #endregion

        #region Save
        [HttpPost]
        public JsonResult Save(string answers, string sets, int ppId)
        {
            // JavaScriptSerializer returns null for a JSON "null" body; the ?? turns that into an
            // empty array so Save always receives arrays.
            var arrayQs = new JavaScriptSerializer().Deserialize<TQA[]>(answers) ?? new TQA[0];
            var arraySets = new JavaScriptSerializer().Deserialize<TS[]>(sets) ?? new TS[0];

            // The true flag here is the one difference from AutoSave's call, which passes false.
            var ResponseArray = (new CaptureModel()).Save(Identity.CompanyId, ppId, arrayQs, arraySets, true, Identity.LanguageId);

            return Json(ResponseArray, JsonRequestBehavior.DenyGet);
        } 
        #endregion

        #region AutoSave
        [HttpPost]
        public JsonResult AutoSave(string answers, string sets, int ppId)
        {
            // Default reply when there is nothing to store, returned without calling CaptureModel.
            ResponseMessage ResponseArray = new ResponseMessage(false, LngElrerioInt.NoDataToProcess);
            var arrayQs = new JavaScriptSerializer().Deserialize<TQA[]>(answers) ?? new TQA[0];
            var arraySets = new JavaScriptSerializer().Deserialize<TS[]>(sets) ?? new TS[0];

            // For example, answers "[]" and sets "null" give two empty arrays, so the save is
            // skipped and the NoDataToProcess message is returned.
            if (arrayQs.Length > 0 || arraySets.Length > 0)
            {
                ResponseArray = (new CaptureModel()).Save(Identity.CompanyId, ppId, arrayQs, arraySets, false, Identity.LanguageId);
            }

            return Json(ResponseArray, JsonRequestBehavior.DenyGet);
        }
        #endregion 

        /// <summary>
        /// Any exception from UnlockExam is caught, and the caller gets IsSuccess false with the
        /// UnlockError message instead of an error response.
        /// </summary>
        public JsonResult UnlockExam(int eId)
        {
            try
            {
                new PsychometricCaptureModel().UnlockExam(eId);
                var response = new ProcessResult { IsSuccess = true, Msg = LngElrerioHelper.UnlockSuccess };
                return Json(response, JsonRequestBehavior.AllowGet);
            }
            catch
            {
                var response = new ProcessResult { IsSuccess = false, Msg = LngElrerioHelper.UnlockError };
                return Json(response, JsonRequestBehavior.AllowGet);
            }
        }
    }
}
