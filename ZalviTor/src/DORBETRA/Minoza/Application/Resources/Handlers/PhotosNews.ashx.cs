/*
 * Serves a photo held in session as an image response: it writes the byte array stored under
 * "PHOTO_NEWS" plus the session ID with content type image/jpg, then ends the response;
 * IRequiresSessionState gives it session access.
 */
using System.Web;
using System.Web.SessionState;

namespace DORBETRA.Minoza.Application.Resources.Handlers
{
    /// <summary>
    /// Summary description for PhotosNews
    /// </summary>
    public class PhotosNews : IHttpHandler, IRequiresSessionState
    {
        #region IHttpHandler Members

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "image/jpg";
            context.Response.BinaryWrite((byte[])context.Session["PHOTO_NEWS" + context.Session.SessionID]); 
            context.Response.End();
        }
 
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        #endregion
    }
}
