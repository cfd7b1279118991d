using System;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Presenters.Common;
using DORBETRA.Olympus.Views.Common;
using System.Configuration;
using SecurityManager.Security;
using System.Web.UI;
using System.Web;
using System.Collections.Generic;
using System.Web.Security;
using ZalviTor.Resources.UIControls;
using ZalviTor.WebApi.Controllers;

namespace DORBETRA.Olympus.Application.Common
{
    /// <summary>
    /// Olympus class
    /// </summary>
    public partial class Olympus : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Instancia del objeto Seguridad
        /// </summary>
        private ISecurityPage Obj;


        protected void Page_Load(object sender, EventArgs e)
        {

            SecurityController objSecurity = new SecurityController();

            if (ConfigurationManager.AppSettings["ProductLite"].ToString() == "F8zd5JHs3BfsmGu4qTjZoQ===")
            {

                imgLogo.ImageUrl = "~/Resources/Images/logo-companyLite.png";

                // The header link is not kept in view state, so it is added again on every
                // request, including postbacks.
                this.Page.Header.Controls.Add(new LiteralControl("<link rel=\"stylesheet\" type=\"text/css\" href=\"" + this.ResolveUrl("~/Resources/CSS/CustomStyleLite.css") + "\" />"));
            }
            else
            {
                imgLogo.ImageUrl = "~/Resources/Images/logo-company.png";

                this.Page.Header.Controls.Add(new LiteralControl("<link rel=\"stylesheet\" type=\"text/css\" href=\"" + this.ResolveUrl("~/Resources/CSS/CustomStyle.css") + "\" />"));
            }

            hdfRedirectURL.Value = this.ResolveUrl("~/Common/Login.aspx");

            hlkHomeLink.NavigateUrl = "../ProcessTracking/General/Dashboard_S.aspx";
            
            // The content page hosting this master must implement ISecurityPage, or this cast
            // throws. Everything below that reads credentials depends on Obj.
            Obj = (ISecurityPage)cphMainContent.BindingContainer.Page;

            // The name parts are joined with single spaces. An empty part leaves a double or
            // trailing space.
            if (Obj.CurrentCredentials != null)
                lblCandidateName.Text = Obj.CurrentCredentials.UserName + ' ' + Obj.CurrentCredentials.Lastname + ' ' + Obj.CurrentCredentials.SecondLastName;

            if (!objSecurity.CloudEnviroment)
            {
                // The license check only runs outside the cloud environment.
                LicenseInfoPresenter objPresenter = new LicenseInfoPresenter((ILicenseInfoView)null, true);

                // When the hardware key check fails, the logout handler runs directly with null
                // arguments. It relies on Obj having been set above, and its redirect to the login
                // page stops the rest of Page_Load.
                if (!objPresenter.CheckHaspKey()) lknCloseSession_Click(null, null);
            }

            if (!IsPostBack)
            {
                string laPaginaActual = GetPaginaActual();                                // Independiente de las condiciones del IF anterior, se obtiene el nombre de la página actual
                // "H" stays as the option for any role other than "FA", and also when the lookup
                // throws.
                string lcRetorno = "H";

                try
                {
                    // Se verifica si el usuario que entró es Nóminas, para que determine si por el combo empresa mostrará etiqueta para el Home(en las páginas que apliquen esta funcionalidad).
                    // o mantenga lo que invoca el método de nómina por defecto.
                    if (Obj.CurrentCredentials.Codigo_Rol == "FA")
                        lcRetorno = objSecurity.GetCorporativoControlOpcion(laPaginaActual, Obj.CurrentCredentials.UserID);
                }
                catch { }

                // The option is set only on the first load, and is left as it was on postbacks.
                empCor.Opcion = lcRetorno;
            }


            if (!IsPostBack)
                AddToolCorporative();

        }

        private void AddToolCorporative()
        {
            ICompanyConfiguration configuration = ((BasePage)this.Page).CurrentCompanyConfiguration;

            // The tools only appear with a central corporate schema, and never for role "PA".
            if (configuration.SchemaCentralCorp && Obj.CurrentCredentials.Codigo_Rol != "PA")
            {

                // A corporative company checks pending jobs with id 0. Any other company checks
                // its own CompanyID.
                if ((configuration.IsCorporative && ToolComporativeController.ExistsPendingJPs(0))
                    || (!configuration.IsCorporative && ToolComporativeController.ExistsPendingJPs(configuration.CompanyID)))
                {

                    // The control is loaded only on the first request, because the caller guards
                    // it with !IsPostBack.
                    ToolCorporative toolCorporative = (ToolCorporative)this.Page.LoadControl("~/Resources/UIControls/ToolCorporative.ascx");
                    phTools.Controls.Add(toolCorporative);
                }
            }
        }


