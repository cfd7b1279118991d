/*
 * Signs the current user out and sends the browser elsewhere as soon as the page loads. Page_Load
 * takes the user ID from the current identity and passes it to SessionClose. SessionClose fetches
 * the user's URL-to-guid map before removing the active session, ends the session through
 * SecurityController, then clears the session, cache, application state and request items. It
 * returns either a URL from that map or the login page.
 */
using System;
using System.Web.UI;
using SecurityManager.Security;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;

namespace ZalviTor.Common
{
    /// <summary>
    /// GoPyxoomHelper
    /// Descr: Helper to SessionClose
    /// </summary>
    public partial class GoPyxoomHelper : Page
    {
        #region Attributes
        private int _userID;
        #endregion

        #region Properties
        /// <summary>
        /// The User ID Id
        /// </summary>
        private int UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        #endregion

        #region Events
        /// <summary>
        /// Init Method On Page Load
        /// </summary>
        /// <param name="sender">Option selected</param>
        /// <param name="e">EventArgs</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            UserID = CompanyConfiguration.CurrentIdentity.UserID;
            string url = SessionClose(UserID);
            // Passing true ends the request right after the redirect, so no further page
            // processing runs.
            Response.Redirect(url, true);
        }

        /// <summary>
        /// Close Sesion Method
        /// </summary>
        /// <param name="userId">User Id</param>
        private string SessionClose(int userId)
        {
            FormsAuthentication.SignOut();
            HttpContext context = HttpContext.Current;

            SecurityController objSecurity = new SecurityController();
            Dictionary<string, string> listGuidToUser = objSecurity.GetGuidToUser(userId);

            SecurityController.RemoveActiveSession(context.Application, userId);

            objSecurity.SessionEnd(userId);

            FormsAuthentication.SignOut();

            // Limpiamos la sesión
            context.Session.Abandon();

            //Lipmpiamos la cache asociada
            Context.Cache.Remove("ActiveSessions");

            //Limpiamos la sesión
            FormsAuthentication.SignOut();
            // RemoveAll empties application state shared by every user, not just this one.
            Context.Application.RemoveAll();

            context.Items.Clear();

            string strURL = "";
            string strGuid = "";
            if (listGuidToUser.Count > 0)
            {
                // Only the last pair in enumeration order survives, because each pass overwrites
                // the previous values.
                foreach (KeyValuePair<string, string> pair in listGuidToUser)
                {
                    strURL = pair.Key;
                    strGuid = pair.Value;
                }
            }

            // An empty map, or an empty key in the last pair, falls back to the forms login URL.
            if (string.IsNullOrEmpty(strURL))
            {
                return FormsAuthentication.LoginUrl;
            }

            // The guid is URL-encoded, so key "a.aspx" with value "x y" gives "a.aspx?EsGuid=x+y".
            return strURL += "?EsGuid=" + HttpUtility.UrlEncode(strGuid);
        }
        #endregion
    }
}
