/*
 * Builds error pages by filling ViewBag with a title, a message and a shared localized warning,
 * then returning the view named after the action. Locked shows caller-supplied text, while
 * ResourceNotFound uses fixed localized 404 texts.
 */
using DORBETRA.Elrerio.Language;
using System.Web.Mvc;

namespace DORBETRA.Elrerio.Helper.Controllers
{
    public class ErrorController : Controller
    {
        public ActionResult Locked(string title, string message)
        {
            ViewBag.MsgDanger = LngGeneral.ErrorPageMsg;
            ViewBag.Title = title;
            ViewBag.Message = message;
            return View();
        }
        public ActionResult ResourceNotFound()
        {
            ViewBag.Title = LngGeneral.ErrorPage404Title;
            ViewBag.MsgDanger = LngGeneral.ErrorPageMsg;
            ViewBag.Message = LngGeneral.ErrorPage404Msg;
            return View();
        }
    }
}