        protected void lknCloseSession_Click(object sender, EventArgs e)
        {
            // Eliminamos el usuario de la lista de usuarios activos
            // Active sessions are keyed by user id. Removing a key that is not present does
            // nothing.
            SecurityController.RemoveActiveSession(this.Application, Obj.CurrentCredentials.UserID);
            // Se setea sesion cerrada definitivamente en la tabla.
            SecurityController objSecurity = new SecurityController();
            objSecurity.SessionEnd(Obj.CurrentCredentials.UserID);

            // Sign out and abandon come after SessionEnd, which still needs the user id from the
            // current credentials.
            FormsAuthentication.SignOut();
            
            this.Session.Abandon();

            // This redirect ends the response, so nothing after it runs.
            FormsAuthentication.RedirectToLoginPage();
        }

        protected void lnkGoPyxHelp_Click(object sender, EventArgs e)
        {
            // Traigo el Guid desde la base de datos
            SecurityController objSecurity = new SecurityController();
            Dictionary<string, string> guid = objSecurity.GetGuidToUser(Convert.ToInt32(Obj.CurrentCredentials.UserID));

            // Eliminamos el usuario de la lista de usuarios activos
            SecurityController.RemoveActiveSession(this.Application, Obj.CurrentCredentials.UserID);
            // Se setea sesion cerrada definitivamente en la tabla.
            objSecurity.SessionEnd(Obj.CurrentCredentials.UserID);

            FormsAuthentication.SignOut();

            this.Session.Abandon();

            string url = "";
            string userGuid = "";

            if (guid.Count > 0)
            {
                foreach (KeyValuePair<string, string> jp in guid)
                {
                    url = jp.Key;
                    userGuid = jp.Value;
                }
            }

            // Only the last pair enumerated from the dictionary supplies the URL and the Guid. The
            // Guid is URL-encoded so that it survives as a query value. Passing true ends the
            // response here.
            Response.Redirect(url + "?EsGuid=" + HttpUtility.UrlEncode(userGuid), true);
        }

        protected void BtnRsetSession_Click(object sender, EventArgs e)
        {
            // The hidden field is set back to the login page so that client script has a target
            // after the reset.
            hdfRedirectURL.Value = this.ResolveUrl("~/Common/Login.aspx");
        }

        protected void BtnCloseSession_Click(object sender, EventArgs e)
        {
            // Eliminamos el usuario de la lista de usuarios activos
            SecurityController.RemoveActiveSession(this.Application, Obj.CurrentCredentials.UserID);
            // Se setea sesion cerrada definitivamente en la tabla.
            SecurityController objSecurity = new SecurityController();
            objSecurity.SessionEnd(Obj.CurrentCredentials.UserID);

            FormsAuthentication.SignOut();

            this.Session.Abandon();
        }

        protected void BtnGoElrerio_Click(object sender, EventArgs e)
        {
            var context= HttpContext.Current;
            // The user id comes from Session["USERID"], not from Obj. This throws if the key is
            // missing or is not an integer.
            int loUserID = Convert.ToInt32(context.Session["USERID"].ToString());
           
            SecurityController objSecurity = new SecurityController();
            Dictionary<string, string> guid = objSecurity.GetGuidToUser(loUserID);

            SecurityController.RemoveActiveSession(context.Application, loUserID);

            objSecurity.SessionEnd(loUserID);
            FormsAuthentication.SignOut();
            context.Session.Abandon();

            string url = "";
            string userGuid = "";

            if (guid.Count > 0)
            {
                foreach (KeyValuePair<string, string> up in guid)
                {
                    url = up.Key;
                    userGuid = up.Value;
                }
            }

            // Passing false lets the request carry on after the redirect header is set, so the
            // page lifecycle keeps running.
            context.Response.Redirect(url + "?EsGuid=" + HttpUtility.UrlEncode(userGuid), false);

        }

        /// <summary>
        ///  Recupera el nombre de la página actual
        /// </summary>
        /// <returns></returns>
        private string GetPaginaActual()
        {
            // For example, "/App/General/Dashboard_S.aspx" gives "Dashboard_S.aspx". AbsolutePath
            // starts with '/', so LastIndexOf never returns -1 here.
            string lcLaUrl = HttpContext.Current.Request.Url.AbsolutePath;              // Saco la Página Actual
            int liDirectorio = lcLaUrl.LastIndexOf('/');                                // Posición del directorio de la página
            lcLaUrl = lcLaUrl.Substring(liDirectorio + 1);                              // Aquí le asigno a lcLaUrl el nombre de la página con su extensión

            return lcLaUrl;
        }

        /// <summary>
        /// Retorna si un item del menú tiene al menos un item submenú 
        /// activo, de tal forma que la condición verdadera indica
        /// que el submenú debe ser mostrado.
        /// </summary>
        /// <param name="node">Objeto node representando un item de menú.</param>
        /// <returns>True si el menú está activo, caso contrario false</returns>
        protected bool IsMenuActive(SiteMapNode node)
        {
            return UIUtils.IsMenuActive(node);
        }


    }
}
