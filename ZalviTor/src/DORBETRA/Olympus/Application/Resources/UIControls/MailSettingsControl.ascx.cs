/*
 * Lets a user edit and test a company's outgoing mail settings: SMTP host, port, SSL, sender and
 * login, plus two URLs that appear only when the hidden links flag is "True". Text box values
 * reach the presenter HTML-encoded through the view properties and are HTML-decoded when the
 * presenter writes them back. Page_Load builds a new presenter on every request but loads data
 * only on the first one, and ReloadControl forces that load again later. Saving is left to whoever
 * handles SaveMailConfig, while the connection check and the test mail run from the control
 * itself. The save button is shown only when the current company may edit the selected company.
 */
using Presenter.EnterpriseDesign.Catalogs;
using SecurityManager.Security;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DORBETRA.Olympus.Application;
using DORBETRA.Olympus.Views.CustomControls.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using ZalviTor;

namespace DORBETRA.Olympus.Application.Resources.UIControls
{        
    public partial class MailSettingsControl : UserControl, IMailSettingsView
    {
        #region Control permissions

        #endregion

        #region Private properties

        /// <summary>
        /// Rebuilt on every request in Page_Load, so it does not carry state between postbacks.
        /// </summary>
        private MailSettingsControlPresenter objPresenter;
        /// <summary>
        /// Set through CurrentCompany; EsUsuarioEmpresaSeleccionada reads it whenever the company
        /// IDs differ, so it must be set before PermisosCorporativo runs.
        /// </summary>
        private ICompanyConfiguration objCurrentCompany;
        #endregion

        #region Private members

        #endregion

        #region Events

        #region Page events

        protected void Page_Load(object sender, EventArgs e)
        {
            // The presenter is created even on postbacks so that the handlers it attaches, such as
            // SaveMailConfig, exist when button events fire later in the request.
            objPresenter = new MailSettingsControlPresenter(this, IsPostBack);
            if (!Page.IsPostBack)
            {
                objPresenter.Initialize();
                // Copies the loaded password into the rendered value attribute of the input so
                // that it shows after load; the getter hands over the HTML-encoded text.
                TxtPassword.Attributes.Add("value", Password);
                InitPanelEmail();
                PermisosCorporativo();
            }
        }
        #endregion

        public void ReloadControl()
        {
            // Passing false makes the presenter treat this call as a first load whatever the real
            // postback state is.
            objPresenter = new MailSettingsControlPresenter(this, false);
            objPresenter.LoadMailConfiguration();
            TxtPassword.Attributes.Add("value", Password);
            InitPanelEmail();
            PermisosCorporativo();
        }

        /// <summary>
        /// Shows or hides the save button from the company check, then refreshes UpdSave so the
        /// change also reaches the browser on partial postbacks.
        /// </summary>
        private void PermisosCorporativo()
        {
            if (EsUsuarioEmpresaSeleccionada)
                Botones(true, "Guardar");
            else
                Botones(false, "Opción Deshabilitada");
            UpdSave.Update();
        }

        /// <summary>
        /// A false value both disables and hides the button, so its tooltip is set but not seen in
        /// that case.
        /// </summary>
        private void Botones(bool valor, string texto)
        {
            btnSave.Enabled = valor;            
            btnSave.Visible = valor;
            btnSave.ToolTip = texto;

        }

        #region Buttons events
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Does nothing when no handler is attached, so no confirmation is shown and the test
            // button stays as it was.
            if (SaveMailConfig != null)
            {
                SaveMailConfig();
                // Enables the test mail button now that a configuration has been stored.
                EmailConfigurationExists = true;
                ((BasePage)this.Page).ExecuteScriptInUpdatePanel("alert('Datos Guardados con éxito');");

                // Only the exact string "True" shows the URL section; any other value, empty
                // included, hides it.
                if (Hdfbitlinks.Value == "True")
                {
                    divConfigCorreo.Visible = true;
                }
                else
                {
                    divConfigCorreo.Visible = false;
                }
            }   
        }
     

        protected void btnSendTest_Click(object sender, EventArgs e)
        {
            // Sends to the address typed in TxtUserTest, using the current company ID and the
            // session key code.
            MailUtils objMail = new MailUtils("", TxtUserTest.Text, "", "Pyxoom correo de prueba", null, null, CompanyID, KeyCode);
            string strResult = objMail.SendMail();
            // An empty result means the send succeeded; any other text is an error message,
            // encoded before it goes into the alert so that quotes in it cannot break the script.
            if (strResult == string.Empty)
                ((BasePage)this.Page).ExecuteScriptInUpdatePanel("alert('Datos enviados con éxito.');");
            else
                ((BasePage)this.Page).ExecuteScriptInUpdatePanel("alert('" + HttpUtility.JavaScriptStringEncode(strResult) + "');");            
        }

