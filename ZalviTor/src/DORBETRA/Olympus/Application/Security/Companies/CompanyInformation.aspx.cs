/*
 * Backs an ASP.NET Web Forms page that registers a company and manages its license contracts,
 * acting as the view for a presenter that does the persistence work. View properties read and
 * write form controls and hidden fields, so state survives postbacks, and the presenter reaches
 * that state through them and through the Save, GetUserAccount, CreateDemo and ExistsCompany
 * events the page raises. Page_Load builds the presenter on every request before ConfigurePage
 * picks between new-company mode and edit mode. Saving validates contract overlap and module
 * choices, raises the save events, can import extra job profiles from a tab-separated text file,
 * sends a templated email and redirects.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Text;
using System.Web.Configuration;

using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces.Security;
using DORBETRA.Olympus.Presenters.Security;

using AjaxControlToolkit;
using System.Web.UI.HtmlControls;

namespace DORBETRA.Olympus.Application.Security.Companies
{
    public partial class CompanyInformation : BasePage, ICompanyInformationView
    {
        /// <summary>
        /// Built anew in Page_Load on every request; the Web Forms lifecycle runs Page_Load before
        /// postback event handlers, so every handler below can use it.
        /// </summary>
        CompanyInformationPresenter objPresenter;

        /// <summary>
        /// Lifetime in hours of the job-profile stack held in the application cache by
        /// AttachedDocument; the expiry is absolute, not sliding.
        /// </summary>
        private const int TIME_CACHE_HOUR = 2;
        /// <summary>
        /// Cache key for AttachedDocument; the ASP.NET application cache is shared by all requests,
        /// so every page instance reads and replaces the same entry.
        /// </summary>
        private const string ATTACHEDDOCUMENT_FILE = "StrmSvc";

        public bool blnEdition = false;

        /// <summary>
        /// Backing fields for ContactLogin, ContactDorbetra and UserID; they are plain fields, so
        /// their values last only for the current request.
        /// </summary>
        private string _contactlogin;
        private string _contactpsw;
        private int _intcontactid;

        /// <summary>
        /// Demo user rows read by SendEmails and EncryptUser after CreateDemo is raised in
        /// btnSave_Click; held only in memory for one request.
        /// </summary>
        private DataTable _dtDemoUsers;

        #region Private Properties

        /// <summary>
        /// Stored as the current culture's DateTime text and read back with DateTime.Parse, so an
        /// empty hidden field means null and the round trip depends on one culture both ways.
        /// </summary>
        private Nullable<DateTime> CurrentBeginDate
        {
            get { return (hdnCurrentBeginDate.Value.Equals(string.Empty) ? null : (Nullable<DateTime>)DateTime.Parse(hdnCurrentBeginDate.Value)); }
            set { hdnCurrentBeginDate.Value = value.ToString(); }
        }

        /// <summary>
        /// Read as null when empty; the setter takes value.Value, so it needs a non-null date or
        /// throws InvalidOperationException.
        /// </summary>
        private Nullable<DateTime> CurrentEndDate
        {
            get { return (hdnCurrentEndDate.Value.Equals(string.Empty) ? null : (Nullable<DateTime>)DateTime.Parse(hdnCurrentEndDate.Value)); }
            set { hdnCurrentEndDate.Value = value.Value.ToString(); }
        }

        /// <summary>
        /// Hidden-field flag: ConfigurePage sets it true in edit mode, btnNewContract_Click sets it
        /// false and btnClearControls_Click empties it, which reads back as null.
        /// </summary>
        private Nullable<bool> Flag
        {
            get { return (hdnFlag.Value.Equals(string.Empty) ? null : (Nullable<bool>)bool.Parse(hdnFlag.Value)); }
            set { hdnFlag.Value = value.Value.ToString(); }
        }

        /// <summary>
        /// Has no empty check, so the hidden field must already hold "True" or "False"
        /// (BindCompanyInformation writes it) or bool.Parse throws FormatException.
        /// </summary>
        private bool HasNextContract
        {
            get { return bool.Parse(hdnHasNextContract.Value); }
            set { hdnHasNextContract.Value = value.ToString(); }
        }

        /// <summary>
        /// Physical paths of the mail templates; SendEmails picks exactly one of these per message
        /// depending on new company, cancellation, edition or license type.
        /// </summary>
        public string NewCompanyTemplateUrl { get { return Server.MapPath("~/Resources/MailTemplates/CompaniesMailTemplate.htm"); } }
        public string NewCompanyUTemplateUrl { get { return Server.MapPath("~/Resources/MailTemplates/CompaniesUMailTemplate.htm"); } }
        public string UpdateCompanyTemplateUrl { get { return Server.MapPath("~/Resources/MailTemplates/CompaniesUpdateMailTemplate.htm"); } }
        public string CompaniesUnlimitedLicensesTemplateUrl { get { return Server.MapPath("~/Resources/MailTemplates/CompaniesUnlimitedLicensesMailTemplate.htm"); } }
        public string CompaniesLimitedLicensesTemplateUrl { get { return Server.MapPath("~/Resources/MailTemplates/CompaniesLimitedLicensesMailTemplate.htm"); } }
        public string CompaniesCancelTemplateUrl { get { return Server.MapPath("~/Resources/MailTemplates/CompaniesCancelMailTemplate.htm"); } }
        public string CompaniesDemoLicenseTemplateUrl { get { return Server.MapPath("~/Resources/MailTemplates/DemoLicenseMailTemplate.htm"); } }
        /// <summary>
        /// Physical path of the logo image that SendEmails hands to the mailer with each message.
        /// </summary>
        public string PyxoomLogoUrl { get { return Server.MapPath("~/Resources/Images/logo-company.png"); } }

        #endregion

        #region IView Public Methods
        /// <summary>
        /// Counters shown as label text; an empty label reads as 0, any other text must be an
        /// integer or int.Parse throws.
        /// </summary>
        public int CurrentFAUsers
        {
            get { return ((lblCurrentFAUsers.Text.Equals(string.Empty) ? 0 : int.Parse(lblCurrentFAUsers.Text))); }
            set { lblCurrentFAUsers.Text = value.ToString(); }
        }

        public int CurrentCNUsers
        {
            get { return ((lblCurrentCNUsers.Text.Equals(string.Empty) ? 0 : int.Parse(lblCurrentCNUsers.Text))); }
            set { lblCurrentCNUsers.Text = value.ToString(); }
        }

        public int CurrentSPUsers
        {
            get { return ((lblCurrentSPUsers.Text.Equals(string.Empty) ? 0 : int.Parse(lblCurrentSPUsers.Text))); }
            set { lblCurrentSPUsers.Text = value.ToString(); }
        }

        public int CurrentAssessments
        {
            get { return ((lblCurrentAssessments.Text.Equals(string.Empty) ? 0 : int.Parse(lblCurrentAssessments.Text))); }
            set { lblCurrentAssessments.Text = value.ToString(); }
        }

        /// <summary>
        /// Hidden copies of the contact and sales executive data as loaded by
        /// BindCompanyInformation, kept apart from the editable text boxes so the loaded values
        /// survive postbacks.
        /// </summary>
        public string CurrentContactName
        {
            get { return hdnCurrentContactName.Value; }
            set { hdnCurrentContactName.Value = value; }
        }

        public string CurrentContactEmail
        {
            get { return hdnCurrentContactEmail.Value; }
            set { hdnCurrentContactEmail.Value = value; }
        }

        public string CurrentContactPhone
        {
            get { return hdnCurrentContactPhone.Value; }
            set { hdnCurrentContactPhone.Value = value; }
        }

        public string CurrentExecutiveName
        {
            get { return hdnCurrentExecutiveName.Value; }
            set { hdnCurrentExecutiveName.Value = value; }
        }

        public string CurrentExecutiveEmail
        {
            get { return hdnCurrentExecutiveEmail.Value; }
            set { hdnCurrentExecutiveEmail.Value = value; }
        }

        public string CurrentExecutivePhone
        {
            get { return hdnCurrentExecutivePhone.Value; }
            set { hdnCurrentExecutivePhone.Value = value; }
        }

        /// <summary>
        /// Empty hidden field reads as false; btnSave_Click forces it to false when no contract is
        /// loaded, and SendEmails uses it to choose the update template.
        /// </summary>
        public bool IsEdition
        {
            get { return (hdnIsEdition.Value.Equals(string.Empty) ? false : bool.Parse(hdnIsEdition.Value)); }
            set { hdnIsEdition.Value = value.ToString(); }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Runs on every load after the presenter's Initialize, including postbacks; with neither
        /// ID it sets up a new company, with both IDs it shows edit controls, and with only one of
        /// them it changes nothing.
        /// </summary>
        private void ConfigurePage()
        {            
            // The readonly attribute stops typing into the date boxes in the browser; the server
            // still reads their Text in dd/MM/yyyy form.
            txtLicenseBeginDate.Attributes.Add("readonly", "true");
            txtLicenseEndDate.Attributes.Add("readonly", "true");

            // New company: IsNextContract is set so the validity block in btnSave_Click runs,
            // payment buttons are hidden and all counters start at zero.
            if (!CompanyID.HasValue && !ContractID.HasValue) // Estado inicial para agregar una nueva Compañía
            {
                IsNextContract = true;
                btnSave.Visible = true;
                btnNewContract.Visible = false;
                lblContractListTitle.Visible = false;
                hplCancelCurrentContract.Visible = false;
                btnFirstPayment.Visible = false;
                btnSecondPayment.Visible = false;
                btnThirdPayment.Visible = false;
                CurrentAssessments = 0;
                CurrentFAUsers = 0;
                CurrentCNUsers = 0;
                CurrentSPUsers = 0;
                CurrentContractStatus = "Sin estatus";
            }
            else if (CompanyID.HasValue && ContractID.HasValue) // Estado inicial para modificar mostando la información
            {
                lblContractListTitle.Visible = true;
                hplCancelCurrentContract.Visible = true;
                
                Flag = true;
                
                // A new contract may only be started when the loaded record reports no next
                // contract already registered.
                if (!HasNextContract)
                    btnNewContract.Visible = true;
                else
                    btnNewContract.Visible = false;
            }
        }

        /// <summary>
        /// Builds a placeholder-to-value dictionary, picks a template and subject, then mails the
        /// company contact with the ManagerEmail app setting as second address. New company uses
        /// the demo template with one numbered entry per demo user; otherwise a cancelled contract,
        /// an edition, or license type 1 or 2 decides. Any exception, including a failed send, is
        /// caught and shown as a message instead of propagating.
        /// </summary>
        private void SendEmails(bool isNewCompany, bool isEdition)
        {            
            string sSubject = string.Empty;
            string sTemplateUrl = string.Empty;

            try
            {
                /// Diccionario de datos para reemplazar contenido del Mail.
                Dictionary<string, string> replaces = new Dictionary<string, string>();

                /// Datos al Contacto de la empresa.
                replaces.Add("name", ContactFirstName);
                // Dictionary.Add throws on a duplicate key, so each placeholder name added below
                // must differ from the ones already present.
                replaces.Add("company", CompanyName);
                replaces.Add("licenseType", ddlLicenseType.SelectedItem.Text);
                // ContractExpirationDate carries 23:59:59, but this format keeps only the day,
                // month and year.
                replaces.Add("begin_date", ContractBeginDate.ToString("dd/MM/yyyy"));
                replaces.Add("end_date", ContractExpirationDate.ToString("dd/MM/yyyy"));

                /// Datos al Vendedor.
                replaces.Add("contactName", SalesExecutiveName);
                replaces.Add("contactEmail", SalesExecutiveEmail);
                replaces.Add("contactPhone", SalesExecutivePhone);

                if (isNewCompany)
                {
                    /// Tomamos nuevo template.
                    sTemplateUrl = CompaniesDemoLicenseTemplateUrl;

                    DataTable dt = dtDemoUsers;
                    int i = 1;

                    // Rows are numbered from 1 in table order: two demo users give User1, Pass1,
                    // Rol1, User2, Pass2, Rol2.
                    foreach (DataRow dr in dt.Rows)
                    {
                        replaces.Add("User" + i, dr["login"].ToString());
                        replaces.Add("Pass" + i, dr["password"].ToString());
                        replaces.Add("Rol" + i, dr["descripcion"].ToString());

                        i++;
                    }

                    replaces.Add("application_path", objPresenter.GetUrlCompany());

                    sSubject = "Registro de Empresa";

                    // GetUserAccount is raised only if something subscribed, and before the
                    // company administrator info is read on the next lines.
                    if (GetUserAccount != null)
                        GetUserAccount();

                    replaces.Add("sadmin", objPresenter.GetCompanySaInfo()[0]);

                    sSubject = "Registro de Empresa";

                }
                else
                {
                    // CancelContract is a hidden-field flag set by CancelCurrentContract before it
                    // calls this method, so the cancel template wins over edition and license
                    // type.
                    if (CancelContract)
                    {
                        sTemplateUrl = CompaniesCancelTemplateUrl;
                        sSubject = "Cancelación de Licencia";
                    }
                    else
                    {
                        if (isEdition)   // Si es Edición, correo de actualización.
                        {
                            sSubject = "Actualización de Información";
                            sTemplateUrl = UpdateCompanyTemplateUrl;
                            replaces.Add("jobPosition", "Ejecutivo de Venta");
                        }
                        else            // Seleccionar correo según el tipo de Licencia.
                        {
                            sSubject = "Nueva Licencia";

                            switch (LicenseTypeID)
                            {
                                case 1: /// Limitada.
                                    sTemplateUrl = CompaniesLimitedLicensesTemplateUrl;

                                    // A limited license needs all four counts filled; an empty
                                    // text box gives null, .Value throws, and the outer catch
                                    // reports the error.
                                    replaces.Add("FAusr", FullAccessUsers.Value.ToString());
                                    replaces.Add("CNusr", BrowseUsers.Value.ToString());
                                    replaces.Add("SPusr", SupportUsers.Value.ToString());
                                    replaces.Add("assessments_number", AssessmentsNumber.Value.ToString());
                                    break;
                                case 2: /// Ilimitada.                            
                                    sTemplateUrl = CompaniesUnlimitedLicensesTemplateUrl;
                                    break;
                            }
                        } // else IsEdition.
                    }// else cancelContract
                }

                // The app setting ManagerEmail must exist, otherwise ToString on null throws and
                // the catch below reports it.
                MailUtils mailer = new MailUtils(sTemplateUrl,
                    CompanyContactEmail,
                    WebConfigurationManager.AppSettings["ManagerEmail"].ToString(),
                    sSubject,
                    replaces,
                    PyxoomLogoUrl,
                    CurrentCompanyConfiguration.CompanyID,
                    KeyCode);

                mailer.SendMail();

                // Closes the saving dialog opened in btnSave_Click and confirms success; on
                // failure the catch shows the error text instead.
                modSavingData.Hide();
                ShowMessage("La empresa ha sido actualizada.");

            }
            catch (Exception ex) { ShowMessage("Error al enviar email a " + ContactFirstName + ex.Message + ex.Source); }
        }

        /// <summary>
        /// Null means the page's own cancel link, which saves the current contract with the cancel
        /// flag, emails and reloads company data; a number comes from a grid row and cancels that
        /// contract through the presenter. Both paths refresh the contract list, and nothing
        /// happens at all when SaveContract has no subscriber.
        /// </summary>
        private void CancelCurrentContract(Nullable<int> contractID)
        {
            // Persisted in a hidden field, so the flag stays true on later postbacks until
            // btnClearControls_Click empties it.
            CancelContract = true;

            if (SaveContract != null)
            {
                /// Se seleccionó Contrato actual.
                if (!contractID.HasValue)
                {
                    SaveContract();
                    SendEmails(false, false);
                    objPresenter.GetCompanyInformation();
                }
                else
                {
                    /// Se seleccionó dentro del Grid.
                    objPresenter.CancelContractInList(contractID.Value);
                }

                objPresenter.GetCompanyContracts();

                ShowMessage("La cancelación del contrato ha sido registrada");
            }

        }
        #endregion

        /// <summary>
        /// Order matters: the company ID is copied from the query string first, the presenter is
        /// then built and initialized from it, and ConfigurePage last reads the IDs and flags that
        /// result.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            /// Agregar métodos cliente para comprobar los checkbox de Compentencia    
            cbComp.Attributes.Add("onclick", "CheckPsi()");
            cbPsi.Attributes.Add("onclick", "UnCheckPsi()");

            // A missing companyID query value leaves the hidden field empty, which CompanyID reads
            // as null, meaning a new company; a non-numeric value makes CompanyID throw
            // FormatException later.
            if (Server.HtmlEncode(Request.QueryString["companyID"]) != null)
                hdnCompanyID.Value = Server.HtmlEncode(Request.QueryString["companyID"].ToString());
            else
            {
                hdnCompanyID.Value = string.Empty;
                CompanyRegisterDate = DateTime.Now.ToString("dd/MM/yyyy");
                ContractRegisterDate = DateTime.Now.ToString("dd/MM/yyyy");
            }

            // The presenter is told whether this is a postback so it can decide what to load; it
            // reads and writes the page only through the view members.
            objPresenter = new CompanyInformationPresenter(this, IsPostBack);
            objPresenter.Initialize();

            ConfigurePage();
        }

        /// <summary>
        /// Goes by list position, not by the value LicenseTypeID reads: only index 1 shows the
        /// user-limit panel, index 0 and index 2 hide it.
        /// </summary>
        protected void ddlLicenseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((ddlLicenseType.SelectedIndex == 0) || (ddlLicenseType.SelectedIndex == 2))
                pnlLimitedByUsersLicense.Visible = false;
            else
                pnlLimitedByUsersLicense.Visible = true;
        }

        /// <summary>
        /// Opens the saving dialog, decides whether the contract entry is valid, checks the model
        /// and module rules, then saves company and contract, creates the demo, optionally imports
        /// extra profiles, and emails before redirecting. Every early exit or failed check ends
        /// with the dialog hidden again.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            modSavingData.Show();

            bool blnValidAdd = false;
            bool isNewCompany = false;
                       
            StreamReader srAttachedDocument;

            // When IsNextContract is null, as after btnClearControls_Click, blnValidAdd stays
            // false and nothing below saves.
            if (IsNextContract.HasValue)
            {
                /// Si no hay contrato activo o la FECHA DE INICIO es mayor a la fecha de vencimiento actual, se agrega como próximo contrato.
                if ((CurrentContractStatus.Equals(string.Empty) || CurrentContractStatus.Split(' ')[0].Equals("Inactivo"))
                    || (ContractBeginDate > CurrentEndDate))
                {
                    // Reached when the status is empty, its first word is "Inactivo", or the new
                    // begin date is after the stored current end date; with CurrentEndDate null
                    // the lifted comparison is false. Example: "Inactivo (Vencido)" splits to
                    // "Inactivo", so the entry becomes the next contract.
                    IsNextContract = true;
                    blnValidAdd = true;

                }
                else
                {
                    // BindCompanyInformation disables pnlPanel for a loaded contract, so a
                    // disabled panel means editing that contract, allowed only when its status
                    // starts with "Activo"; btnNewContract_Click re-enables it.
                    if (!pnlPanel.Enabled)
                    {
                        if (CurrentContractStatus.Split(' ')[0].Equals("Activo"))
                            blnValidAdd = true;
                        else
                        {
                            ShowMessage("Si desea añadir un nuevo contrato, asegúrese de no tener un contrato activo o traslapado.");
                            blnValidAdd = false;
                        }
                    }
                    else
                        blnValidAdd = true;
                }

                /// Caso especial: Si la FECHA DE INICIO es menor que la fecha de vencimiento actual y el contrato está inactivo,
                /// entonces se actualiza el contrato actual.
                if (CurrentEndDate > ContractBeginDate && CurrentContractStatus.Split(' ')[0].Equals("Inactivo"))
                {
                    // An inactive contract whose end date falls after the new begin date is
                    // updated in place rather than queued: an end date of day 31 and a begin date
                    // of day 1 in the same month both clear IsNextContract.
                    IsNextContract = false;
                    blnValidAdd = true;
                }
            }

            // The value -1 is the "-- Seleccione --" entry BindModels adds; this overrides any
            // earlier validity and execution continues to the final hide.
            if (ModelID == -1)
            {
                ShowMessage("Seleccione un Modelo de Competencias.");
                blnValidAdd = false;
            }

            // Requisitions alone, or with only competences, is rejected; it must come with
            // psychometrics or the other module, and this path returns so it hides the dialog
            // itself.
            if (cbReq.Checked && ((!cbPsi.Checked && !cbEnt.Checked)))
            {
                modSavingData.Hide();
                ShowMessage("No se puede seleccionar requisiones como un solo modulo, agregue otra opcion adicional");
                return;
            }

            /// Los campos contenidos dentro del Panel desaparecen cuando se selecciona agregar próximo contrato y comienzan vacíos,
            /// en este caso la búsqueda de agrega como nuevo contrato.
            if (blnValidAdd)
            {
                // Without a loaded contract the save is an insert, so the edition flag that picks
                // the update email is cleared.
                if (ContractID == null)
                    IsEdition = false;

                // Both save events need subscribers; without them nothing is saved and no message
                // is shown.
                if (SaveCompany != null && SaveContract != null)
                {
                    // ExistsCompany is invoked with no null check, so a handler must be attached
                    // before a valid save reaches here.
                    if (!ExistsCompany())
                    {
                        #region Compañía Nueva

                        // Only a company without an ID is inserted; later steps read
                        // CompanyID.Value, so after SaveCompany the new ID must be readable
                        // through CompanyID.
                        if (CompanyID == null)
                        {
                            SaveCompany();
                            isNewCompany = true;
                        }
                        #endregion

                        // If the date check fails only the message is shown, though a new company
                        // may already have been saved above.
                        if (objPresenter.ValidateDate())
                        {
                            // Order: contract, demo users (CreateDemo is raised without a null
                            // check), optional profile import, EncryptUser on the demo users,
                            // recalculation for the company, then the email that lists those
                            // users.
                            SaveContract();
                            CreateDemo();

                            // The import runs only when this fixed local text file exists on the
                            // server; Encoding.Default reads it with the system's default code
                            // page, and fnCreateFileExtraProfiles closes the reader.
                            srAttachedDocument = File.Exists("C:\\ExtraProfiles.txt") ? new StreamReader("C:\\ExtraProfiles.txt", Encoding.Default) : null;
                            if (srAttachedDocument != null)
                            {
                                fnCreateFileExtraProfiles(srAttachedDocument);
                            }

                            objPresenter.EncryptUser(this.dtDemoUsers);
                            objPresenter.Recalculate_Comp(CompanyID.Value);


                            SendEmails(isNewCompany, IsEdition);
                            // Response.Redirect with one argument ends the response, so the final
                            // hide below is not reached after a successful save.
                            Response.Redirect("Companies.aspx");

                        }
                        else
                        {
                            ShowMessage("La fecha del nuevo contrato debe ser mayor al actual");
                        }
                    }
                    else
                    {
                        ShowMessage("Ya existe una compañía con el mismo nombre.");
                    }
                }
            }

            // Closes the dialog for every path that neither returned early nor redirected.
            modSavingData.Hide();
        }

        /// <summary>
        /// For each data row, renders the limited-license detail, the Activo/Inactivo label, a
        /// read-only cancel checkbox and the cancel link's visibility, all from the bound row's
        /// columns; header and footer rows are skipped.
        /// </summary>
        protected void gdvCompanyContracts_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                int licenceType = int.Parse(DataBinder.Eval(e.Row.DataItem, "id_tipo_licencia").ToString());
                string detail = DataBinder.Eval(e.Row.DataItem, "detalle_contrato").ToString();

                bool status = bool.Parse(DataBinder.Eval(e.Row.DataItem, "bit_activo").ToString());
                bool cancel = bool.Parse(DataBinder.Eval(e.Row.DataItem, "bit_cancelado").ToString());

                Label lblStatus = (Label)e.Row.FindControl("lblStatus");
                CheckBox chkCancel = (CheckBox)e.Row.FindControl("chkCancel");
                Literal ltlLiteral = (Literal)e.Row.FindControl("ltlLiteral");
                LinkButton hplCancelContract = (LinkButton)e.Row.FindControl("hplCancelContract");

                if (ltlLiteral != null)
                {
                    switch (licenceType)
                    {
                        case 1:
                            #region Licencia Limitada
                            // The detail must hold at least four comma-separated items, each with
                            // its value after the first underscore, in the order FA, SP, CN,
                            // evaluations: "a_10,b_2,c_5,d_100" gives 10, 2, 5 and 100; fewer
                            // items throw IndexOutOfRangeException.
                            string[] licences = detail.Split(',');

                            string FA = licences[0].Split('_')[1];
                            string SP = licences[1].Split('_')[1];
                            string CN = licences[2].Split('_')[1];
                            string No = licences[3].Split('_')[1];

                            ltlLiteral.Text = "<table cellpadding='0' cellspacing='0' width='100%'>" +
                                                "<tr><td class='bold'>Full Access</td><td>" + FA + "</td></tr>" +
                                                "<tr><td class='bold'>Soporte</td><td>" + SP + "</td></tr>" +
                                                "<tr><td class='bold'>Consulta</td><td>" + CN + "</td></tr>" +
                                                "<tr><td class='bold'>No. de Evaluaciones</td><td>" + No + "</td></tr>" +
                                              "</table>";
                            break;
                            #endregion
                        // Unlimited licenses leave the literal empty, and any other type is
                        // ignored the same way.
                        case 2:
                            break;
                    }
                }

                if (lblStatus != null)
                    lblStatus.Text = (status) ? "Activo" : "Inactivo";

                if (chkCancel != null)
                {
                    chkCancel.Checked = cancel;
                    chkCancel.Attributes.Add("readonly", "true");
                }

                if (hplCancelContract != null)
                    hplCancelContract.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "cancelable").ToString());

            }
        }

        /// <summary>
        /// Passing null selects the current-contract path in CancelCurrentContract.
        /// </summary>
        protected void hplCancelCurrentContract_Click(object sender, EventArgs e)
        {
            CancelCurrentContract(null);
        }

        /// <summary>
        /// Switches the form to entering a new contract: clearing ContractID makes the next save an
        /// insert, the panel and date pickers unlock, the status resets, and the begin date is
        /// prefilled from hdnNextBeginDate.
        /// </summary>
        protected void btnNewContract_Click(object sender, EventArgs e)
        {
            ContractID = null;
            IsNextContract = false;
            btnNewContract.Visible = false;
            btnSave.Visible = true;
            imgLicenseBeginDate.Visible = true;
            imgLicenseEndDate.Visible = true;
            pnlPanel.Enabled = true;

            Flag = false;
            CurrentContractStatus = "Sin estatus";

            txtLicenseBeginDate.Text = string.Format("{0:M/d/yyyy}", hdnNextBeginDate.Value);
            txtLicenseEndDate.Text = string.Empty;

            objPresenter.GetCompanyTests();                   
        }

        /// <summary>
        /// The payment number is left in a hidden field for the SaveContract handler to read; these
        /// buttons are hidden in new-company mode, and company data and the contract list are
        /// reloaded afterwards.
        /// </summary>
        protected void btnFirstPayment_Click(object sender, EventArgs e)
        {
            NumberOfPayment = 1;
            SaveContract();
            objPresenter.GetCompanyInformation();
            objPresenter.GetCompanyContracts();

            ShowMessage("Primer Pago realizado");
        }

        protected void btnSecondPayment_Click(object sender, EventArgs e)
        {
            NumberOfPayment = 2;
            SaveContract();
            objPresenter.GetCompanyInformation();
            objPresenter.GetCompanyContracts();

            ShowMessage("Segunfo Pago realizado");
        }

        protected void btnThirdPayment_Click(object sender, EventArgs e)
        {
            NumberOfPayment = 3;
            SaveContract();
            objPresenter.GetCompanyInformation();
            objPresenter.GetCompanyContracts();

            ShowMessage("Tercer Pago realizado");
        }

        /// <summary>
        /// Returns the form to an empty new-company state while hiding the save button;
        /// IsNextContract becomes null, so a later save would not pass the validity block anyway.
        /// </summary>
        protected void btnClearControls_Click(object sender, EventArgs e)
        {
            CompanyID = null;
            ContractID = null;

            CompanyName = string.Empty;
            pnlCompanyPanel.Enabled = true;
            CompanyRegisterDate = DateTime.Now.ToString("dd/MM/yyyy");
            ContractRegisterDate = DateTime.Now.ToString("dd/MM/yyyy");
            SalesExecutiveName = string.Empty;
            SalesExecutiveEmail = string.Empty;
            SalesExecutivePhone = string.Empty;
            ContactFirstName = string.Empty;
            ContactSecondName = string.Empty;
            ContactLastName = string.Empty;
            ContactMaternalSurName = string.Empty;

            CompanyContactEmail = string.Empty;
            CompanyContactPhone = string.Empty;
            FullAccessUsers = null;
            SupportUsers = null;
            BrowseUsers = null;
            AssessmentsNumber = null;
            IsNextContract = null;
            CurrentContractStatus = string.Empty;
            ContractRegisterDate = string.Empty;
            LicenseTypeID = 0;
            // Emptying the cancel flag keeps the next email from using the cancellation template.
            hdnCancelContract.Value = string.Empty;
            txtLicenseBeginDate.Text = string.Empty;
            txtLicenseEndDate.Text = string.Empty;
            hdnFlag.Value = string.Empty;

            lblContractListTitle.Visible = false;
            // Binding a null source empties the grid before it is hidden.
            gdvCompanyContracts.DataSource = null;
            gdvCompanyContracts.DataBind();
            hplCancelCurrentContract.Visible = false;
            pnlPanel.Enabled = true;
            gdvCompanyContracts.Visible = false;

            btnSave.Visible = false;
            CurrentContractStatus = "Sin estatus";
        }

        /// <summary>
        /// The CommandArgument must be a numeric contract ID, otherwise int.Parse throws
        /// FormatException.
        /// </summary>
        protected void OnCommand(object sender, CommandEventArgs e)
        {
            if (e.CommandName.Equals("CANCEL_CONTRACT"))
            {
                CancelCurrentContract(int.Parse(e.CommandArgument.ToString()));
            }
        }

        #region Public Properties
        /// <summary>
        /// Empty hidden field means null; the getter throws FormatException on non-numeric text,
        /// for example a tampered query value.
        /// </summary>
        public Nullable<int> CompanyID
        {
            get { return hdnCompanyID.Value.Equals(string.Empty) ? null : (Nullable<int>)int.Parse(hdnCompanyID.Value); }
            set { if (value == null) hdnCompanyID.Value = string.Empty; else hdnCompanyID.Value = value.ToString(); }
        }

        public Nullable<int> ContractID
        {
            get { return hdnContractID.Value.Equals(string.Empty) ? null : (Nullable<int>)int.Parse(hdnContractID.Value); }
            set { if (value == null) hdnContractID.Value = string.Empty; else hdnContractID.Value = value.Value.ToString(); }
        }

        /// <summary>
        /// Three states: null (empty) means no entry mode is set and btnSave_Click skips its
        /// validity block; true queues the entry as next contract; false updates or inserts the
        /// current one.
        /// </summary>
        public Nullable<bool> IsNextContract
        {
            get { return hdnIsNextContract.Value.Equals(string.Empty) ? null : (Nullable<bool>)bool.Parse(hdnIsNextContract.Value); }
            set { if (value == null) hdnIsNextContract.Value = string.Empty; else hdnIsNextContract.Value = value.Value.ToString(); }
        }

        /// <summary>
        /// True only if a list item with value "MMPI" exists and is selected; BindCompanyTests
        /// leaves only that item enabled.
        /// </summary>
        public bool SaveWithIPM
        {
            get
            {
                bool ipm = false;

                if (chkTests.Items.Count > 0)
                {
                    foreach (ListItem li in chkTests.Items)
                    {
                        if (li.Value == "MMPI")
                        {
                            if (li.Selected) ipm = true;
                        }
                    }
                }

                return ipm;
            }
        }

        public bool CancelContract
        {
            get { return hdnCancelContract.Value.Equals(string.Empty) ? false : bool.Parse(hdnCancelContract.Value); }
            set { hdnCancelContract.Value = value.ToString(); }
        }

        public string CompanyName
        {
            get { return txtCompanyName.Text; }
            set { txtCompanyName.Text = value; }
        }

        public string ContactFirstName
        {
            get { return txtCompanyContactFirstName.Text; }
            set { txtCompanyContactFirstName.Text = value; }
        }

        public string CompanyContactEmail
        {
            get { return txtCompanyContactEmail.Text; }
            set { txtCompanyContactEmail.Text = value; }
        }

        public string CompanyContactPhone
        {
            get { return txtCompanyContactPhone.Text; }
            set { txtCompanyContactPhone.Text = value; }
        }

        public string SalesExecutiveName
        {
            get { return txtSalesExecutiveName.Text; }
            set { txtSalesExecutiveName.Text = value; }
        }

        public string SalesExecutiveEmail
        {
            get { return txtSalesExecutiveEmail.Text; }
            set { txtSalesExecutiveEmail.Text = value; }
        }

        public string SalesExecutivePhone
        {
            get { return txtSalesExecutivePhone.Text; }
            set { txtSalesExecutivePhone.Text = value; }
        }

        /// <summary>
        /// The first word, "Activo" or "Inactivo", drives btnSave_Click; BindCompanyInformation may
        /// append a parenthesized suffix after a space.
        /// </summary>
        public string CurrentContractStatus
        {
            get { return lblCurrentContractStatus.Text; }
            set { lblCurrentContractStatus.Text = value; }
        }

        /// <summary>
        /// Write-only: the registration dates are displayed, never read back.
        /// </summary>
        public string CompanyRegisterDate
        {
            set { lblLastUpdateDate.Text = value; }
        }

        public string ContractRegisterDate
        {
            set { lblContractRegisterDate.Text = value; }
        }

        /// <summary>
        /// SelectedValue must be numeric, otherwise int.Parse throws; setting a value not in the
        /// list makes the drop-down throw.
        /// </summary>
        public int LicenseTypeID
        {
            get { return int.Parse(ddlLicenseType.SelectedValue); }
            set { ddlLicenseType.SelectedValue = value.ToString(); }
        }

        /// <summary>
        /// ParseExact with a null provider uses the current culture; the text must match dd/MM/yyyy
        /// exactly, so 05/03 followed by a four-digit year is day 5 of March.
        /// </summary>
        public DateTime ContractBeginDate
        {
            get { return DateTime.ParseExact(txtLicenseBeginDate.Text, "dd/MM/yyyy", null); }
            set { txtLicenseBeginDate.Text = value.ToString("dd/MM/yyyy"); }
        }

        /// <summary>
        /// Pushes the parsed day to 23:59:59 so a contract ending on day D counts as running for
        /// all of D in comparisons against DateTime.Now.
        /// </summary>
        public DateTime ContractExpirationDate
        {
            get { 
                DateTime today = DateTime.ParseExact(txtLicenseEndDate.Text, "dd/MM/yyyy", null); 
                today = today.AddHours(23);
                today = today.AddMinutes(59);
                today = today.AddSeconds(59);
                return today; 
            }
            set { txtLicenseEndDate.Text = value.ToString("dd/MM/yyyy"); }
        }

        /// <summary>
        /// Empty hidden field means null; the three payment buttons set it to 1, 2 or 3 before
        /// SaveContract.
        /// </summary>
        public Nullable<int> NumberOfPayment
        {
            get { return hdnNumberOfPayment.Value.Equals(string.Empty) ? null : (Nullable<int>)int.Parse(hdnNumberOfPayment.Value); }
            set { if (value == null) hdnNumberOfPayment.Value = string.Empty; else hdnNumberOfPayment.Value = value.Value.ToString(); }
        }

        /// <summary>
        /// License type 2 reports int.MaxValue whatever the box holds; otherwise underscores are
        /// stripped before parsing, so "12__" gives 12 and an empty box gives null.
        /// </summary>
        public Nullable<int> FullAccessUsers
        {
            get
            {
                if (LicenseTypeID == 2)
                    return int.MaxValue;
                else
                    return txtFullAccessUsers.Text.Equals(string.Empty) ? null : (Nullable<int>)int.Parse(txtFullAccessUsers.Text.Replace("_", ""));
            }

            set { if (value == null) txtFullAccessUsers.Text = string.Empty; else txtFullAccessUsers.Text = value.ToString(); }
        }

        /// <summary>
        /// Same rule as FullAccessUsers for the support-user box.
        /// </summary>
        public Nullable<int> SupportUsers
        {
            get
            {
                if (LicenseTypeID == 2)
                    return int.MaxValue;
                else
                    return txtSupportUsers.Text.Equals(string.Empty) ? null : (Nullable<int>)int.Parse(txtSupportUsers.Text.Replace("_", ""));
            }

            set { if (value == null) txtSupportUsers.Text = string.Empty; else txtSupportUsers.Text = value.ToString(); }
        }

        /// <summary>
        /// Same rule as FullAccessUsers for the browse-user box.
        /// </summary>
        public Nullable<int> BrowseUsers
        {
            get
            {
                if (LicenseTypeID == 2)
                    return int.MaxValue;
                else
                    return txtBrowseUsers.Text.Equals(string.Empty) ? null : (Nullable<int>)int.Parse(txtBrowseUsers.Text.Replace("_", ""));
            }

            set { if (value == null) txtBrowseUsers.Text = string.Empty; else txtBrowseUsers.Text = value.ToString(); }
        }

        /// <summary>
        /// Same rule as FullAccessUsers for the assessments box.
        /// </summary>
        public Nullable<int> AssessmentsNumber
        {
            get
            {
                if (LicenseTypeID == 2)
                    return int.MaxValue;
                else
                    return txtAssessmentsNumber.Text.Equals(string.Empty) ? null : (Nullable<int>)int.Parse(txtAssessmentsNumber.Text.Replace("_", ""));
            }

            set { if (value == null) txtAssessmentsNumber.Text = string.Empty; else txtAssessmentsNumber.Text = value.ToString(); }
        }

        public bool IsLite
        {
            get { return cbLite.Checked; }
            set { cbLite.Checked = value; }
        }

        public string ContactSecondName
        {
            get { return txtCompanyContactSecondName.Text; }
            set { txtCompanyContactSecondName.Text = value; }
        }

        public string ContactLastName
        {
            get { return txtCompanyContactLastName.Text; }
            set { txtCompanyContactLastName.Text = value; }
        }

        public string ContactMaternalSurName
        {
            get { return txtCompanyContactMaternalSurName.Text; }
            set { txtCompanyContactMaternalSurName.Text = value; }
        }

        /// <summary>
        /// UserID, ContactLogin and ContactDorbetra use the plain fields above, so they hold values
        /// only within the current request.
        /// </summary>
        public int UserID
        {
            get { return _intcontactid; }
            set { _intcontactid = value; }
        }

        public string ContactLogin
        {
            get { return _contactlogin; }
            set { _contactlogin = value; }
        }

        public string ContactDorbetra
        {
            get { return _contactpsw; }
            set { _contactpsw = value; }
        }

        /// <summary>
        /// "-1" is the placeholder and "0" the generic model, both added by BindModels;
        /// btnSave_Click rejects -1.
        /// </summary>
        public int ModelID
        {
            get { return int.Parse(DddlModelo.SelectedValue); }
            set { DddlModelo.SelectedValue = value.ToString(); }
        }

        public bool WithGenericProfiles
        {
            get { return cbGenericProfiles.Checked; }
        }

        /// <summary>
        /// Plain field with no postback storage, so it must be filled in the same request that
        /// reads it.
        /// </summary>
        public DataTable dtDemoUsers
        {
            get { return _dtDemoUsers; }
            set { _dtDemoUsers = value; }
        }

        /// <summary>
        /// Module checkboxes read by the presenter; btnSave_Click rejects requisitions unless
        /// psychometrics or the other module is also checked.
        /// </summary>
        public bool With_PSI
        {
            get { return cbPsi.Checked; }
        }

        public bool With_COMP
        {
            get { return cbComp.Checked; }
        }

        public bool With_ENT
        {
            get { return cbEnt.Checked; }
        }

        public bool With_REQ
        {
            get { return cbReq.Checked; }
        }

        #endregion

        #region Public Methods
        public void BindLicenseTypes(Dictionary<string, string> data)
        {
            SetDictionaryInList(this.ddlLicenseType, data, SelectionOptions.Seleccione);
        }

        /// <summary>
        /// Adds "0" and "-1" to the caller's dictionary, so Add throws if either key is already
        /// there; items are then appended in reverse enumeration order. Example: {A, B} becomes "--
        /// Seleccione --", "Modelo Genérico", B, A, so the placeholder comes first.
        /// </summary>
        public void BindModels(Dictionary<string, string> data)
        {
            data.Add("0", "Modelo Genérico");
            data.Add("-1", "-- Seleccione --");

            for (int i = data.Count - 1; i >= 0; i--)
            {
                KeyValuePair<string, string> item = data.ElementAt(i);
                DddlModelo.Items.Add(new ListItem(item.Value, item.Key));
            }

            DddlModelo.DataBind();

        }
        /// <summary>
        /// Rebuilds the list from the rows: each row gives text, value and stored selection, and
        /// only the MMPI item stays enabled so it alone can be toggled by the user.
        /// </summary>
        public void BindCompanyTests(DataTable data)
        {
            chkTests.Items.Clear();

            string strName;
            string strAbrev;
            bool blnSelected;
            ListItem li;

            foreach (DataRow dr in data.Rows)
            {
                strName = Convert.ToString(dr["nombre"]);
                strAbrev = Convert.ToString(dr["abreviatura"]);
                blnSelected = Convert.ToBoolean(dr["seleccionado"]);

                li = new ListItem();
                li.Text = strName;
                li.Value = strAbrev;
                li.Selected = blnSelected;

                if (strAbrev.Equals("MMPI"))
                    li.Enabled = true;
                else
                    li.Enabled = false;

                chkTests.Items.Add(li);
            }
        }
        /// <summary>
        /// Binding also reveals the grid and its title, which ConfigurePage and
        /// btnClearControls_Click may have hidden.
        /// </summary>
        public void BindCompanyContracts(object data)
        {
            gdvCompanyContracts.DataSource = data;
            gdvCompanyContracts.DataBind();
            lblContractListTitle.Visible = true;
            gdvCompanyContracts.Visible = true;
        }

        /// <summary>
        /// Uses only the first row, and an empty table changes nothing. Fills the editable fields
        /// and their hidden Current copies, the dates, license type and, for limited licenses, the
        /// counts; then builds the status text, locks the contract panel and company name, and
        /// shows or hides the new-contract button.
        /// </summary>
        public void BindCompanyInformation(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                ContractID = int.Parse(data.Rows[0]["id_contrato"].ToString());
                CompanyName = data.Rows[0]["nombre"].ToString();
                SalesExecutiveName = data.Rows[0]["nombre_vendedor"].ToString();
                SalesExecutiveEmail = data.Rows[0]["email_vendedor"].ToString();
                SalesExecutivePhone = data.Rows[0]["telefono_vendedor"].ToString();
                ContactFirstName = data.Rows[0]["primer_nombre"].ToString();
                ContactSecondName = data.Rows[0]["segundo_nombre"].ToString();
                ContactLastName = data.Rows[0]["apellido_paterno"].ToString();
                ContactMaternalSurName = data.Rows[0]["apellido_materno"].ToString();
                CompanyContactEmail = data.Rows[0]["email_contacto"].ToString();
                CompanyContactPhone = data.Rows[0]["telefono_contacto"].ToString();
                CurrentExecutiveName = data.Rows[0]["nombre_vendedor"].ToString();
                CurrentExecutiveEmail = data.Rows[0]["email_vendedor"].ToString();
                CurrentExecutivePhone = data.Rows[0]["telefono_vendedor"].ToString();
                CurrentContactEmail = data.Rows[0]["email_contacto"].ToString();
                CurrentContactPhone = data.Rows[0]["telefono_contacto"].ToString();
                // Database dates are parsed with the current culture, then written to the text
                // boxes as dd/MM/yyyy and to the hidden Current copies as culture text.
                ContractBeginDate = DateTime.Parse(data.Rows[0]["fecha_inicio"].ToString());
                CurrentBeginDate = DateTime.Parse(data.Rows[0]["fecha_inicio"].ToString());
                ContractExpirationDate = DateTime.Parse(data.Rows[0]["fecha_vencimiento"].ToString());
                CurrentEndDate = DateTime.Parse(data.Rows[0]["fecha_vencimiento"].ToString());
                CompanyRegisterDate = DateTime.Parse(data.Rows[0]["fecha_actualizacion"].ToString()).ToString("dd/MM/yyyy");
                ContractRegisterDate = DateTime.Parse(data.Rows[0]["fecha_registro"].ToString()).ToString("dd/MM/yyyy");
                // Set before the block below, which reads it back from the drop-down to decide
                // whether counts are loaded.
                LicenseTypeID = int.Parse(data.Rows[0]["id_tipo_licencia"].ToString());
                HasNextContract = bool.Parse(data.Rows[0]["tiene_contrato"].ToString());

                if (LicenseTypeID == 1) // Limited
                {
                    FullAccessUsers = int.Parse(data.Rows[0]["usuarios_FA_contratados"].ToString());
                    SupportUsers = int.Parse(data.Rows[0]["usuarios_SP_contratados"].ToString());
                    BrowseUsers = int.Parse(data.Rows[0]["usuarios_CN_contratados"].ToString());
                    CurrentFAUsers = int.Parse(data.Rows[0]["usuarios_FA_disponibles"].ToString());
                    CurrentCNUsers = int.Parse(data.Rows[0]["usuarios_CN_disponibles"].ToString());
                    CurrentSPUsers = int.Parse(data.Rows[0]["usuarios_SP_disponibles"].ToString());
                    AssessmentsNumber = int.Parse(data.Rows[0]["no_evaluaciones_contratadas"].ToString());
                    CurrentAssessments = int.Parse(data.Rows[0]["no_evaluaciones_disponibles"].ToString());
                    pnlLimitedByUsersLicense.Visible = true;
                }

                // Examples: inactive, not yet started, not cancelled gives "Inactivo (Por
                // comenzar)"; inactive and already expired gives "Inactivo (Vencido)"; any other
                // inactive case "Inactivo (CANCELADO)"; an active one gets "(Por comenzar)",
                // "(CANCELADO)" or no suffix.
                CurrentContractStatus = (!bool.Parse(data.Rows[0]["bit_activo"].ToString()) ? "Inactivo" : "Activo");
                hplCancelCurrentContract.Enabled = bool.Parse(data.Rows[0]["bit_activo"].ToString());
                hdnFlag.Value = data.Rows[0]["bit_activo"].ToString();

                if (!bool.Parse(data.Rows[0]["bit_activo"].ToString()))
                {
                    // An inactive contract makes further entries count as the next contract,
                    // unless btnSave_Click's special case turns it back into an update.
                    IsNextContract = true;

                    if ((ContractBeginDate >= DateTime.Now) && (!bool.Parse(data.Rows[0]["bit_cancelado"].ToString())))
                        CurrentContractStatus += " (Por comenzar)";
                    else if (ContractExpirationDate <= DateTime.Now && !bool.Parse(data.Rows[0]["bit_activo"].ToString()))
                        CurrentContractStatus += " (Vencido)";
                    else CurrentContractStatus += " (CANCELADO)";
                }
                else
                {
                    IsNextContract = false;

                    if (ContractBeginDate > DateTime.Now)
                        CurrentContractStatus += " (Por comenzar)";
                    else if (bool.Parse(data.Rows[0]["bit_cancelado"].ToString()))
                        CurrentContractStatus += " (CANCELADO)";
                }

                // A loaded contract is shown read-only; btnNewContract_Click re-enables the panel
                // and date pickers for a new entry.
                pnlPanel.Enabled = false;
                txtCompanyName.Enabled = false;

                imgLicenseBeginDate.Visible = false;
                imgLicenseEndDate.Visible = false;

                if (HasNextContract)
                    btnNewContract.Visible = false;
                else
                    btnNewContract.Visible = true;

                // Clearing is offered only while no record is loaded.
                btnClearControls.Visible = false;
            }
        }
        #endregion

        #region Delegates

        /// <summary>
        /// Raised by this page and handled elsewhere; btnSave_Click and CancelCurrentContract check
        /// SaveCompany and SaveContract for subscribers, SendEmails checks GetUserAccount, while
        /// CreateDemo and ExistsCompany are invoked directly.
        /// </summary>
        public event SaveHandler SaveCompany;
        public event SaveHandler SaveContract;
        public event SaveHandler GetUserAccount;
        public event SaveHandler CreateDemo;

        public event ExistsCompanyNameHandler ExistsCompany;

        #endregion

        #region Job Positions

        /// <summary>
        /// The getter returns null once the two-hour absolute expiry has passed or nothing was
        /// stored; the setter removes any old entry and inserts the new stack with no dependency.
        /// </summary>
        public Stack<JobPositionRegister> AttachedDocument
        {
            get { 
                return (Stack<JobPositionRegister>)System.Web.HttpContext.Current.Cache[ATTACHEDDOCUMENT_FILE]; 
            }
            set
            {
                if (System.Web.HttpContext.Current.Cache[ATTACHEDDOCUMENT_FILE] != null)
                    System.Web.HttpContext.Current.Cache.Remove(ATTACHEDDOCUMENT_FILE);

                System.Web.HttpContext.Current.Cache.Insert(ATTACHEDDOCUMENT_FILE, value, null, DateTime.Now.AddHours(TIME_CACHE_HOUR), System.Web.Caching.Cache.NoSlidingExpiration);
            }
        }

        /// <summary>
        /// Maps each non-empty header cell to its column index: cells "GIRO", "x", "y", "Va", "",
        /// "cb" give entries at 0, 1, 2, 3 and 5, and column 4 has none.
        /// </summary>
        private List<JobPositionHeader> GenerateJobHeaders(string[] sJobcolumns)
        {
            List<JobPositionHeader> lstjobheader = new List<JobPositionHeader>();
            JobPositionHeader jobheader;

            for (int i = 0; i < sJobcolumns.Length; i++)
            {
                if (sJobcolumns[i] != string.Empty)
                {
                    jobheader = new JobPositionHeader();
                    jobheader.header = sJobcolumns[i];
                    jobheader.position = i;

                    lstjobheader.Add(jobheader);
                }
            }

            return lstjobheader;
        }

        /// <summary>
        /// Columns 0 to 2 fill the three fixed fields; any later column is read through the header
        /// at the same index. A header containing 'V' gives a psychometric integer with a key flag
        /// from the next cell; one containing 'c' gives a competence decimal with key and basic
        /// flags from the next two cells, and a header with both letters yields both.
        /// </summary>
        private JobPositionRegister GenerateJobRegister(string[] sJobItems, List<JobPositionHeader> headers)
        {
            JobPositionRegister jobregister = new JobPositionRegister();
            jobregister.arrayDetailPsychometric = new List<VarPsychometricDetail>();
            jobregister.arrayDetailCompetence = new List<VarCompetenceDetail>();
            VarPsychometricDetail varpsy;
            VarCompetenceDetail varcom;

            for (int i = 0; i < sJobItems.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        jobregister.Giro = sJobItems[i];
                        break;
                    case 1:
                        if (sJobItems[i] == "Soldador (MN)") jobregister.Puesto = sJobItems[i];
                        jobregister.Puesto = sJobItems[i];
                        break;
                    case 2:
                        jobregister.Nivel = sJobItems[i];
                        break;
                    default:
                        if (headers.Find(p => p.position == i).header != null)
                        {
                            if (headers.Find(p => p.position == i).header.IndexOf('V') != -1)
                                if (sJobItems[i] != string.Empty)
                                {
                                    varpsy = new VarPsychometricDetail();
                                    varpsy.Code = headers.Find(p => p.position == i).header;
                                    varpsy.Valor = int.Parse(sJobItems[i]);

                                    // The flag cell must exist: values "7" then "x" give Valor 7
                                    // and IsKey true, and a value in the last column throws
                                    // IndexOutOfRangeException.
                                    varpsy.IsKey = sJobItems[i + 1].Length > 0;

                                    jobregister.arrayDetailPsychometric.Add(varpsy);
                                }

                            if (headers.Find(p => p.position == i).header.IndexOf('c') != -1)
                                if (sJobItems[i] != string.Empty)
                                {
                                    varcom = new VarCompetenceDetail();
                                    varcom.Code = headers.Find(p => p.position == i).header;
                                    // decimal.Parse uses the current culture, so the decimal
                                    // separator in the text file must match it.
                                    varcom.Valor = decimal.Parse(sJobItems[i]);
                                    varcom.IsKey = sJobItems[i + 1].Length > 0;
                                    varcom.IsBasic = sJobItems[i + 2].Length > 0;

                                    jobregister.arrayDetailCompetence.Add(varcom);
                                }

                        }
                        break;
                }
            }

            return jobregister;
        }

        /// <summary>
        /// Pops until empty, so the stack passed in, the same object held in the cache, is emptied
        /// by the time this returns.
        /// </summary>
        private void ProccesRegisterJobs(Stack<JobPositionRegister> stkJobs)
        {
            while (stkJobs.Count > 0)
            {
                // CompanyID must be set here; Value throws on null.
                objPresenter.SaveProfilesMassive(stkJobs.Pop(), CompanyID.Value);
            }
        }

        /// <summary>
        /// Reads tab-separated lines: one whose first field is "GIRO" sets the headers, and each
        /// later line with a non-empty first field becomes a register built with the latest
        /// headers. Registers are saved in file order, and any exception is logged through
        /// ModelBase instead of propagating.
        /// </summary>
        private void fnCreateFileExtraProfiles(StreamReader srJobs)
        {
            List<JobPositionHeader> lstjobsheaders = new List<JobPositionHeader>();

            try
            {
                Stack<JobPositionRegister> stkJobs = new Stack<JobPositionRegister>();

                try
                {
                    Stack<JobPositionRegister> stkJobsAux = new Stack<JobPositionRegister>();

                    while (!srJobs.EndOfStream)
                    {
                        string sLine = srJobs.ReadLine();
                        string[] JobColumns = sLine.Split(new[] { '\t' });

                        int iFirstWordEnd = sLine.IndexOf("\t");
                        // The first field is the text before the first tab: "A\tB" gives "A",
                        // while a line with no tab gives an empty field and is skipped.
                        string firstField = iFirstWordEnd < 0 ? string.Empty : sLine.Substring(0, iFirstWordEnd);

                        if (firstField == "GIRO")
                            lstjobsheaders = GenerateJobHeaders(JobColumns);
                        else if (firstField != "")
                        {
                            JobPositionRegister jobRegister = GenerateJobRegister(JobColumns, lstjobsheaders);
                            stkJobsAux.Push(jobRegister);
                        }
                    }

                    srJobs.Close();

                    // Reverses the stack: rows 1, 2, 3 leave row 3 on top of the helper, and after
                    // the transfer row 1 is on top, so popping saves in file order.
                    while (stkJobsAux.Count > 0)
                        stkJobs.Push(stkJobsAux.Pop());

                    // The stack is stored in the shared cache and read back as the same object,
                    // which ProccesRegisterJobs then empties.
                    AttachedDocument = stkJobs;
                    ProccesRegisterJobs(AttachedDocument);
                }
                catch (Exception ex) { ModelBase.LogSQLExceptions(ex); }
            }
            catch (Exception ex) { ModelBase.LogSQLExceptions(ex); }
        }
        #endregion
    }
}
