/*
 * Writes image bytes held in session state back to the client as a JPEG, looked up under the
 * query-string type followed by the session ID.
 */
using System.Web;
using System.Web.SessionState;

namespace DORBETRA.Olympus.Application.Resources.Handlers
{
    public class Banners : IHttpHandler, IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            string type = string.Empty;
            if (context.Request.QueryString["type"] != null)
                type = context.Request.QueryString["type"].ToString();

            context.Response.ContentType = "image/jpg";
            context.Response.BinaryWrite((byte[])context.Session[type + context.Session.SessionID]);
            context.Response.End();
        }

        /// <summary>
        /// Returns false, so ASP.NET does not reuse an instance for later requests.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
