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

            LinkButton lkn = (LinkButton)Master.FindControl("lknCloseSession");
            lkn.Visible = false;
        }

        protected void ConfigureControls()
        {
            Exception ex = LastException;
            if (ex == null)
            {
                if (Session["UserID"] != null)
                {
                    int userId = int.Parse(Session["UserID"].ToString());
                    var activeSessions = (Dictionary<int, string>)Application["ActiveSessions"];
                    activeSessions.Remove(userId);
                    Application["ActiveSessions"] = activeSessions;
                }
                
                Session.Clear();
                if (!HttpContext.Current.Request.Path.EndsWith("Login.aspx", StringComparison.InvariantCultureIgnoreCase))
                    Response.Redirect("Login.aspx");
            }
            else
            {
                string textoError = " - " + ex.Message;
                ex = ex.InnerException;
                while (ex != null)
                {
                    textoError += "<br> - " + ex.Message;
                    ex = ex.InnerException;
                }
                this.GuardarError(textoError);
                lblError.Text = "Ha ocurrido un error al procesar la solicitud.Consulte con su Administrador" + textoError;
            }
        }

        private void GuardarError(string mensajeError)
        {
            ModelBase.LogSQLExceptions(mensajeError, 4);
        }
    }
}
