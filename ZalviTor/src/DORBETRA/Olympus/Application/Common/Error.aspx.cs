/*
 * Shows the user the chain of messages from the last recorded exception and logs the same chain.
 * When no exception is recorded, it ends the user's session and sends them to the login page.
 * Page_Load calls ConfigureControls only on the first request, and hides the master page's
 * close-session link on every load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using DORBETRA.Elrerio.Model;
using ZalviTor;
using System.Collections.Generic;

namespace DORBETRA.Olympus.Application.Common
{
    public class Error : BasePage
    {
        protected Label lblError;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                ConfigureControls();

            LinkButton closeSessionLink = (LinkButton)Master.FindControl("lknCloseSession");
            closeSessionLink.Visible = false;
        }

        protected void ConfigureControls()
        {
            Exception ex = LastException;
            if (ex == null)
            {
                if (Session["UserID"] != null)
                {
                    int userId = int.Parse(Session["UserID"].ToString());
                    // The application-wide ActiveSessions value is replaced with whatever
                    // RemoveActiveSession returns for this user, before the session itself is
                    // cleared.
                    Application["ActiveSessions"] = SecurityManager.Security.SecurityController.RemoveActiveSession(Application, userId);
                }
                
                Session.Clear();
                if (!HttpContext.Current.Request.Path.EndsWith("Login.aspx", StringComparison.InvariantCultureIgnoreCase))
                    Response.Redirect("Login.aspx");
            }
            else
            {
                string textoError = " - " + ex.Message;
                string textoHtml = " - " + HttpUtility.HtmlEncode(ex.Message);
                ex = ex.InnerException;
                // For example, an outer message A with an inner message B<x> logs " - A<br> -
                // B<x>" and shows " - A<br> - B&lt;x&gt;" on the label.
                while (ex != null)
                {
                    textoError += "<br> - " + ex.Message;
                    textoHtml += "<br> - " + HttpUtility.HtmlEncode(ex.Message);
                    ex = ex.InnerException;
                }
                // The log keeps the messages as they are; only the label gets them HTML-encoded.
                this.GuardarError(textoError);
                lblError.Text = "Ha ocurrido un error al procesar la solicitud.Consulte con su Administrador" + textoHtml;
            }
        }

        private void GuardarError(string mensajeError)
        {
            ModelBase.LogSQLExceptions(mensajeError, 4);
        }
    }
}
