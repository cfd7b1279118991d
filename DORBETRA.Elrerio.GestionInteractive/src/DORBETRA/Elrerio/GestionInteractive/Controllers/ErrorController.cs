/*
 * Renders two error views, each putting a title, a shared danger message and a body text in the
 * ViewBag; Locked takes the title and body from its caller, while ResourceNotFound uses fixed
 * localized not-found texts.
 */
using System.Web.Mvc;
using DORBETRA.Elrerio.Language;

namespace DORBETRA.Elrerio.GestionInteractive.Controllers
{
    public class ErrorController : Controller
    {
        /// <summary>
        /// When the request does not supply them, both strings bind as null.
        /// </summary>
        public ActionResult Locked(string title, string message)
        {
            ViewBag.MsgDanger = LngElrerioInt.ErrorPageMsg;
            ViewBag.Title = title;
            ViewBag.Message = message;

            return View();
        }

        public ActionResult ResourceNotFound()
        {
            ViewBag.Title = LngElrerioInt.ErrorPage404Title;
            ViewBag.MsgDanger = LngElrerioInt.ErrorPageMsg;
            ViewBag.Message = LngElrerioInt.ErrorPage404Msg;

            return View();
        }
    }
}
