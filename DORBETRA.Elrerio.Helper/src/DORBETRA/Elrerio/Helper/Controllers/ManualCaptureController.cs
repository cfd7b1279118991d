/*
 * Returns the default Index view with no model or ViewBag data.
 */
using System.Web.Mvc;

namespace DORBETRA.Elrerio.Helper.Controllers
{
    public class ManualCaptureController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
