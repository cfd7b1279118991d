using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Models.Security;

namespace DORBETRA.Elrerio.GestionInteractive.Controllers
{
    public class DORBETRAAuthorizeAttribute : AuthorizeAttribute
    {
        public override void OnAuthorization(AuthorizationContext filterContext)
        {
            // Primero se valida la authenticación por formas (Account Controller)
            if (filterContext.HttpContext.Request.IsAuthenticated)
            {
                // The cast assumes every authenticated request carries a
                // PyxoomInteractiveIdentity; any other identity type throws
                // InvalidCastException.
                var identity = (PyxoomInteractiveIdentity)HttpContext.Current.User.Identity;
                if (Network.HasConnection)
                {
                    var controller = filterContext.RouteData.Values["controller"].ToString();
                    var action = filterContext.RouteData.Values["action"].ToString();
                    // The session is renewed only for Evaluation Save and AutoSave, and only when
                    // a connection is available. No other action extends it.
                    if (controller == "Evaluation")
                    {
                        if (new[] { "Save", "AutoSave" }.Contains(action))
                        {
                            SecurityModel.UpdateUserSession(identity.UserId);
                        }
                    }
                }
            }
            else
            {
                // Si se llega a este punto es por que el usuario se tiene que loguear
                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary(new {controller="Home", action="Login", returnUrl= Platform.SessionExpired }));
                // Returning here skips the base check, so the login redirect is the only result
                // for anonymous requests.
                return;
            }
            // The base check still applies any Users or Roles set on the attribute.
            base.OnAuthorization(filterContext);
        }
    }
}
