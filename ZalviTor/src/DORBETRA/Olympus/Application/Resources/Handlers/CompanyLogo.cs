/*
 * Writes the resized company logo kept in session state to the response as a GIF, so the bytes
 * must already be stored under this session's key before the handler runs.
 */
using DORBETRA.Olympus.Application.Resources;
using System.Web;
using System.Web.SessionState;

namespace DORBETRA.Olympus.Application.Resources.Handlers
{
    public class CompanyLogo : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "image/gif";
            context.Response.BinaryWrite((byte[])context.Session["COMPANY_LOGO_RESIZE" + context.Session.SessionID]);
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
