/*
 * HTTP handler that writes the bytes stored in session under "PHOTO_EVENT" plus the session ID as
 * an image/jpg response, then ends it. It needs session access, and since IsReusable is false an
 * instance is not reused across requests.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace DORBETRA.Olympus.Application.Resources.Handlers
{
    public class PhotosEvents : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "image/jpg";
            context.Response.BinaryWrite((byte[])context.Session["PHOTO_EVENT" + context.Session.SessionID]);
            context.Response.End();
        }

        public bool IsReusable
        {
            get { return false; }
        }
    }
}
