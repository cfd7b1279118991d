/*
 * Serves the folder screens for the signed-in user. Each action takes the company and user ids
 * from Identity, hands the work to FolderModel and returns a full view, a partial view or JSON.
 * Update and FolderPersonSet both return the "_Folders" partial, so a client can swap in a fresh
 * list after a change. FolderPermission and FolderPermissionUpd share the "_FolderPermission"
 * partial. The list actions ask for the evaluator list only when the folder id is positive; here
 * that id is zero, so the company and user list is used.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Models;
using DORBETRA.Elrerio.Helper.ViewModels;
using System.Collections.Generic;
using System.Web.Mvc;

namespace DORBETRA.Elrerio.Helper.Controllers
{
    public class FolderController : BaseController
    {
        #region Action's
        [HttpGet]
        public ActionResult Index()
        {
            var companyId = Identity.CompanyId;
            var folderId = 0;
            var userId = Identity.UserId;

            // With folderId at 0 the condition is false, so FolderListGet(companyId, userId) fills
            // ViewBag.Folders for the view.
            ViewBag.Folders = (folderId > 0)
                                ? FolderModel.FolderListGetEvaluator(folderId)
                                : FolderModel.FolderListGet(companyId, userId);
            return View();
        }
        #endregion

        #region Json's
        [HttpPost]
        public JsonResult Delete(int folderId)
        {
            var result = FolderModel.FolderDelete(folderId, Identity.UserId);
            // AllowGet only lifts the JSON GET restriction; the HttpPost attribute still limits
            // this action to POST.
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult Create(VM_Folder m)
        {
            var _VM_Folder = FolderModel.FolderRegister(m, Identity.CompanyId, Identity.UserId);
            return Json(_VM_Folder, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public PartialViewResult Update(bool isOrderAscending = true)
        {
            var companyId = Identity.CompanyId;
            const int folderId = 0;
            var userId = Identity.UserId;
            // The sort flag reaches only the FolderListGet branch. It is also stored in
            // ViewBag.IsOrderAscending for the partial.
            List<VM_Folder> _list = (folderId > 0)
                                ? FolderModel.FolderListGetEvaluator(folderId)
                                : FolderModel.FolderListGet(companyId, userId, isOrderAscending);
            ViewBag.IsOrderAscending = isOrderAscending;
            return PartialView("_Folders", _list);
        }

        [HttpPost]
        public PartialViewResult FolderPermission(int folderId)
        {
            VM_FolderPermission m = FolderModel.FolderPermisionGet(folderId);
            return PartialView("_FolderPermission", m);
        }

        [HttpPost]
        public PartialViewResult FolderPermissionUpd(VM_FolderPermission model)
        {
            // Only a valid model is saved and replaced by what FolderPermisionSave returns, with
            // SavedSuccess set. An invalid one is sent back as posted, along with its ModelState.
            if (ModelState.IsValid)
            {
                model = FolderModel.FolderPermisionSave(model);
                ViewBag.SavedSuccess = true;
            }
            return PartialView("_FolderPermission", model);
        }

        [HttpPost]
        public JsonResult FolderPermissionUsers(int folderId)
        {
            var _permitedPersons = FolderModel.FolderPermisionUsers(folderId, Identity.CompanyId);
            // DenyGet makes the JSON response available only to POST requests.
            return Json(_permitedPersons, JsonRequestBehavior.DenyGet);
        }

        #endregion

        [HttpPost]
        public PartialViewResult FolderPersonSet(int folderId, string personIds)
        {
            const int evaluatorFolderId = 0;
            var userId = Identity.UserId;
            // The assignment is written first, so the list read afterwards is built after the
            // change.
            FolderModel.FolderPersonSet(Identity.CompanyId, folderId, personIds, userId);

            List<VM_Folder> _list = (evaluatorFolderId > 0)
                        ? FolderModel.FolderListGetEvaluator(evaluatorFolderId)
                        : FolderModel.FolderListGet(Identity.CompanyId, userId);
            return PartialView("_Folders", _list);
        }

        [HttpPost]
        public JsonResult GetFoldersForBreadcrumb()
        {
            string response = FolderModel.GetFoldersForBreadcrumb(Identity.CompanyId, Identity.UserId);
            return Json(response, JsonRequestBehavior.DenyGet);
        }
        [HttpPost]
        public JsonResult GetVacancies(bool? bilingual = false)
        {
            // The schema name is the company id as text: company 42 gives "42". bilingual is false
            // when the request leaves it out.
            var schemaName = Identity.CompanyId.ToString();
            var response = FolderModel.GetVacancies(Identity.CompanyId, null, null, Identity.UserId, false, true, bilingual, schemaName);
            return Json(response, JsonRequestBehavior.DenyGet);
        }
    }
}
