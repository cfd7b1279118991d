/*
 * Serves a web form for listing companies, adding a subcompany with its administrator and editing
 * a company's contract user counts, acting as a view that hands its work to a presenter through
 * events. Page_Load locks the date boxes on first load and then builds a new presenter from the
 * page and the postback flag, once per request. Button and grid command handlers raise the view
 * events only when a handler is attached, then read back what the handlers left in dataTableUsers.
 * Saving a company sends a notice email built from that table and the form fields, and startup
 * scripts drive the client-side dialogs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Views;
using System.Data;
using System.Collections.Generic;


namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class CompaniesAdmon : BasePage, ICompaniesAdmonView
    {
        /// <summary>
        /// Rebuilt on every request in Page_Load, so it holds no state between postbacks.
        /// </summary>
        private CompaniesAdmonPresenter objPresenter;

        #region Templates

        #region Email
        public string EmailTemplatePath
        {
            get
            {
                // Server.MapPath gives a physical file path on the server, which MailUtils
                // receives as the email template.
                return Server.MapPath("~/Resources/MailTemplates/CompaniesNewSubcompany.htm");
            }
        }
        #endregion

        #region Logo
        public string PyxoomLogoUrl
        {
            get
            {
                // Despite the property name, this is a physical file path from Server.MapPath, not
                // a URL.
                return Server.MapPath("~/Resources/Images/logo-company.png");
            }
        }
        #endregion

        #endregion

        #region Methods

        private void configurePage()
        {
            // WebControl attributes live in view state, so setting them on the first request keeps
            // them on later postbacks. A readonly input is still posted, so the date getters can
            // read its text.
            if (!IsPostBack)
            {
                txtBeginDate.Attributes.Add("readonly", "true");
                txtEndDate.Attributes.Add("readonly", "true");

                txtSubBeginDate.Attributes.Add("readonly", "true");
                txtSubEndDate.Attributes.Add("readonly", "true");

                // Without the "limite_empresas" key, hdnTop keeps whatever value the markup gives
                // it.
                if (CurrentCompanyConfiguration.ConfigurationParameters.ContainsKey("limite_empresas"))
                    hdnTop.Value = CurrentCompanyConfiguration.ConfigurationParameters["limite_empresas"].ToString();

            }
        }

        /// <summary>
        /// Builds the template arguments from the form and from dataTableUsers, whose first row
        /// supplies the administrator email and "ubicacion". Any exception, including a null or
        /// empty table, goes to ShowMessage instead of reaching the caller.
        /// </summary>
        private void sendEmails()
        {
            String mailSubject = String.Empty;
            try
            {
                Dictionary<string, string> args = new Dictionary<string, string>();
                args.Add("name", adminName);
                args.Add("company", subCompanyName);
                args.Add("corp", CurrentCompanyConfiguration.CompanyName);
                args.Add("contactName", CurrentIdentity.UserName + " " + CurrentIdentity.Lastname);
                args.Add("contactEmail", dataTableUsers.Rows[0]["correo_administrador"].ToString());

                // Dictionary.Add throws on a repeated key, so the table may hold at most one row
                // whose codigo equals ROL_FA and at most one other row. A second row of either
                // kind raises an error that ends up in the catch.
                foreach (DataRow row in dataTableUsers.Rows)
                {
                    if (row["codigo"].ToString().Equals(ROL_FA))
                    {
                        args.Add("usr", row["login"].ToString());
                        args.Add("dorbetra", row["password"].ToString());
                    }
                    else
                        args.Add("sadmin", row["login"].ToString());
                }

                args.Add("application_path", dataTableUsers.Rows[0]["ubicacion"].ToString());

                mailSubject = "Registro de Empresa";

                // The sender address comes from the form's adminEmail. The second address is the
                // administrator email from the table's first row.
                MailUtils objMailUtils = new MailUtils(EmailTemplatePath, adminEmail, dataTableUsers.Rows[0]["correo_administrador"].ToString(), mailSubject, args, PyxoomLogoUrl, CurrentCompanyConfiguration.CompanyID, this.KeyCode);
                objMailUtils.SendMail();

                // Registered under the key "JScript". Only the first script registered under a
                // given type and key is emitted in a response.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "$('#divCompanyWizard').hide(); alert('La empresa ha sido actualizada.');", true);

            }
            catch (Exception ex)
            {
                this.ShowMessage("Error al enviar email a " + adminName + " " + adminLastName + ex.Message + ex.Source);
            }
        }

        /// <summary>
        /// Recursively adds, under nodeFather, a child for each row whose id_padre equals node,
        /// then descends using that row's id. With rows id 2 (parent 1) and id 3 (parent 2), a call
        /// with node 1 adds 2 and then 3 beneath it. Rows with a null id_padre are never attached
        /// by this method. Each call scans the whole table.
        /// </summary>
        private void createNodes(int node, DataTable objCH, TreeNode nodeFather)
        {
            String nodeValueString = String.Empty;
            Int32 code = 0;
            Int32 cod;
            String action;
            string id_accion;
            string descripcion_accion;
            for (Int32 i = 0; i < objCH.Rows.Count; i++)
            {
                if (objCH.Rows[i]["id_padre"] != DBNull.Value)
                {
                    code = Int32.Parse(objCH.Rows[i]["id_padre"].ToString());
                    action = objCH.Rows[i]["nombre_accion"].ToString();
                    id_accion = objCH.Rows[i]["id_accion_empresa"].ToString();
                    descripcion_accion = objCH.Rows[i]["descripcion_accion"].ToString();

                    if (node == code)
                    {
                        nodeValueString = "treeNode" + objCH.Rows[i]["id"].ToString();
                        cod = Int32.Parse(objCH.Rows[i]["id"].ToString());

                        TreeNode nodeChild = new TreeNode();
                        string idAttr = HttpUtility.HtmlAttributeEncode(id_accion);
                        // Values inside the onclick handler are first escaped for a JavaScript
                        // string and then for an HTML attribute, because they sit in a JS literal
                        // inside an attribute. The label text only needs HTML encoding.
                        nodeChild.Text = "<a><input id='checkbox" + idAttr + "' value='" + idAttr + "' type='checkbox' onclick=\"getNodeId('" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(id_accion)) + "', '" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(action)) + "', '" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(descripcion_accion)) + "')\"/><label for='checkbox" + idAttr + "'>" + HttpUtility.HtmlEncode(action) + "</label></a>";
                        // The node value is the raw action id, while the checkbox id and value use
                        // its attribute-encoded form.
                        nodeChild.Value = objCH.Rows[i]["id_accion_empresa"].ToString();
                        nodeFather.ChildNodes.Add(nodeChild);

                        createNodes(cod, objCH, nodeChild);
                    }
                }
            }
        }

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs before the presenter is built, so the readonly attributes and hdnTop are set
            // before Initialize runs.
            configurePage();
            objPresenter = new CompaniesAdmonPresenter(this, IsPostBack);
            objPresenter.Initialize();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            if (Search != null)
                Search();
        }

        /// <summary>
        /// The whole switch depends on an ActiveCompany subscriber, so EDT_COMPANY does nothing
        /// without one, even when GetCompanyContractInfo is attached.
        /// </summary>
        protected void onCommand(object sender, CommandEventArgs e)
        {
            if (ActiveCompany != null)
            {
                switch (e.CommandName)
                {
                    case "ACTIVE": ActiveCompany(true, Int32.Parse(e.CommandArgument.ToString())); break;
                    case "DEACTIVE": ActiveCompany(false, Int32.Parse(e.CommandArgument.ToString())); break;
                    case "EDT_COMPANY":
                        {
                            if (GetCompanyContractInfo != null)
                            {
                                // The argument is pipe-separated with at least six fields. Field 0
                                // is the company id, and fields 0 to 5 go to
                                // openEditCompanyActions.
                                string[] arguments = e.CommandArgument.ToString().Split('|');
                                GetCompanyContractInfo(Int32.Parse(arguments[0]));
                                
                                // The table is read after the handler returns, so it reflects
                                // whatever the GetCompanyContractInfo handler left in
                                // dataTableUsers.
                                if (dataTableUsers.Rows.Count > 0)
                                {

                                    hdnCDForUdpate.Value = string.Empty;
                                    // Each row adds "codigo:contracted,available|". For two rows,
                                    // FA 5/3 and SP 2/1, the value becomes "FA:5,3|SP:2,1|".
                                    foreach (DataRow row in dataTableUsers.Rows)
                                        hdnCDForUdpate.Value += row["codigo"].ToString() + ":" + row["usuarios_contratados"].ToString() + "," + row["usuarios_disponibles"] + "|";

                                    // Drops the trailing pipe. The Count > 0 check guarantees
                                    // there is one to remove.
                                    hdnCDForUdpate.Value = hdnCDForUdpate.Value.Substring(0, (hdnCDForUdpate.Value.Length - 1));

                                    // Each argument is JS-string encoded because the values are
                                    // placed inside single-quoted literals in the startup script.
                                    String script = "openEditCompanyActions('" + HttpUtility.JavaScriptStringEncode(arguments[0]) + "', '" + HttpUtility.JavaScriptStringEncode(arguments[1]) + "', '" + HttpUtility.JavaScriptStringEncode(arguments[2]) + "', '" + HttpUtility.JavaScriptStringEncode(arguments[3]) + "', '" + HttpUtility.JavaScriptStringEncode(arguments[4]) + "', '" + HttpUtility.JavaScriptStringEncode(arguments[5]) + "');";

                                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "configDialog(); " + script, true);
                                }
                            }
                        } break;
                }
            }
        }

        protected void btnSaveCompany_Click(object sender, EventArgs e)
        {
            if (SaveCompany != null)
            {
                // If the save handler throws, neither the email nor the dialog-closing script
                // runs. The email goes out only after the handler returns.
                SaveCompany();
                sendEmails();
                // Uses a different key from the one in sendEmails, so both scripts reach the
                // client.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "JScriptUnBlock", "closeUAddCompany();", true);
            }
        }

        protected void btnSaveCompanyActions_Click(object sender, EventArgs e)
        {
            if (UpdateCompanyActions != null)
                UpdateCompanyActions();
        }

        #endregion
        
        #region Views

        #region Properties

        //Empresa
        public String companyName
        {
            get
            {
                return this.txtCompanyName.Text.Trim();
            }
        }

        public Nullable<DateTime> beginDate
        {
            get
            {

                // The text must be day first, then month, then a four-digit year. Parsing uses the
                // current culture because the provider is null, and malformed text throws
                // FormatException. An empty box yields null, and rebuilding from ticks gives a
                // DateTime of unspecified kind.
                return (!txtBeginDate.Text.Equals("")) ? new DateTime(DateTime.ParseExact(txtBeginDate.Text, "dd/MM/yyyy", null).Ticks) : (Nullable<DateTime>)null;

            }
        }

        public Nullable<DateTime> endDate
        {
            get
            {
                return (!txtEndDate.Text.Equals("")) ? new DateTime(DateTime.ParseExact(txtEndDate.Text, "dd/MM/yyyy", null).Ticks) : (Nullable<DateTime>)null;
            }
        }

        public Nullable<int> structureID
        {
            get
            {
                // An empty hidden field means no structure is chosen. Non-numeric text throws.
                return (!hdnStructureID.Value.Equals("")) ? new Nullable<int>(int.Parse(hdnStructureID.Value)) : (Nullable<int>)null;
            }
        }

        public int companyForUpdate
        {
            get
            {
                // An empty field gives 0, which stands in for "no company selected".
                return (hdnCompanyForUpdate.Value == string.Empty) ? 0 : int.Parse(hdnCompanyForUpdate.Value);
            }
        }

        public String Elements
        {
            get
            {
                return this.hdnElements.Value;
            }
            set
            {
                this.hdnElements.Value = value;
            }
        }

        public String CompanyNames
        {
            get { return this.hdnCompanyNames.Value; }
            set { this.hdnCompanyNames.Value = value; }
        }

        //Empresa y Subempresas
        public String subCompanyName
        {
            get { return txtSubCompanyName.Text.Trim(); }
            set { txtSubCompanyName.Text = value; }
        }

        public Nullable<DateTime> subBeginDate
        {
            get
            {
                return (!txtSubBeginDate.Text.Equals("")) ? new DateTime(DateTime.ParseExact(txtSubBeginDate.Text, "dd/MM/yyyy", null).Ticks) : (Nullable<DateTime>)null;
            }
            set
            {
                // Writes the same dd/MM/yyyy format that the getter parses, so values survive a
                // round trip.
                txtSubBeginDate.Text = (!value.HasValue) ? string.Empty : value.Value.ToString("dd/MM/yyyy");
            }
        }

        public Nullable<DateTime> subEndDate
        {
            get
            {
                return (!txtSubEndDate.Text.Equals("")) ? new DateTime(DateTime.ParseExact(txtSubEndDate.Text, "dd/MM/yyyy", null).Ticks) : (Nullable<DateTime>)null;
            }
            set
            {
                txtSubEndDate.Text = (!value.HasValue) ? string.Empty : value.Value.ToString("dd/MM/yyyy");
            }
        }

        public bool undefinedPeriod
        {
            get
            {
                return chkUndefinedPeriod.Checked;
            }
            set
            {
                chkUndefinedPeriod.Checked = value;
            }
        }

        public Nullable<Int32> subStructureId
        {
            get
            {
                return (!hdnSubStructureID.Value.Equals("")) ? new Nullable<int>(int.Parse(hdnSubStructureID.Value)) : (Nullable<int>)null;

            }
            set
            {
                hdnSubStructureID.Value = (!value.HasValue) ? string.Empty : value.Value.ToString();
            }
        }

        public String adminName
        {
            get
            {
                return this.txtContactName.Text.Trim();
            }
            set
            {
                txtContactName.Text = value;
            }
        }

        public String adminMiddleName
        {
            get
            {
                return this.txtContactMiddleName.Text.Trim();
            }
            set
            {
                txtContactMiddleName.Text = value;
            }
        }

        public String adminLastName
        {
            get
            {
                return this.txtContactLastName.Text.Trim();
            }
            set
            {
                this.txtContactLastName.Text = value;
            }
        }

        public String adminSLastName
        {
            get
            {
                return this.txtContactSecondLastName.Text.Trim();
            }
            set
            {
                this.txtContactSecondLastName.Text = value;
            }
        }

        public String adminEmail
        {
            get
            {
                return this.txtContactEmail.Text.Trim();
            }
            set
            {
                this.txtContactEmail.Text = value;
            }
        }

        /// <summary>
        /// Backing field only; it lives as long as the page instance, so a table set on one request
        /// is gone on the next.
        /// </summary>
        private DataTable dataUsers;
        public System.Data.DataTable dataTableUsers
        {
            get
            {
                return dataUsers;
            }
            set
            {
                dataUsers = value;
            }
        }

        public String companyActions
        {
            get
            {
                return "";
            }
            set
            {
                String actionsform = value;
            }
        }
        
        public String contractDataForUpdate
        {
            get
            {
                return hdnDataForUpdate.Value;
            }
            set
            {
                hdnDataForUpdate.Value = value;
            }
        }

        /// <summary>
        /// Shares hdnCDForUdpate with onCommand, so it returns the codigo:contracted,available list
        /// that onCommand last built.
        /// </summary>
        public String companyAvailableUsers
        {
            get
            {
                return hdnCDForUdpate.Value;
            }
            set
            {
                hdnCDForUdpate.Value = value;
            }
        }

        public String faUsers
        {
            get
            {
                // Returned untrimmed, unlike the contact name and email properties.
                return txtAdminUser.Text;
            }
            set
            {
                txtAdminUser.Text = value;
            }
        }

        public String spUsers
        {
            get
            {
                return this.txtSupportUser.Text;
            }
            set
            {
                this.txtSupportUser.Text = value;
            }
        }

        public String cnUsers
        {
            get
            {
                return this.txtBrowseUser.Text;
            }
            set
            {
                this.txtBrowseUser.Text = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// A null table binds an empty grid and shows a count of 0.
        /// </summary>
        public void bindCompanies(DataTable data)
        {
            this.gdvCompanies.DataSource = data;
            this.gdvCompanies.DataBind();

            if (data != null)
                lblTotal.Text = data.Rows.Count.ToString() + " registro(s) encontrado(s)";
            else
                lblTotal.Text = "0 registro(s) encontrado(s)";
        }

        public void bindCompanyActions(DataTable data)
        {

        }


        /// <summary>
        /// Passes the corporate contract data to the client untouched, through a hidden field.
        /// </summary>
        public void bindCorporativeContractInfo(string data)
        {
            hdnCorpContract.Value = data;
        }
        
        #endregion

        #region Delegates

        /// <summary>
        /// Each event is raised by its handler only when a subscriber is attached; otherwise the
        /// click is silently ignored.
        /// </summary>
        public event Views.EnterpriseDesign.Delegates.SearchEventsHandler Search;
        public event Views.EnterpriseDesign.Delegates.ActiveHandler ActiveCompany;
        public event Views.EnterpriseDesign.Delegates.SaveHandler SaveCompany;
        public event Views.EnterpriseDesign.Delegates.SaveHandler UpdateCompanyActions;
        public event Views.EnterpriseDesign.Delegates.GetCompanyContract GetCompanyContractInfo;
        #endregion

        #endregion
        
    }
}