        protected void BtnCheckConfiguration_Click(object sender, EventArgs e)
        {
            // Host and port are passed as the HTML-encoded strings returned by the properties.
            if (!SmtpHelper.TestConnection(HostName, Port))
            {
                ((BasePage)this.Page).ExecuteScriptInUpdatePanel("alert('La prueba de conexión al SMTP falló');");
            }
            else
            {
                ((BasePage)this.Page).ExecuteScriptInUpdatePanel("alert('Conexión éxitosa');");
            }
        }
        #endregion
        /// <summary>
        /// Works out from the links hidden field whether the URL section is shown and whether its
        /// two required validators are active; for example "True" gives display 'block' and
        /// ValidatorEnable(..., true), while "False" gives 'none' and false.
        /// </summary>
        public void InitPanelEmail()
        {
            string disabled = "";
            Boolean actv = false;
            if (Hdfbitlinks.Value == "")
            {
                if (bit_links_app == "True")
                {
                    disabled = "block";
                    actv = true;
                }
                else
                {
                    disabled = "none";
                }
            }
            else
            {
                if (Hdfbitlinks.Value == "True")
                {
                    actv = true;
                    disabled = "block";
                }
                else
                {
                    actv = false;
                    disabled = "none";
                }               
            }

            // The display style is applied in the browser by a startup script, because
            // divConfigCorreo may be hidden on the client without a server round trip.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "disableDiv", "var objDiv = document.getElementById('" + divConfigCorreo.ClientID + "'); if (objDiv != null) { objDiv.style.display = '" + disabled + "'; }", true);

            // The validators are found by fixed client IDs, and bool.ToString gives "True", so it
            // is lower-cased to make a valid JavaScript literal.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "disableValid", "var validator1 = document.getElementById('ctl00_ctl00_cphMainContent_cphOpciones_GeneralesMain_CorreoConfigCtrl_RfvTxtReleaseUrl');var validator2 = document.getElementById('ctl00_ctl00_cphMainContent_cphOpciones_GeneralesMain_CorreoConfigCtrl_RfvTxtInteractiveUrl');ValidatorEnable(validator1, " + actv.ToString().ToLower() + "); ValidatorEnable(validator2, " + actv.ToString().ToLower() + ");", true);
        }

        #endregion

        #region IMailSettingsView implementation
        #region Properties

        /// <summary>
        /// Each text property HTML-encodes on get and decodes on set; for example "a&amp;b" typed
        /// in the box is read as "a&amp;amp;b".
        /// </summary>
        public string HostName
        {
            get { return Server.HtmlEncode(TxtHost.Text); }
            set { TxtHost.Text = Server.HtmlDecode(value); }
        }

        public string UserName
        {
            get { return Server.HtmlEncode(TxtUser.Text); }
            set { TxtUser.Text = Server.HtmlDecode(value); }
        }

        public string Password
        {
            get { return Server.HtmlEncode(TxtPassword.Text); }
            set { TxtPassword.Text = Server.HtmlDecode(value); }
        }

        public bool EnableSsl
        {
            get { return ChkEnableSsl.Checked; }
            set { ChkEnableSsl.Checked=value;}
        }

        public string SenderName
        {
            get { return Server.HtmlEncode(TxtUsuario.Text); }
            set { TxtUsuario.Text = Server.HtmlDecode(value); }
        }

        /// <summary>
        /// Read from the page's current company configuration; the page must derive from BasePage
        /// or the cast throws.
        /// </summary>
        public int CompanyID
        {
            get { return ((BasePage)this.Page).CurrentCompanyConfiguration.CompanyID; }
        }

        public string Port
        {
            get { return Server.HtmlEncode(TxtPuerto.Text); }
            set { TxtPuerto.Text = Server.HtmlDecode(value.ToString()); }
        }

        /// <summary>
        /// Write-only: it only turns the test mail button on or off.
        /// </summary>
        public bool EmailConfigurationExists
        {
            set { btnSendEmailTest.Enabled = value; }
        }

        public string UrlPyxoom
        {
            get { return TxtReleaseUrl.Text; }
            set { TxtReleaseUrl.Text = value; }
        }

        public string UrlInteractive
        {
            get { return TxtInteractiveUrl.Text; }
            set { TxtInteractiveUrl.Text = value; }
        }

        public ICompanyConfiguration CurrentCompany
        {
            get { return objCurrentCompany; }
            set { objCurrentCompany = value; }
        }
        /// <summary>
        /// Reads and writes the same hidden field that InitPanelEmail and btnSave_Click test.
        /// </summary>
        public string bit_links_app
        {
            get { return Hdfbitlinks.Value; }
            set { Hdfbitlinks.Value = value; }
        }

        #endregion
               
        #region Events
        
        public event SaveHandler SaveMailConfig;

        #endregion

        #endregion

        public string CompaniesSession
        {
            get
            {
                return ((BasePage)this.Page).SingleCompanySelected();
            }
        }

        public int SelectedCompanies
        {
            // An empty session selection falls back to the user's own company ID; a non-numeric
            // one makes int.Parse throw.
            get { return (CompaniesSession.Length > 0 ? int.Parse(CompaniesSession) : CompanyID); }
        }

        public bool EsUsuarioEmpresaSeleccionada
        {
            get
            {
                // True when the selected company is the user's own, or when the user's company is
                // not corporative; for example own ID 5 and selected 8 gives true only if
                // IsCorporative is false.
                return (CompanyID == SelectedCompanies || !objCurrentCompany.IsCorporative) ? true : false;
            }
        }

        public string KeyCode
        {
            get
            {
                // Throws if the session holds no "KEYCODE" entry.
                return ((BasePage)this.Page).Session["KEYCODE"].ToString();
            }
        }

    }
}
