/*
 * Backs a web form that shows and edits a company's general settings: name, logo, profile review
 * date, position code options, interactive message and privacy texts, password rules and document
 * sharing by role. On every request Page_Load builds a GeneralSettingsPresenter around this page
 * as its view, and the view methods SetInformation and SetInformationMessages fill the controls
 * from lists of named parameters. The page's properties convert between control text and typed
 * values in both directions. Save buttons raise the view's events or call the presenter, then
 * reload the texts for the chosen language and show a confirmation. ConfigurePage decides which
 * controls are editable, so it runs again after a corporate search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Elrerio.Model.Classes;
using System.Globalization;
using DORBETRA.Olympus.Presenters;

namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class GeneralSettings : BasePage, IGeneralSettingsView
    {
        /// <summary>
        /// Used only for its ProductLite flag in ConfigurePage; the save handlers create their own
        /// controller instances to refresh company info.
        /// </summary>
        private SecurityManager.Security.SecurityController SecObj = new SecurityManager.Security.SecurityController();
        /// <summary>
        /// Rebuilt on each request in Page_Load, so every event handler below relies on Page_Load
        /// having run first in the same request.
        /// </summary>
        private GeneralSettingsPresenter objPresenter;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Marks the date box read-only in the browser, so the value reaches it through the
            // calendar extender and keeps the format that NextReview parses.
            txtNextProfilesReviewDate.Attributes.Add("readonly", "true");
            // Browsers whose type string does not contain FIREFOX, compared in upper case, get
            // right-to-left direction on the file upload control.
            if (!Request.Browser.Type.ToUpper().Contains("FIREFOX"))
                fluCompanyLogo.Style.Add("direction", "rtl");
            // The presenter gets IsPostBack so it can tell a first load from a postback;
            // Initialize is called before anything reads the view's properties.
            objPresenter = new GeneralSettingsPresenter(this, IsPostBack);
            objPresenter.Initialize();
            // Finds the corporate company selector inside the master page's first control; the
            // cast throws if that control is of another type.
            ZalviTor.Resources.UIControls.Empresa_Corporativo_Control empCor = (ZalviTor.Resources.UIControls.Empresa_Corporativo_Control)this.Master.Controls[0].FindControl("empCor");
            // The subscription is made again on every request, because ASP.NET does not keep
            // server-side event handlers across postbacks; without it a corporate search would not
            // reload this page.
            empCor.EjecutaBuscar += new DORBETRA.Olympus.Views.CustomControls.Delegates.ExecuteSearchButtonHandler(EjecutaSearchCorporativo);
            this.ConfigurePage();
        }

        /// <summary>
        /// Each editable section is enabled only when its company action flag is true and
        /// TienePermiso is true, then conditional UpdatePanels are told to re-render so partial
        /// postbacks show the new state.
        /// </summary>
        public void ConfigurePage()
        {
            // ActionsCompany is indexed by fixed Spanish labels and each value goes through
            // Convert.ToBoolean; the label must match exactly, or the lookup will not reach the
            // stored flag.
            if (Convert.ToBoolean(this.CurrentCompanyConfiguration.ActionsCompany["Nombre/Razón Social"]) && this.TienePermiso)
                this.txtCompanyName.Enabled = true;
            else
                this.txtCompanyName.Enabled = false;
            if (Convert.ToBoolean(this.CurrentCompanyConfiguration.ActionsCompany["Logo Empresarial"]) && this.TienePermiso)
                this.bntUpdateLogo.Enabled = true;
            else
                this.bntUpdateLogo.Enabled = false;
            // The review date box and its calendar icon are switched together, so the date can
            // only be picked when the box is also enabled.
            if (Convert.ToBoolean(this.CurrentCompanyConfiguration.ActionsCompany["Revisión de Perfiles"]) && this.TienePermiso)
            {
                this.txtNextProfilesReviewDate.Enabled = true;
                this.imgCalendar.Visible = true;
            }
            else
            {
                this.txtNextProfilesReviewDate.Enabled = false;
                this.imgCalendar.Visible = false;
            }

            if (Convert.ToBoolean(this.CurrentCompanyConfiguration.ActionsCompany["Código automático para puestos"]) && this.TienePermiso)
                this.chkAutomaticCode.Enabled = true;
            else
                this.chkAutomaticCode.Enabled = false;

            if (Convert.ToBoolean(this.CurrentCompanyConfiguration.ActionsCompany["Compartir Documentos"]) && this.TienePermiso)
                this.cblRoles.Enabled = true;
            else
                this.cblRoles.Enabled = false;

            // Beyond the per-section flags, permission alone controls the save buttons, the texts
            // and the read-only previews.
            if (this.TienePermiso)
                this.HabilitaBotones(true);
            else
                this.HabilitaBotones(false);

            // In the lite product the logo, the shared-documents label, its instructions and the
            // roles panel are hidden; otherwise only the logo panel gets an explicit refresh here.
            if (this.SecObj.ProductLite)
            {
                this.udpLogo.Visible = false;
                this.lblSharedDocuments.Visible = false;
                this.lblInstruct.Visible = false;
                this.updCheckRoles.Visible = false;
            }
            else
                this.udpLogo.Update();

            // Calling Update on each panel makes it render in the current asynchronous response,
            // which matters when ConfigurePage is reached from a partial postback such as the
            // corporate search.
            this.updLabelRazonSocial.Update();
            this.updGlobalConfig.Update();
            this.updBoton.Update();
            this.updCheckCode.Update();
            this.updDescriptores.Update();
            this.updCheckRoles.Update();
            this.updCalendar.Update();

        }

        /// <summary>
        /// valor true shows the editors and save buttons; false hides them and shows the plain HTML
        /// paragraphs instead, so a user without permission still sees the texts but cannot change
        /// them.
        /// </summary>
        private void HabilitaBotones(bool valor)
        {
            this.btnSaveParameters.Enabled = valor;
            this.btnSaveParameters.Visible = valor;
            this.txtPrefixCode.Enabled = valor;

            // These are HTML controls, whose switch is Disabled rather than Enabled, hence the
            // negation.
            this.inputManual.Disabled = !valor;
            this.inputAutomatic.Disabled = !valor;
            this.inputSendEmail.Disabled = !valor;
            this.imgsavemessage.Enabled = valor;
            this.imgsavemessage.Visible = valor;
            this.calendar_extender.Enabled = valor;
            this.txtWelcomeText.Visible = valor;
            this.htmlEditorBienvenida.Enabled = valor;
            this.divWelcomeText.Visible = valor;
            this.txtWelcomeInstructions.Visible = valor;
            this.htmlEditorInstBienvenida.Enabled = valor;
            this.divInstruccionesBienvenida.Visible = valor;
            this.txtOutputMessage.Visible = valor;
            this.htmlEditorMensajeSal.Enabled = valor;
            this.divMnsajeSalida.Visible = valor;
            this.chkHideDescriptors.Enabled = valor;
            this.pnlTextos.Enabled = valor;
            this.imgButtonSave.Enabled = valor;
            this.imgButtonSave.Visible = valor;

            // The preview paragraphs are the inverse of the editors; they receive the same text
            // through the *_Label properties, so exactly one copy of each message is visible.
            this.pInstBienvenida.Visible = !valor;
            this.pEditorBienvenida.Visible = !valor;
            this.pEditorMensajeSal.Visible = !valor;
        }

        /// <summary>
        /// Shows the prefix box and turns on its required validator only while automatic codes are
        /// checked, so an empty prefix blocks the save only in that case. SetInformation also calls
        /// this with null arguments, which it never reads.
        /// </summary>
        protected void chkAutomaticCode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkAutomaticCode.Checked)
            {
                this.lblPrefixCode.Visible = true;
                this.txtPrefixCode.Visible = true;
                this.rfvPrefixCode.Enabled = true;
            }
            else
            {
                this.lblPrefixCode.Visible = false;
                this.txtPrefixCode.Visible = false;
                this.rfvPrefixCode.Enabled = false;
            }
        }

        protected void btnSaveParameters_Click(object sender, EventArgs e)
        {
            // The dropdown value is parsed before anything else, so a non-numeric or missing
            // selection throws before saving starts.
            int LanguageID = int.Parse(this.ddlTextInteractiveLanguage.SelectedValue);

            // Nothing is saved unless something has subscribed to ParametersSave.
            if (this.ParametersSave != null)
            {
                // The role string is built from the checkbox list before the events are raised, so
                // any handler reading SharedDocumentsRol sees the current selection.
                this.SharedDocumentsRol = this.GetRolSharedDocuments();
                this.ParametersSave();
                this.SaveSharedDocumentosRol();
                // The company info refresh uses the page's LanguageID, while the texts are
                // reloaded below for the language chosen in the interactive dropdown.
                new SecurityManager.Security.SecurityController().UpdateCompanyInfo
                      (this, this.CurrentIdentity.UserID, this.LanguageID);
                objPresenter.SetMessages(LanguageID);
                this.ShowMessage("La información general de la empresa ha sido registrada.");   
            }            
        }

        /// <summary>
        /// Only the listed image content types are accepted, and only when the file is under
        /// 4194304 bytes; any other upload is ignored without a message.
        /// </summary>
        protected void btnUploadFile_Click(object sender, EventArgs e)
        {
            if (fluCompanyLogo.PostedFile.ContentType.Equals("image/pjpeg") ||
                fluCompanyLogo.PostedFile.ContentType.Equals("image/jpeg") ||
                fluCompanyLogo.PostedFile.ContentType.Equals("image/gif") ||
                fluCompanyLogo.PostedFile.ContentType.Equals("image/x-png") ||
                fluCompanyLogo.PostedFile.ContentType.Equals("image/png") ||
                fluCompanyLogo.PostedFile.ContentType.Equals("image/x-ms-bmp"))
            {
                if (fluCompanyLogo.PostedFile.ContentLength < 4194304)
                {
                    // The session keeps the uploaded bytes and a copy resized to 200 by 150; the
                    // image URL carries the current millisecond so the browser asks for the
                    // picture again instead of showing a cached one.
                    byte[] bytesLogo = new byte[fluCompanyLogo.PostedFile.InputStream.Length];
                    bytesLogo = fluCompanyLogo.FileBytes;
                    this.AddSessionValue(COMPANY_LOGO, bytesLogo);
                    this.AddSessionValue(COMPANY_LOGO_RESIZE, Presenter.Utils.ResizeImage.ResizeCenter(bytesLogo, 200, 150));
                    imgCompanyLogo.ImageUrl = "../../Resources/Handlers/CompanyLogo.ashx?timestamp=" + DateTime.Now.Millisecond.ToString();
                }
            }
        }

        /// <summary>
        /// Raises SaveMessage with the selected language, then reloads the texts for that same
        /// language so the editors show what was stored.
        /// </summary>
        protected void btnSaveMessage_Click(object sender, EventArgs e)
        {
            int LanguageID = int.Parse(this.ddlTextInteractiveLanguage.SelectedValue);
            this.SaveMessage(LanguageID);
            objPresenter.SetMessages(LanguageID);
            this.ShowMessage("La Configuracion de Mensajes Interactive ha sido registrada");
        }

        /// <summary>
        /// Changing the language only reloads the texts for it; unsaved edits in the editors are
        /// replaced.
        /// </summary>
        protected void ddlTextInteractiveLanguage_Change(object sender, EventArgs e)
        {
            int LanguageID = int.Parse(this.ddlTextInteractiveLanguage.SelectedValue);
            objPresenter.SetMessages(LanguageID);

        }

        /// <summary>
        /// Same order as the message save: raise the event, reload for the chosen language, then
        /// confirm. A SavePrivacy with no subscribers throws.
        /// </summary>
        protected void btnSavePrivacy_Click(object sender, EventArgs e)
        {
            int idioma = int.Parse(this.ddlTextPrivacityLanguage.SelectedValue);
            this.SavePrivacy(idioma);
            objPresenter.SetMessages(idioma);
            this.ShowMessage("El Aviso de Privacidad ha sido actualizado con éxito.");
        }

        /// <summary>
        /// The internal notice has its own event and dropdown but follows the same save-then-reload
        /// order.
        /// </summary>
        protected void btnSaveInternPrivacy_Click(object sender, EventArgs e)
        {
            int idioma = int.Parse(this.ddlTextInternPrivacityLanguage.SelectedValue);
            this.SaveInternPrivacy(idioma);
            objPresenter.SetMessages(idioma);
            this.ShowMessage("El Aviso de Privacidad ha sido actualizado con éxito.");
        }

        protected void ddlTextPrivacityLanguage_Change(object sender, EventArgs e)
        {
            int LanguageID = int.Parse(this.ddlTextPrivacityLanguage.SelectedValue);
            objPresenter.SetMessages(LanguageID);

        }

        protected void ddlTextInternPrivacityLanguage_Change(object sender, EventArgs e)
        {
            int LanguageID = int.Parse(this.ddlTextInternPrivacityLanguage.SelectedValue);
            objPresenter.SetMessages(LanguageID);

        }

        /// <summary>
        /// The presenter saves the notification and password settings directly instead of through a
        /// view event.
        /// </summary>
        protected void btnSaveGlobalConfig_Click(object sender, EventArgs e)
        {
            objPresenter.SaveNotifications();
            new SecurityManager.Security.SecurityController().UpdateCompanyInfo
                       (this, this.CurrentIdentity.UserID, this.LanguageID);
            objPresenter.SetMessages(this.LanguageID);
            // The startup script shows the alert and then shows the sections tied to the manual,
            // password-history and validity options when their radios are checked, so they match
            // the saved choices after the response.
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "alert('Configuración global guardada con exito'); if ($('#inputManual').is(':checked')) $('#divSendEmail').show(); if($('#inputValidatePassYes').is(':checked')) $('#divValidatePass').show(); if($('#inputVigenciaYes').is(':checked')) $('#divVigencia').show();", true);
        }


        /// <summary>
        /// Runs when the master page's corporate search fires: loads the newly selected company,
        /// then recomputes permissions, since TienePermiso depends on which company is selected.
        /// </summary>
        private void EjecutaSearchCorporativo()
        {
            this.objPresenter.GetCompanyInformation(this.LanguageID);
            this.ConfigurePage();
        }

        #region IGeneralSettingsView Members
        #region Propiedades

        /// <summary>
        /// HTML-encoded when read and decoded when written, so markup typed by the user leaves the
        /// page as entities and stored entities show as plain text.
        /// </summary>
        public string CompanyName
        {
            get
            {
                return Server.HtmlEncode(this.txtCompanyName.Text);
            }
            set
            {
                this.txtCompanyName.Text = Server.HtmlDecode(value);
            }
        }

        /// <summary>
        /// Returns an empty array, not null, when no logo entry exists for this session, so callers
        /// can test Length.
        /// </summary>
        public byte[] CompanyLogo
        {
            get
            {
                if (Session[COMPANY_LOGO + Session.SessionID] == null)
                    return new byte[0];
                else
                    return (byte[])this.GetSessionValue(COMPANY_LOGO);
            }
        }

        /// <summary>
        /// The checkbox means hide, so the property is its inverse: Descriptors true leaves the box
        /// unchecked.
        /// </summary>
        public bool Descriptors
        {
            get
            { return !this.chkHideDescriptors.Checked; }
            set { this.chkHideDescriptors.Checked = !value; }
        }

        /// <summary>
        /// int.Parse throws if the box is empty or not a whole number; there is no range check
        /// here.
        /// </summary>
        public int InteractiveExpiration
        {
            get
            {
                return int.Parse(this.txbExpirationInteractive.Text);
            }
            set
            {
                this.txbExpirationInteractive.Text = value.ToString();
            }
        }

        public int InteractiveReactivate
        {
            get
            {
                return int.Parse(this.txbReactivation.Text);
            }
            set
            {
                this.txbReactivation.Text = value.ToString();
            }
        }

        public bool BasicCompetence
        {
            get { return this.chbCompBasicas.Checked; }
            set { this.chbCompBasicas.Checked = value; }
        }

        /// <summary>
        /// Text is a full Spanish month name, a slash and a four-digit year in the es-MX culture;
        /// the getter parses exactly that pattern, so any other text throws, and the day is always
        /// the first of the month.
        /// </summary>
        public DateTime NextReview
        {
            get
            {
                return DateTime.ParseExact(this.txtNextProfilesReviewDate.Text, "MMMM/yyyy", new CultureInfo("es-MX"));
            }
            set
            {
                this.txtNextProfilesReviewDate.Text = value.ToString("MMMM/yyyy", new CultureInfo("es-MX"));
            }
        }

        public bool AutomaticCode
        {
            get { return this.chkAutomaticCode.Checked; }
            set
            {
                this.chkAutomaticCode.Checked = value;
            }
        }

        /// <summary>
        /// Encoded and decoded like CompanyName.
        /// </summary>
        public string PrefixCode
        {
            get { return Server.HtmlEncode(this.txtPrefixCode.Text); }
            set { this.txtPrefixCode.Text = Server.HtmlDecode(value); }
        }

        #region Propiedades Compartir Documentos Por Rol
        /// <summary>
        /// Holds the role selection string; SetInformation fills it from the stored roles and
        /// GetRolSharedDocuments rebuilds it from the checkboxes before a save.
        /// </summary>
        private string _RolSharedDocuments;

        public string SharedDocumentsRol
        {
            get { return this._RolSharedDocuments; }
            set { this._RolSharedDocuments = value; }
        }
        #endregion

        #region Nuevos
        /// <summary>
        /// The getter decodes entities from the editor's text; the setter stores the value
        /// unchanged.
        /// </summary>
        public string Mensaje_Bienvenida
        {
            get
            {
                return HttpUtility.HtmlDecode(txtWelcomeText.Text);
            }
            set
            {
                txtWelcomeText.Text = value;
            }
        }

        /// <summary>
        /// Reads and writes raw InnerHtml of the read-only paragraph, so the stored text is
        /// rendered as HTML, not escaped.
        /// </summary>
        public string Mensaje_Bienvenida_Label
        {
            get
            {
                return pEditorBienvenida.InnerHtml;
            }
            set
            {
                pEditorBienvenida.InnerHtml = value;
            }
        }

        public string Mensaje_Instrucciones
        {
            get
            {
                return HttpUtility.HtmlDecode(txtWelcomeInstructions.Text);
            }
            set
            {
                txtWelcomeInstructions.Text = value;
            }
        }

        public string Mensaje_Instrucciones_Label
        {
            get
            {
                return pInstBienvenida.InnerHtml;
            }
            set
            {
                pInstBienvenida.InnerHtml = value;
            }
        }

        public string Mensaje_Salida
        {
            get
            {
                return HttpUtility.HtmlDecode(txtOutputMessage.Text);
            }
            set
            {
                txtOutputMessage.Text = value;
            }
        }


        /// <summary>
        /// Both privacy notices follow the same decode-on-read pattern as the interactive messages.
        /// </summary>
        public string Aviso_Privacidad
        {
            get
            {
                return HttpUtility.HtmlDecode(txbPrivacy.Text);
            }
            set
            {
                txbPrivacy.Text = value;
            }
        }


        public string AvisoIntern_Privacidad
        {
            get
            {
                return HttpUtility.HtmlDecode(txbPrivacyIn.Text);
            }
            set
            {
                txbPrivacyIn.Text = value;
            }
        }

        public string Mensaje_Salida_Label
        {
            get
            {
                return pEditorMensajeSal.InnerHtml;
            }
            set
            {
                pEditorMensajeSal.InnerHtml = value;
            }
        }


        /// <summary>
        /// Backed by two radio buttons: reading returns the automatic one, and writing checks
        /// whichever matches the value.
        /// </summary>
        public bool GenerateStandar
        {
            get
            {
                return inputAutomatic.Checked;
            }
            set
            {
                if (value)
                    inputAutomatic.Checked = true;
                else
                    inputManual.Checked = true;
            }
        }
        public bool ShowPrivacyMessage
        {
            get
            {
                return chbAvisoPrivacidad.Checked;
            }
            set
            {
                chbAvisoPrivacidad.Checked = value;
            }
        }

        public bool AskForPersonalInfo
        {
            get
            {
                return chbInformacionPersonal.Checked;
            }
            set
            {
                chbInformacionPersonal.Checked = value;
            }
        }

        public bool SendNotifications
        {
            get
            {
                return inputSendEmail.Checked;
            }
            set
            {
                inputSendEmail.Checked = value;
            }
        }



        #endregion

        /// <summary>
        /// Empty when no single company is selected; SelectedCompanies then falls back to the
        /// user's own company.
        /// </summary>
        public string CompaniesSession
        {
            get
            {
                return this.SingleCompanySelected();
            }
        }

        /// <summary>
        /// For example, a session value of "12" gives 12; an empty value gives
        /// CurrentCompanyConfiguration.CompanyID. A non-numeric value makes int.Parse throw.
        /// </summary>
        public int SelectedCompanies
        {
            get
            {
                return this.CompaniesSession.Length > 0 ? int.Parse(this.CompaniesSession) : this.CurrentCompanyConfiguration.CompanyID;
            }
        }

        /// <summary>
        /// True when the selected company is the user's own company, including the fallback case
        /// with nothing selected.
        /// </summary>
        public bool EsUsuarioEmpresaSeleccionada
        {
            get
            {
                return this.CurrentCompanyConfiguration.CompanyID == this.SelectedCompanies ? true : false;

            }
        }

        /// <summary>
        /// False only for a corporate configuration looking at another company; for instance
        /// IsCorporative true with selection 12 and own id 5 gives false, while a non-corporate
        /// user always gets true.
        /// </summary>
        public bool TienePermiso
        {
            get
            {
                return this.CurrentCompanyConfiguration.IsCorporative && !this.EsUsuarioEmpresaSeleccionada ? false : true;
            }
        }

        /// <summary>
        /// Like GenerateStandar, a yes and a no radio back one boolean.
        /// </summary>
        public bool ValidateHistoric
        {
            get
            {
                return inputValidatePassYes.Checked;
            }
            set
            {
                if (value)
                    inputValidatePassYes.Checked = true;
                else
                    inputValidatePassNo.Checked = true;
            }
        }

        /// <summary>
        /// Returns the raw text with no encoding, unlike DaysVigency below.
        /// </summary>
        public string DaysHistoric
        {
            get
            {
                return txtDiasHistoricoCount.Text;
            }
            set
            {
                txtDiasHistoricoCount.Text = value.ToString();
            }
        }

        /// <summary>
        /// The validity days are shown when the yes radio is checked, which the save script
        /// re-applies.
        /// </summary>
        public bool ValidateVigency
        {
            get
            {
                return inputVigenciaYes.Checked;
            }
            set
            {
                if (value)
                    inputVigenciaYes.Checked = true;
                else
                    inputVigenciaNo.Checked = true;
            }
        }

        public string DaysVigency
        {
            get
            {
                return Server.HtmlEncode(txtVigencia.Text);
            }
            set
            {
                txtVigencia.Text = Server.HtmlDecode(value.ToString());
            }
        }

        public bool UnificarCorreos
        {
            get { return chkCorreoUnificado.Checked; }
            set { chkCorreoUnificado.Checked = value; }
        }

        private string _urlPyxoom;
        public string urlPyxoom
        {
            get { return _urlPyxoom; }
            set { _urlPyxoom = value; }
        }

        private string _urlPyxoomHelper;
        public string urlPyxoomHelper
        {
            get { return _urlPyxoomHelper; }
            set { _urlPyxoomHelper = value; }
        }

        /// <summary>
        /// Clearing evidence also clears the required flag, so required can never stay checked
        /// without evidence.
        /// </summary>
        public bool GenerateEvidence
        {
            get
            {
                return inputEvidence.Checked;
            }
            set
            {
                inputEvidence.Checked = value;
                if (!value)
                    inputEvidenceRequired.Checked = value;
            }
        }

        /// <summary>
        /// Setting required to true also checks evidence; setting it to false leaves evidence as it
        /// is.
        /// </summary>
        public bool GenerateEvidenceRequired
        {
            get
            {
                return inputEvidenceRequired.Checked;
            }
            set
            {
                inputEvidenceRequired.Checked = value;
                if (value)
                    inputEvidence.Checked = true;
            }
        }

        #endregion
        #region Métodos
        /// <summary>
        /// Fills the interactive and privacy texts from the parameter list; each editor and its
        /// preview paragraph get the same value. Every named parameter must be in the list: Find
        /// returns null otherwise and reading valor throws.
        /// </summary>
        public void SetInformationMessages(object objSettings)
        {
            List<Lista_Parametros> parameters = (List<Lista_Parametros>)objSettings;
            this.Mensaje_Bienvenida = parameters.Find(delegate(Lista_Parametros p) { return p.nombre == "interactive_bienvenida"; }).valor;
            this.Mensaje_Bienvenida_Label = parameters.Find(delegate(Lista_Parametros p) { return p.nombre == "interactive_bienvenida"; }).valor;
            this.Mensaje_Instrucciones = parameters.Find(delegate(Lista_Parametros p) { return p.nombre == "interactive_instrucciones_bienvenida"; }).valor;
            this.Mensaje_Instrucciones_Label = parameters.Find(delegate(Lista_Parametros p) { return p.nombre == "interactive_instrucciones_bienvenida"; }).valor;
            this.Mensaje_Salida = parameters.Find(delegate(Lista_Parametros p) { return p.nombre == "interactive_despedida"; }).valor;
            this.Mensaje_Salida_Label = parameters.Find(delegate(Lista_Parametros p) { return p.nombre == "interactive_despedida"; }).valor;
            this.Aviso_Privacidad = parameters.Find(delegate(Lista_Parametros p) { return p.nombre == "aviso_privacidad"; }).valor;
            this.AvisoIntern_Privacidad = parameters.Find(delegate(Lista_Parametros p) { return p.nombre == "aviso_interno_privacidad"; }).valor;
        }

        /// <summary>
        /// All three language dropdowns bind the same list, with valor as the item value and nombre
        /// as the visible text, so their selected values parse as language ids in the handlers.
        /// </summary>
        public void SetInformation(object objSettings, string Roles, List<Lista_Parametros> languages)
        {
            this.ddlTextInteractiveLanguage.DataSource = languages;
            this.ddlTextInteractiveLanguage.DataValueField = "valor";
            this.ddlTextInteractiveLanguage.DataTextField = "nombre";
            this.ddlTextInteractiveLanguage.DataBind();

            this.ddlTextPrivacityLanguage.DataSource = languages;
            this.ddlTextPrivacityLanguage.DataValueField = "valor";
            this.ddlTextPrivacityLanguage.DataTextField = "nombre";
            this.ddlTextPrivacityLanguage.DataBind();

            this.ddlTextInternPrivacityLanguage.DataSource = languages;
            this.ddlTextInternPrivacityLanguage.DataValueField = "valor";
            this.ddlTextInternPrivacityLanguage.DataTextField = "nombre";
            this.ddlTextInternPrivacityLanguage.DataBind();
            #region SetInformation
            List<Lista_Parametros> parameters = (List<Lista_Parametros>)objSettings;
            // The am and pm markers, with and without a space, are removed before parsing, so a
            // stored date-time string parses with the current culture. An empty value keeps the
            // default of 1 January 2000.
            string fecha = parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "Prox_revision_Perfiles"; })
                    .valor.Replace("a.m.", "").Replace("p.m.","").Replace("p. m.","").Replace("a. m.","");
                DateTime prox_fecha = new DateTime(2000, 1, 1);
                if(!string.IsNullOrEmpty(fecha))
                    prox_fecha = DateTime.Parse(fecha);
                this.Mensaje_Bienvenida = parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "interactive_bienvenida"; }).valor;
                this.Mensaje_Bienvenida_Label = parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "interactive_bienvenida"; }).valor;
                this.Mensaje_Instrucciones = parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "interactive_instrucciones_bienvenida"; }).valor;
                this.Mensaje_Instrucciones_Label = parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "interactive_instrucciones_bienvenida"; }).valor;
                this.Mensaje_Salida = parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "interactive_despedida"; }).valor;
                this.Mensaje_Salida_Label = parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "interactive_despedida"; }).valor;  
                this.Aviso_Privacidad = parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "aviso_privacidad"; }).valor;
                this.AvisoIntern_Privacidad = parameters.Find(
                                 delegate(Lista_Parametros p) { return p.nombre == "aviso_interno_privacidad"; }).valor;
                this.InteractiveExpiration = int.Parse(parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "expiracion_interactive"; }).valor);
                this.InteractiveReactivate = int.Parse(parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "reactivar_interactive"; }).valor);
                this.BasicCompetence = bool.Parse(parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "competencia_basica"; }).valor);
                this.ShowPrivacyMessage = bool.Parse(parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "interactive_aviso"; }).valor);
                this.AskForPersonalInfo = bool.Parse(parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "bit_informacion_interactive"; }).valor);
                // The company name and logo come from the first entry whose bandera is false, not
                // from a named parameter.
                this.txtCompanyName.Text = parameters.Find(delegate(Lista_Parametros p) { return !p.bandera; }).nombre;
                this.Descriptors = Convert.ToBoolean(parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "Mostrar_descriptores"; }).valor);

                this.NextReview = prox_fecha;
                // Only the exact text "False" gives false; any other value, including "false" or
                // an empty string, gives true.
                this.AutomaticCode = Convert.ToBoolean(
                    parameters.Find(delegate(Lista_Parametros p) { return p.nombre == "Codigo_Puesto_automatico"; })
                              .valor == "False" ? "False" : "True");
                this.PrefixCode = parameters.Find(delegate(Lista_Parametros p) { return p.nombre == "Prefijo_Codigo_Puesto"; }).valor;

                this.GenerateStandar = Convert.ToBoolean(parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "bit_generacion_estandar"; }).valor);
                this.SendNotifications = Convert.ToBoolean(parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "bit_enviar_notificacion"; }).valor);

                // "-1" means the rule is off: the no radio is checked and the days box shows "0";
                // any other value is both the on switch and the day count.
                this.ValidateHistoric = parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "historico_cantidad_permitida"; }).valor != "-1";
                this.DaysHistoric = this.ValidateHistoric ? parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "historico_cantidad_permitida"; }).valor : "0";
                this.ValidateVigency = parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "periodo_cambio_password"; }).valor != "-1";
                this.DaysVigency = this.ValidateVigency ? parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "periodo_cambio_password"; }).valor : "0";

                this.UnificarCorreos = Convert.ToBoolean(parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "cuenta_correo_unificado"; }).valor);

                // Evidence is set before required, so a required value of true checks evidence
                // again even if evidence alone was false.
                this.GenerateEvidence = Convert.ToBoolean(parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "bit_evidencia_requerida"; }).valor);
                this.GenerateEvidenceRequired = Convert.ToBoolean(parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "bit_evidencia_obligatoria"; }).valor);

                // The stored roles are split on '.', and a checkbox is selected when its value
                // equals any piece; for "3.5", items with values 3 and 5 are checked. Boxes not
                // matched keep their current state.
                this.SharedDocumentsRol = Roles;
                if (!this.SharedDocumentsRol.Equals(String.Empty))
                {
                    String[] arrRoles = this.SharedDocumentsRol.Split('.');
                    foreach (ListItem item in this.cblRoles.Items)
                    {
                        foreach (String rol in arrRoles)
                        {
                            if (item.Value.Equals(rol))
                            {
                                item.Selected = true;
                                break;
                            }
                        }
                    }
                }

                // When this option flag is true the hide-descriptors checkbox is hidden, whatever
                // value Descriptors set on it.
                if (Convert.ToBoolean(parameters.Find(
                    delegate(Lista_Parametros p) { return p.nombre == "bit_opcion_descriptor"; }).valor))
                {
                    this.chkHideDescriptors.Visible = false;
                }

                byte[] bytesLogo;
                // A null or empty logo shows the default no-logo image; otherwise it goes to
                // session like an upload, with the same 200 by 150 copy and timestamped URL.
                if (parameters.Find(delegate(Lista_Parametros p) { return !p.bandera; }).logo != null)
                {

                    bytesLogo = parameters.Find(delegate(Lista_Parametros p) { return !p.bandera; }).logo;
                    if (bytesLogo.Length > 0)
                    {
                        this.AddSessionValue(COMPANY_LOGO, bytesLogo);
                        this.AddSessionValue(COMPANY_LOGO_RESIZE, Presenter.Utils.ResizeImage.ResizeCenter(bytesLogo, 200, 150));
                        imgCompanyLogo.ImageUrl = "../../Resources/Handlers/CompanyLogo.ashx?timestamp=" + DateTime.Now.Millisecond.ToString();
                    }
                    else
                        imgCompanyLogo.ImageUrl = "../../Resources/Images/sin-logo.jpg";
                }
                else
                    imgCompanyLogo.ImageUrl = "../../Resources/Images/sin-logo.jpg";
                // Syncs the prefix box and its validator with the AutomaticCode value just loaded,
                // since loading data does not raise the checkbox's event.
                this.chkAutomaticCode_CheckedChanged(null, null);
                #endregion
                
        }

        #region Método para guardar roles visibles Shared Documents
        /// <summary>
        /// Builds value.selected.text for every checkbox, joined by '|', with the trailing pipe
        /// removed; items 3 Admin (checked) and 5 Jefe (unchecked) give
        /// "3.True.Admin|5.False.Jefe". An empty list gives String.Empty.
        /// </summary>
        private String GetRolSharedDocuments()
        {
            this._RolSharedDocuments = String.Empty;

            foreach (ListItem item in this.cblRoles.Items)
            {
                this._RolSharedDocuments += item.Value + "." + item.Selected + "." + item.Text + "|";
            }

            return this._RolSharedDocuments.Length > 0 && this._RolSharedDocuments.Contains("|") ?
                this._RolSharedDocuments.Substring(0, this._RolSharedDocuments.Length - 1) : String.Empty;
        }
        #endregion

        #endregion
        #region Eventos
        /// <summary>
        /// Raised by the parameters save button, which checks this event for subscribers before
        /// raising it and the others.
        /// </summary>
        public event GeneralParametersSaveHandler ParametersSave;

        public event ParameterMessageSaveHandler SaveMessage;

        public event ParameterPrivacySaveHandler SavePrivacy;

        public event ParameterInternPrivacySaveHandler SaveInternPrivacy;
        #endregion
        #endregion


        #region Propiedades Compartir Documentos Por Rol

        /// <summary>
        /// Raised after ParametersSave, once SharedDocumentsRol holds the string from
        /// GetRolSharedDocuments.
        /// </summary>
        public event ParameterSharedDocumentsRolSaveHandler SaveSharedDocumentosRol;

        #endregion
    }
}
