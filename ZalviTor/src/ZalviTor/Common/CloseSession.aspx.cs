/*
 * Ends the current user's login on page load, closing their session through the security layer,
 * forms authentication and ASP.NET session state, then redirecting to the login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using SecurityManager.Security;
using System.Collections.Generic;

namespace ZalviTor.Common
{
    public class CloseSession : System.Web.UI.Page
    {
        protected HtmlForm form1;

        private int _userID;
        private int UserID
        {
            get { return _userID; }
            set { this._userID = value; }
        }

        

        protected void Page_Load(object sender, EventArgs e)
        {
            UserID = CompanyConfiguration.CurrentIdentity.UserID;
            SessionClose();
            // Comes last because Response.Redirect(string) ends the response, so any code after it
            // would not run.
            Response.Redirect("~/Common/Login.aspx");
        }

        private void SessionClose()
        {
            SecurityController.RemoveActiveSession(Application, UserID);

            var secController = new SecurityController();
            secController.SessionEnd(UserID);
            // SignOut drops the forms authentication ticket; Abandon discards session state once
            // the request ends.
            FormsAuthentication.SignOut();
            Session.Abandon();

        }
    }
}
