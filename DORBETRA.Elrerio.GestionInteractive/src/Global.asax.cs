/*
 * Sets up global filters and routes once at startup; after authentication on each request, a
 * valid, unexpired forms ticket carrying JSON user data replaces the request's user with a
 * principal built from it.
 */
using System;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using DORBETRA.Elrerio.GestionInteractive.Classes;
using Newtonsoft.Json;

namespace DORBETRA.Elrerio.GestionInteractive
{
    /// <summary>
    /// Starts the site (filters, routes) and, on each request, turns the forms ticket that the
    /// sign-in wrote (the identity as JSON) back into the request's user.
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            // With all defaults, a request to the site root goes to Home's Welcome action.
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Welcome", id = UrlParameter.Optional });
        }

        protected void Application_PostAuthenticateRequest(object sender, EventArgs e)
        {
            HttpCookie cookie = Request.Cookies[FormsAuthentication.FormsCookieName];
            if (cookie == null || string.IsNullOrEmpty(cookie.Value))
                return;
            FormsAuthenticationTicket ticket = FormsAuthentication.Decrypt(cookie.Value);
            // Each early return leaves Context.User as authentication already set it.
            if (ticket == null || ticket.Expired || string.IsNullOrEmpty(ticket.UserData))
                return;
            PyxoomInteractiveIdentity identity = JsonConvert.DeserializeObject<PyxoomInteractiveIdentity>(ticket.UserData);
            // The identity's Rol becomes the principal's only role, so role checks see exactly
            // that one.
            Context.User = new GenericPrincipal(identity, new[] { identity.Rol });
        }
    }
}
