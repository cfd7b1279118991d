/*
 * Web API controller handler that adds IRequiresSessionState, a marker interface. Because of it,
 * ASP.NET loads the session before the request runs, so controllers reached through this handler
 * can use HttpContext session data.
 */
using System.ServiceModel;
using System.Web;
using System.Web.Http.Controllers;
using System.Web.Routing;
using System.Web.SessionState;
using System.Web.UI;
using DORBETRA.Olympus.Application;
using CrystalDecisions.Shared;
using ModelIntermediateClasses;
using CrystalDecisions.CrystalReports.Engine;
using DORBETRA.Olympus.Application.Resources.UIControls;
using SecurityManager.Security;
using System.Web.Http;
using System.Web.Http.Routing;
using DORBETRA.Olympus.Model;
using System.Timers;
using Newtonsoft.Json;
using System.Net.Sockets;
using DORBETRA.Elrerio.Model;
using Ionic.Zip;
using System.Xml.Serialization;
using ZalviTor.WebApi.Controllers;
 
namespace ZalviTor
{
    public class WebAPIHttpControllerHandler : System.Web.Http.WebHost.HttpControllerHandler, IRequiresSessionState
    {
        
        /// <summary>
        /// Passes the route data unchanged to the base handler, which selects and runs the
        /// controller.
        /// </summary>
        public WebAPIHttpControllerHandler(RouteData routeData) : base(routeData) { } 
    }
}
