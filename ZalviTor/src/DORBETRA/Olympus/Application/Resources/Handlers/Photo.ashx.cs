/*
 * Serves the candidate photo bytes stored in session under CANDIDATE_PHOTO as a JPEG response. The
 * session marker interface is what makes context.Session available in this handler.
 */
using System.Web;
using DORBETRA.Olympus.Views.CustomControls.Delegates;
using DORBETRA.Olympus.Presenters.CustomControls;
using DORBETRA.Olympus.Application.Resources.UIControls;

namespace DORBETRA.Olympus.Application.Resources.Handlers
{
    public class Photo : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "image/jpg";
            byte[] b = (byte[])context.Session["CANDIDATE_PHOTO"];
            // If the session holds no bytes or an empty array, the response still carries the
            // image content type but has no body.
            if ( b != null && b.Length > 0 )
              context.Response.BinaryWrite((byte[])context.Session["CANDIDATE_PHOTO"]);
        }

        /// <summary>
        /// Returning false makes ASP.NET use a new handler instance for each request instead of
        /// reusing this one.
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
