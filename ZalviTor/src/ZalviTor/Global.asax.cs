/*
 * Application-wide handlers. At start they register the api/{controller}/{action}/{id} Web API
 * route and create the shared ActiveSessions dictionary; outside the cloud environment they also
 * cache a key code in application state. Each new session is seeded with default values. When a
 * session ends, the same values are reset, the user's entry is removed from ActiveSessions and the
 * session is cleared. Every request has its Server response header removed.
 */
using System;
using System.Web;
using System.Web.Routing;
using System.Web.Security;
using System.Web.SessionState;
using System.Collections.Generic;
using System.Web.Http;
using DORBETRA.Olympus.Presenters;
using SecurityManager.Security;

namespace ZalviTor
{
    public class Global : System.Web.HttpApplication
    {
        private SecurityManager.Security.SecurityController SecObj = new SecurityManager.Security.SecurityController();

        protected void Application_Start(object sender, EventArgs e)
        {
            // The route handler that MapHttpRoute assigned is replaced with
            // WebAPIHttpControllerRouteHandler. The id segment may be left out of the URL.
            RouteTable.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional }
            ).RouteHandler = new WebAPIHttpControllerRouteHandler();
            // Keyed by the int user ID. Session_End passes Application and the key to
            // SecurityController.RemoveActiveSession and stores whatever it returns back under
            // this name.
            HttpContext.Current.Application["ActiveSessions"] = new Dictionary<int, string>();

            // In the cloud environment this code never sets Application["KeyC"].
            if (SecObj.CloudEnviroment == false)
            {
                var oPresenter = new BasePresenter();
                HttpContext.Current.Application["KeyC"] = oPresenter.GetKeyCode();

            }
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            // Only a site map already cached for this user, under "WebSiteMap_" plus the user ID,
            // is cleared. UserID is cast to string here but parsed as integer text in Session_End.
            if (HttpContext.Current.Session["UserID"] != null)
            {
                string userID = (string)HttpContext.Current.Session["UserID"];
                if (HttpContext.Current.Session["WebSiteMap_" + userID] != null)
                    HttpContext.Current.Session["WebSiteMap_" + userID] = null;
            }

            // Seed values: flags start as true or false, counters and IDs as 0, "actual" as 1,
            // status codes as plain strings, and the remaining entries as null or empty.
            Session["sv_New"] = false;
            Session["pic_url"] = "";
            Session["byt"] = 0;
            Session["sv_New_Perfil"] = true;
            Session["sv_New_Puesto"] = true;
            Session["sv_New_User"] = false; ;
            Session["sv_IdPerfil"] = 0;
            Session["sv_DetPsi"] = null;
            Session["sv_DetCuestioanrio"] = null;
            Session["sv_DetComp"] = null;
            Session["sv_estatus_VIGENTE"] = "VIGENTE";
            Session["sv_estatus_PEND"] = "PEND";
            Session["sv_estatus_VENCIDO"] = "VENCIDO";
            Session["sv_iNumeroPreguntas"] = 0;
            Session["sv_Filtros"] = "";
            /*Para proceso de Inducción*/
            Session["Codigo_Puesto_Automatico"] = null;
            Session["Prefijo_Codigo_Puesto"] = null;
            Session["Consec_Codigo_Puesto"] = null;
            /*Guid del filtror dinámico.*/
            Session["lGUID"] = null;
            /*Para entrevista pensada.*/
            Session["entrevistador_num"] = 0;
            Session["actual"] = 1;
            Session["ent_id_perfil"] = 0;

        }

        protected void Application_BeginRequest(Object sender, EventArgs e)
        {
            // Strips the Server header so responses do not name the web server software.
            Response.Headers.Remove("Server");
        }

        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
        {

        }

        protected void Application_Error(Object sender, EventArgs e)
        {
        }


        protected void Session_End(object sender, EventArgs e)
        {
            // These are the same defaults as in Session_Start, except that sv_Filtros becomes null
            // instead of an empty string. Session.Clear below then removes every entry.
            Session["sv_New"] = false;
            Session["pic_url"] = "";
            Session["byt"] = 0;
            Session["sv_New_Perfil"] = true;
            Session["sv_New_Puesto"] = true;
            Session["sv_New_User"] = false;
            Session["sv_IdPerfil"] = 0;
            Session["sv_DetPsi"] = null;
            Session["sv_DetCuestioanrio"] = null;
            Session["sv_DetComp"] = null;
            Session["sv_estatus_VIGENTE"] = "VIGENTE";
            Session["sv_estatus_PEND"] = "PEND";
            Session["sv_estatus_VENCIDO"] = "VENCIDO";
            Session["sv_iNumeroPreguntas"] = 0;
            Session["sv_Filtros"] = null;
            /*Para proceso de Inducción*/
            Session["Codigo_Puesto_Automatico"] = null;
            Session["Prefijo_Codigo_Puesto"] = null;
            Session["Consec_Codigo_Puesto"] = null;
            /*Guid del filtror dinámico.*/
            Session["lGUID"] = null;
            /*Para entrevista pensada.*/
            Session["entrevistador_num"] = 0;
            Session["actual"] = 1;
            Session["ent_id_perfil"] = 0;

            if (Session["UserID"] != null)
            {
                // UserID is turned into the key with ToString and int.Parse, so a stored "42" or
                // 42 both give 42. Non-numeric text throws a FormatException.
                int sessionKey = int.Parse(Session["UserID"].ToString());

                Application["ActiveSessions"] = SecurityController.RemoveActiveSession(Application, sessionKey);
            }
            Session.Clear(); 
        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
