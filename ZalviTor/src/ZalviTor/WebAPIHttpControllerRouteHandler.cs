/*
 * Web API route handler that gives each routed request a WebAPIHttpControllerHandler built from
 * that request's route data.
 */
using System.Web;
using System.Web.Http.WebHost;

namespace ZalviTor
{
    public class WebAPIHttpControllerRouteHandler : HttpControllerRouteHandler
    {
        protected override System.Web.IHttpHandler GetHttpHandler(System.Web.Routing.RequestContext requestContext)
        {
            return new WebAPIHttpControllerHandler(requestContext.RouteData);
        }
    }
}
