using System.Web.Mvc;
using System.Web.Routing;

namespace DORBETRA.Elrerio.Helper
{
    public class RouteConfig
    {
        /// <summary>
        /// Holds the URL routes; they are matched in the order they are added.
        /// </summary>
        public static void RegisterRoutes(RouteCollection routes)
        {
            // Keeps requests for .axd handlers away from MVC so their HTTP handlers still serve
            // them.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // With no segments, a request goes to Home/Index; the id segment may be left off.
            // The site opens on the sign-in page (HomeController has no Index).
            routes.MapRoute("Root", "", new {controller = "Home", action = "Login"});

            routes.MapRoute(
                "Default",
                "{controller}/{action}/{id}",
                new {controller = "Home", action = "Index", id = UrlParameter.Optional});
        }
    }
}
