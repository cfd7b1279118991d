/*
 * Runs the account settings page, where users change their login and password, edit personal data,
 * and save notification and column preferences. Page_Load builds a fresh Account_SettingsPresenter
 * on every request, then fills the form on first load by raising GetPersonalInformationUser. The
 * presenter comes back through the view interface, for example GetPersonalInformationBind. Button
 * handlers raise the view events or call the child controls' save methods. After a password
 * change, SendWarningByEmail mails the new credentials, but only when the ValidateDorbetra flag is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using DORBETRA.Olympus.Presenters.Common;
using DORBETRA.Olympus.Views.Common;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using System.Data;
using DORBETRA.Olympus.Model;

namespace DORBETRA.Olympus.Application.Common
{
    public partial class Account_Settings : BasePage, IAccount_SettingsView
    {
        private Account_SettingsPresenter objPresenter;

        /// <summary>
        /// Backs ValidateDorbetra. BtnChangePassword_Click clears it before the change and reads it
        /// afterward, so within this page only the ChangePassword handler can turn it true, through
        /// the property.
        /// </summary>
        private bool _validateDorbeTra;

        private String _currentpsw;
        private String _currentlogin;
        /// <summary>
        /// These three fields only back view properties; no code on this page reads them directly.
        /// </summary>
        private String strWarningTypesByUser;
        private DataTable objWarningTypesByUserSource;
        private DataTable objWarningTypesSource;

        //Implementar delagado sobre el evento a ejecutar del presenter
        public event ChangePasswordAccountHandler ChangePassword;
        /// <summary>
        /// This event is raised on first load without a null check, so a handler must be attached
        /// before Page_Load reaches that call.
        /// </summary>
        public event SearchPersonalInformationUserHandler GetPersonalInformationUser;
        public event SaveUserHandler SaveUser;

        /// <summary>
        /// Server.MapPath turns the virtual path into a physical file path, which MailUtils
        /// receives as the logo location.
        /// </summary>
        public string PyxoomLogoUrl
        {
            get { return Server.MapPath("~/Resources/Images/logo-company.png"); }
        }
        public string TemplateUrl
        {
            get { return Server.MapPath("~/Resources/MailTemplates/AccountMailTemplate.htm"); }
        }

        #region FUNCIONES
        /// <summary>
        /// Builds the template parameters from the raw textbox values and sends one mail to
        /// txtEmail. An empty result from SendMail counts as success; a non-empty result is shown
        /// as the alert text. Any exception inside the block, including a failed configuration
        /// lookup, ends in the generic error alert.
        /// </summary>
        private void SendWarningByEmail()
        {
            try
            {
                //Se crean y asignan valores a las variables que se llamaran desde el template
                Dictionary<string, string> dctParameters = new Dictionary<string, string>();
                dctParameters.Add("usr", txtUserLogin.Text);
                dctParameters.Add("dorbetra", TxtNewPassword.Text);
                // Each part except the last adds a trailing space only when non-empty. For
                // example, "Ana", "", "Ruiz", "" gives "Ana " + "" + "Ruiz " + "" = "Ana Ruiz ".
                // These values are untrimmed, unlike the FirstName-style properties.
                string name = txtFirstName.Text + " ";
                name += txtMiddleName.Text == String.Empty ? "" : txtMiddleName.Text + " ";
                name += txtFirstLastName.Text == String.Empty ? "" : txtFirstLastName.Text + " ";
                name += txtSecondLastName.Text == String.Empty ? "" : txtSecondLastName.Text;
                dctParameters.Add("name", name);
                dctParameters.Add("liga",
                                  CurrentCompanyConfiguration.ConfigurationParameters["ubicacion"].
                                      ToString());

                MailUtils objMailUtils = new MailUtils(TemplateUrl, txtEmail.Text, String.Empty, "Cambio de Usuario y/o Contraseña", dctParameters, PyxoomLogoUrl, CurrentCompanyConfiguration.CompanyID, KeyCode);
                string result = objMailUtils.SendMail();
                if (result == String.Empty)
                    ExecuteScriptInUpdatePanel("alert('Datos enviados con éxito.');");
                else
                    ExecuteScriptInUpdatePanel("alert('" + result + "');");
            } catch {
                ExecuteScriptInUpdatePanel("alert('Error en el envío de Correo Electrónico.');");
            }
        }
        #endregion

        #region EVENTOS

        protected void Page_Load(object sender, EventArgs e)
        {
            // The presenter is rebuilt on every request, postbacks included, so it exists before
            // any click handler runs.
            objPresenter = new Account_SettingsPresenter(this, IsPostBack);
            objPresenter.Initialize(IsPostBack);
            
            // These are assigned on every request so pcc has company and user set before
            // btnSaveColumnas_Click calls its Save.
            pcc.CurrentCompany = CurrentCompanyConfiguration;
            pcc.CurrentUser = CurrentIdentity;

            if (!IsPostBack)
            {
                GetPersonalInformationUser();
                
                // Notifications load only on first load, and only when the role differs from
                // ROL_CON.
                if (!CurrentCredentials.Codigo_Rol.Equals(ROL_CON))
                ctrlNotifications.LoadNotifications();
            }
            
            // Both tabs are shown or hidden together, and this runs on every request, not just the
            // first load.
            if (CurrentCredentials.Codigo_Rol.Equals(ROL_FA) || CurrentCredentials.Codigo_Rol.Equals(ROL_SOP) )
            {
                tbDashboard.Visible = true;
                tbPersonas_Evaluadas.Visible = true;
            }
            else
            {
                tbDashboard.Visible = false;
                tbPersonas_Evaluadas.Visible = false;
            }
        }

        protected void btnSaveNotifications_Click(object sender, EventArgs e)
        {
            ctrlNotifications.SaveNotifications();
        }

        protected void BtnChangePassword_Click(object sender, EventArgs e)
        {
            // With no handler attached, the click does nothing, and no mail is sent.
            if (ChangePassword != null)
            {
                ValidateDorbetra = false;
                UserLogin = txtUserLogin.Text;
                // ChangePassword runs here, and its returned string becomes the alert text. The
                // flag is read only after this call.
                ExecuteScriptInUpdatePanel("alert('" + ChangePassword() + "');");

                if (ValidateDorbetra)
                    SendWarningByEmail();
            }
        }

        protected void btnGuardarDashboard_Click(object sender, EventArgs e)
        {

        }

        protected void btnSaveEmployee_OnClick(object sender, EventArgs e)
        {
            // SaveUser is called without a null check. The success alert is registered whenever it
            // returns without throwing.
            SaveUser(); //Se ejecuta el método SaveUser del presentador
            ScriptManager.RegisterStartupScript(
                       this.Page, this.GetType(), "Mensaje",
                       "alert('Datos Guardados con Exito!');", true);
        }

        protected void btnSaveColumnas_Click(object sender, EventArgs e)
        {
            pcc.Save();
        }
        #endregion

        #region Implementación de Interfaz

        public string UserLogin
        {
            get { return txtUserLogin.Text; }
            set { txtUserLogin.Text = value; }
        }

        public string UserPassword
        {
            get { return TxtCurrentPassword.Text; }
            set { TxtCurrentPassword.Text = value; }
        }
        public string NewPassword
        {
            get { return TxtNewPassword.Text; }
        }
        public string VerifyPassword
        {
            get { return TxtVerifyNewPassword.Text; }
        }
        public string ActualPassword
        {
            set { _currentpsw = value; }
            get { return _currentpsw; }
        }

        public string ActualLogin
        {
            get { return _currentlogin; }
            set { _currentlogin = value; }
        }


        public string WarningTypesByUserForSave
        {
            get { return strWarningTypesByUser; }
            set { strWarningTypesByUser = value; }
        }

        public DataTable dtWarningTypesByUser
        {
            get { return objWarningTypesByUserSource; }
            set { objWarningTypesByUserSource = value; }
        }

        public DataTable dtWarningTypes
        {
            get { return objWarningTypesSource; }
            set { objWarningTypesSource = value; }
        }
        public string PersonalIdentifier { get { return txtPersonalIdentifier.Text.Trim(); } }

        public string FirstName { get { return txtFirstName.Text.Trim(); } }

        public string MiddleName { get { return txtMiddleName.Text.Trim(); } }

        public string FirstLastName { get { return txtFirstLastName.Text.Trim(); } }

        public string SecondLastName { get { return txtSecondLastName.Text.Trim(); } }

        public string Email { get { return txtEmail.Text.Trim(); } }

        public bool ValidateDorbetra { get { return _validateDorbeTra; } set { _validateDorbeTra = value; } }

        /// <summary>
        /// Only the first row is copied into the textboxes. A table with zero rows leaves the form
        /// unchanged, and any rows after the first are ignored.
        /// </summary>
        public void GetPersonalInformationBind(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                txtPersonalIdentifier.Text = data.Rows[0]["identificador_personal"].ToString();
                txtEmail.Text = data.Rows[0]["correo_electronico"].ToString();
                txtFirstLastName.Text = data.Rows[0]["apellido_paterno"].ToString();
                txtFirstName.Text = data.Rows[0]["primer_nombre"].ToString();
                txtMiddleName.Text = data.Rows[0]["segundo_nombre"].ToString();
                txtSecondLastName.Text = data.Rows[0]["apellido_materno"].ToString();
            }
        }

        #endregion
    }
}
