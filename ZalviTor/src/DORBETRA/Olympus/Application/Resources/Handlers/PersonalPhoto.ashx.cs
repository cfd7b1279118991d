/*
 * Serves a byte array stored in session under "CANDIDATE_PHOTO_" plus the session ID as an
 * image/jpg response, so the handler needs session access to read it.
 */
using System.Web;
using System.Web.SessionState;
namespace DORBETRA.Olympus.Application.Resources.Handlers
{
    public class PersonalPhoto : IHttpHandler, IRequiresSessionState
    {
        

        #region IHttpHandler Members

        public void ProcessRequest(HttpContext context)
        {

            context.Response.ContentType = "image/jpg";
            

            context.Response.BinaryWrite((byte[])context.Session["CANDIDATE_PHOTO_" + context.Session.SessionID]);

        }

        public bool IsReusable
        {
            get { return false; }
        }

        #endregion

    }
}
