/*
 * Manages a company's user accounts: it implements the view interface for UsersPresenter, which it
 * rebuilds on every request. Form fields are read through properties, and the page raises events
 * for searching, paged searching, saving, sending accounts, refreshing user counts and toggling
 * activity. Hidden fields carry the user id, person id, update flag, page number, filters and mail
 * data from one postback to the next. Saving passes through three gates: SaveEmployee must be
 * subscribed, the presenter must find no duplicate, and a license must be free for the chosen user
 * type. That last check reads a role|available|code string that GetCompanyInformation builds and
 * keeps in ViewState. After a save, account data taken from EmailData is mailed and the form and
 * grid are refreshed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using SecurityManager.Security;
using System.Text;

namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    /// <summary>
    /// Página de configuración de usuarios.
    /// </summary>
    [CLSCompliant(false)]
    public partial class Users : BasePage, IUsersView
    {
        #region Constantes
        /// <summary>
        /// Liberar lugar de trabajo
        /// </summary>
        private const string RELEASE_WORKPLACE = "RELEASE_WORKPLACE";
        /// <summary>
        /// Editar Cuenta
        /// </summary>
        private const string EDIT_ACCOUNT = "EDIT_ACCOUNT";
        /// <summary>
        /// Enviar Cuenta
        /// </summary>
        private const string SEND_ACCOUNT = "SEND_ACCOUNT";
        #endregion

        #region Variables
        /// <summary>
        /// Presentar de usuarios
        /// </summary>
        private UsersPresenter objPresenter;
        /// <summary>
        /// Seguridad
        /// </summary>
        private SecurityController SecObj;
        #endregion

        #region Metodos
        /// <summary>
        /// Limpiar controles.
        /// </summary>
        private void ClearControls()
        {
            // Returns the form to new-user state. Setting HdnIsUpdate to false stops
            // VerifyAvailableUsers from skipping the license check. Emptying hdfEmployeeID makes
            // PersonID null and CurrentActionType 0, and emptying hdfUserID makes UserID 0, so the
            // next save is treated as a new account.
            hdfUserTypeId.Value = string.Empty;
            HdnIsUpdate.Value = false.ToString();
            hdfEmployeeID.Value = string.Empty;
            hdfUserID.Value = string.Empty;
            hdfEmailData.Value = string.Empty;
            txtEmail.Text = string.Empty;
            txtEmployeeNumber.Text = string.Empty;
            txtFirstLastName.Text = string.Empty;
            txtFirstName.Text = string.Empty;
            txtMiddleName.Text = string.Empty;
            txtPersonalIdentifier.Text = string.Empty;
            txtSecondLastName.Text = string.Empty;
            chkRH.Checked = false;
            // Puts the user type list back on its first entry and unchecks the authorizer box, so
            // no type or flag carries over to the next record.
            ddlTipoUsuario.SelectedIndex = 0;
            chkAutorizador.Checked = false;
        }

        /// <summary>
        /// Método que valida si existen tipos de usuario disponibles para contrato.
        /// </summary>
        /// <returns>Validación.</returns>
        private bool VerifyAvailableUsers()
        {
            // Result of the license check. It starts false and is set by one of the branches
            // below.
            bool valida = false;
            // When editing, keeping the stored type skips the quota. For example, editing a type 3
            // user with 3 still selected returns true even if type 3 shows 0 available. Choosing a
            // different type falls through to the normal check.
            if (System.Convert.ToBoolean(HdnIsUpdate.Value))
            {
                if (ddlTipoUsuario.SelectedValue == hdfUserTypeId.Value)
                {
                    return true;
                }
            }
            // UserType is 0 when the list has an empty value. In that case the user passes only as
            // a mobile user, which is the state chkMovil_OnCheckedChanged produces by disabling
            // the type list.
            if (UserType == 0)
            {
                if (chkMovil.Checked)
                {
                    valida = true;
                }
                else
                {
                    valida = false;
                }
            }
            else
            {
                // A real type needs at least one free license for that role id in
                // AvailableUsersData.
                valida = ValidateAvailableUsers(UserType);
            }
            return valida;
        }

        /// <summary>
        /// Método que valida usuarios disponibles para un rolID
        /// </summary>
        /// <param name="rolId">ID del rol</param>
        /// <returns>Validación de usuarios disponibles</returns>
        private bool ValidateAvailableUsers(Int32 rolId)
        {
            // The data is rows separated by '¬', each written as id|available|code. For
            // "5|2|ADM¬7|0|OPE", id 5 returns true, 7 returns false (0 available) and 9 returns
            // false (no row). With empty data the single empty row matches no id, so the result is
            // false.
            string[] filas = AvailableUsersData.Split('¬');
            foreach (string item in filas)
            {
                string[] columnas = item.Split('|');
                if (columnas[0] == rolId.ToString())
                    if (Convert.ToInt32(columnas[1]) > 0)
                        return true;
            }
            return false;
        }

        /// <summary>
        /// Método que valida usuarios disponibles por nombre de rol
        /// </summary>
        /// <param name="rolCode">Nombre del rol</param>
        /// <returns>Validación de usuarios disponibles</returns>
        private bool ValidateAvailableUsers(string rolCode)
        {
            // Same row format as the id overload, but it matches on the third column, the role
            // code, instead of the id.
            string[] filas = AvailableUsersData.Split('¬');
            foreach (string item in filas)
            {
                string[] columnas = item.Split('|');
                if (columnas[2] == rolCode)
                    if (Convert.ToInt32(columnas[1]) > 0)
                        return true;
            }
            return false;
        }

        /// <summary>
        /// Usuarios disponibles por rol, conservados del lado del servidor.
        /// </summary>
        private string AvailableUsersData
        {
            // Kept in ViewState so it survives postbacks between GetCompanyInformation and a later
            // save. If nothing was stored it returns an empty string.
            get { return ViewState["AvailableUsersData"] as string ?? string.Empty; }
            set { ViewState["AvailableUsersData"] = value; }
        }
        #endregion

        #region Page Cycle
        /// <summary>
        /// Carga de la página
        /// </summary>
        /// <param name="sender">Objeto sender.</param>
        /// <param name="e">Argumentos del evento.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Page fields do not survive between requests, so the presenter is rebuilt on every
            // load. Event handlers later in the request call objPresenter and raise the view's
            // events, so it has to exist before they run.
            objPresenter = new UsersPresenter(this, IsPostBack);
            objPresenter.Initialize();
            if (!this.Page.IsPostBack)
            {
                InitControls();
                // Text form of the update flag. Convert.ToBoolean in VerifyAvailableUsers accepts
                // both "false" and the "False" written by ClearControls.
                HdnIsUpdate.Value = "false";
            }
            // When requisitions are off, the authorizer box is hidden and also unchecked, so
            // IsAutorizador reads false on save.
            if (!ShowRequisition)
            {
                chkAutorizador.Checked = false;
                chkAutorizador.Visible = false;
            }
            // The company's "Cuentas de Usuario" action flag is parsed as a bool. When it is
            // false, saving is blocked by disabling the button.
            if (!(Convert.ToBoolean(CurrentCompanyConfiguration.ActionsCompany["Cuentas de Usuario"])))
                btnSaveEmployee.Enabled = false;

            // Looks up the corporate company selector inside the master page's first control. The
            // handler is subscribed on every load because event subscriptions are not kept across
            // postbacks.
            ZalviTor.Resources.UIControls.Empresa_Corporativo_Control empCorporativo = (ZalviTor.Resources.UIControls.Empresa_Corporativo_Control)Master.Controls[0].FindControl("empCor");
            empCorporativo.EjecutaBuscar += new DORBETRA.Olympus.Views.CustomControls.Delegates.ExecuteSearchButtonHandler(EjecutaSearchCorporativo);           
        }

        /// <summary>
        /// Hago la búsqueda para consultar los usuarios de la empresa seleccionada.
        /// Además quito los mensajes de válidacion.
        /// </summary>
        private void EjecutaSearchCorporativo()
        {
            // Reruns the search for the newly chosen company. The validators are then marked valid
            // so messages left from the previous form are not shown against the new company.
            if (SearchEmployees != null)
                SearchEmployees();           
            rfvPersonalIdentifier.IsValid = true;
            rfvFirstName.IsValid = true;
            rfvFirstLastName.IsValid = true;
            TypeValidator.IsValid = true;
            UserQtyValidator.IsValid = true;
            rfvEmail.IsValid = true;
        }
        #endregion

        #region Presenter
        protected void InitControls()
        {
            // Runs only on the first load. Later postbacks keep the control state.
            GenderRbl.Enabled = true;
            chkRH.Visible = false;
        }
        #endregion

        #region Manual Events
        /// <summary>
        /// Evento de enlace de datos de las filas del grid de empleados.
        /// </summary>
        /// <param name="sender">El objeto.</param>
        /// <param name="e">Argumentos del evento.</param>
        protected void dtgEmployees_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Column 6 is hidden in both header and data rows so headers stay aligned with cells.
            if (e.Row.RowType == DataControlRowType.DataRow || e.Row.RowType == DataControlRowType.Header)
            {
                e.Row.Cells[6].Visible = ShowRequisition;
            }

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The row's bit_activo value picks the active or inactive star image on the toggle
                // button.
                bool statusLogical = Boolean.Parse(DataBinder.Eval(e.Row.DataItem, "bit_activo").ToString());
                ImageButton imgEliminar = (ImageButton)e.Row.FindControl("imgDelete");
                imgEliminar.ImageUrl = statusLogical ? "~/Resources/Images/star-active.png" : "~/Resources/Images/star-inactive.png";
                // The toggle is hidden on the row of the logged-in user, so that user cannot
                // change their own active state from the grid.
                if (Int32.Parse(DataBinder.Eval(e.Row.DataItem, "id_usuario").ToString()) == this.CurrentIdentity.UserID)
                    imgEliminar.Visible = false;
            }
        }




        /// <summary>
        /// Guarda información de Empleados.
        /// </summary>
        /// <param name="sender">Objeto sender.</param>
        /// <param name="e">Argumentos del evento.</param>
        protected void btnSaveEmployee_OnClick(object sender, EventArgs e)
        {
            // Checks run in order. A subscriber must exist, then the presenter must find no
            // matching record, then a license must be available. Only then is SaveEmployee raised.
            if (SaveEmployee != null)
            {
                if (!objPresenter.VerifyExisitingEmployees())
                {
                    if (VerifyAvailableUsers())
                    {
                        SaveEmployee();

                        // UserID 0 means the hidden user id was empty, so the account is new and
                        // the first-send label is used. Otherwise the resend label is used.
                        string mailAction = (this.UserID == 0 ? "Envío de Cuenta" : "Reenvío de Cuenta");
                        if (!txtEmail.Equals(string.Empty))
                        {
                            // EmailData is pipe-separated: [0] recipient, [1] usr, [2] dorbetra,
                            // [3] name, [4] liga. If there are fewer than five parts, an exception
                            // is thrown inside the try and shown as the mail error alert.
                            string[] lstMail = EmailData.Split('|');
                            try
                            {

                                // When the presenter reports unified mail, a single message
                                // carries both the usr and dorbetra values. Otherwise two messages
                                // go out with separate templates.
                                if (objPresenter.EmailUnificado())
                                {
                                    Dictionary<string, string> mailParameters = new Dictionary<string, string>();
                                    mailParameters.Add("usr", lstMail[1]);
                                    mailParameters.Add("dorbetra", lstMail[2]);
                                    mailParameters.Add("name", lstMail[3]);
                                    mailParameters.Add("liga", lstMail[4]);
                                    MailUtils mailUtils = new MailUtils(TemplateUrl, lstMail[0], string.Empty, mailAction, mailParameters, PyxoomLogoUrl, SelectedCompanies, KeyCode);

                                    // SendMail returns an empty string on success. Any other text
                                    // is shown to the user as the alert message.
                                    string booleanResults = mailUtils.SendMail();

                                    if (booleanResults == string.Empty)
                                        this.ExecuteScriptInUpdatePanel("alert('Datos enviados con éxito.');");
                                    else
                                        this.ExecuteScriptInUpdatePanel("alert('" + booleanResults + "');");

                                }
                                else
                                {
                                    Dictionary<string, string> mailParametersUser = new Dictionary<string, string>();
                                    mailParametersUser.Add("usr", lstMail[1]);
                                    mailParametersUser.Add("name", lstMail[3]);
                                    mailParametersUser.Add("liga", lstMail[4]);
                                    MailUtils mailUtilsUser = new MailUtils(TemplateUrlUser, lstMail[0], string.Empty, mailAction, mailParametersUser, PyxoomLogoUrl, SelectedCompanies, KeyCode);
                                    // The user mail's result is stored, but only the second
                                    // (password) mail's result below decides which alert appears.
                                    string booleanResultsUser = mailUtilsUser.SendMail();

                                    Dictionary<string, string> mailParametersPass = new Dictionary<string, string>();
                                    mailParametersPass.Add("dorbetra", lstMail[2]);
                                    mailParametersPass.Add("name", lstMail[3]);
                                    mailParametersPass.Add("liga", lstMail[4]);
                                    MailUtils mailUtilsPass = new MailUtils(TemplateUrlPass, lstMail[0], string.Empty, mailAction, mailParametersPass, PyxoomLogoUrl, SelectedCompanies, KeyCode);
                                    string booleanResultsPass = mailUtilsPass.SendMail();

                                    if (booleanResultsPass == string.Empty)
                                        this.ExecuteScriptInUpdatePanel("alert('Datos enviados con éxito.');");
                                    else
                                        this.ExecuteScriptInUpdatePanel("alert('" + booleanResultsPass + "');");
                                } 
                            }
                            catch
                            {
                                // Reached by any exception from splitting the mail data, building
                                // the messages or sending them.
                                this.ExecuteScriptInUpdatePanel("alert('Error en el envío de Correo Electrónico.');");
                            }
                        }
                        else
                        {
                            this.ExecuteScriptInUpdatePanel("alert('Usuario inválido');");
                        }
                        // After the save, whatever the mail outcome, the form is cleared and the
                        // grid and license counts are reloaded. The client script then resets the
                        // page and confirms the save.
                        txtEmail.Text = "";

                        this.ClearControls();
                        SearchEmployees();
                        GetCompanyUserQty();
                        this.ExecuteScriptInUpdatePanel("Limpia(); hideDiv(); ShowMessage('El registro ha sido guardado.');");
                    }
                    else
                    {
                        // SelectedItem is inserted through its text, so the message names the
                        // chosen type.
                        this.ExecuteScriptInUpdatePanel("hideDiv(); ShowMessage('No cuenta con usuarios " + ddlTipoUsuario.SelectedItem + " disponibles')");
                    }
                }
                else
                {
                    this.ExecuteScriptInUpdatePanel("hideDiv(); ShowMessage('Existen registros que coinciden con la información ingresada. Verifique su información')");
                }
            }
        }

        /// <summary>
        /// Busca Empleados.
        /// </summary>
        /// <param name="sender">Objeto sender.</param>
        /// <param name="e">Argumentos del evento.</param>
        protected void btnSearchEmployee_Click(object sender, EventArgs e)
        {
            if (SearchEmployees != null) { SearchEmployees(); }
        }

        /// <summary>
        /// Evento del comando.
        /// </summary>
        /// <param name="sender">Objeto sender</param>
        /// <param name="e">Argumentos de los eventos</param>
        protected void OnCommand(object sender, CommandEventArgs e)
        {
            /*se valida que si el comando fue de si mismo no ejecute lo demás.*/
            switch (e.CommandName)
            {
                // Page moves are bounded by 1 and the page list's item count. For example, on page
                // 3 of 3 a NEXT_PAGE command returns without searching. Both cases return early so
                // none of the commands below run.
                case "BACK_PAGE":
                    if (CurrentPage == 1)
                        return;
                    CurrentPage--;
                    if (SearchEmployeesByPage != null) { SearchEmployeesByPage(); }
                    ddlSelectedPage.SelectedValue = CurrentPage.ToString();
                    return;
                case "NEXT_PAGE":
                    if (CurrentPage == ddlSelectedPage.Items.Count)
                        return;
                    CurrentPage++;
                    ddlSelectedPage.SelectedValue = CurrentPage.ToString();
                    if (SearchEmployeesByPage != null) { SearchEmployeesByPage(); }
                    return;
            }

            // Argument format: [0] and [1] go to EmployeeSetActive, [2] is the id used for the
            // vacancy check, and [3] is the current active flag. Only deactivation (flag true)
            // checks vacancies. The new state sent is the negated flag.
            if (e.CommandName == RELEASE_WORKPLACE)
            {
                string[] valuesCommand = e.CommandArgument.ToString().Split('|');
                bool result = true;
                bool banContract = true;

                //Verificar las vacantes
                if (Boolean.Parse(valuesCommand[3]))
                {
                    if (objPresenter.VerifyVacanyRol(Int32.Parse(valuesCommand[2])))
                        banContract = false;
                }

                if (banContract)
                {
                    //Actualizar
                    if (result)
                    {
                        EmployeeSetActive(Int32.Parse(valuesCommand[2]), !Boolean.Parse(valuesCommand[3]), SelectedCompanies, 
                        Int32.Parse(valuesCommand[0]), Int32.Parse(valuesCommand[1]));
                        this.ddlTipoUsuario.SelectedIndex = 0;
                        SearchEmployees();
                        GetCompanyUserQty();
                    }
                }
                else
                {
                    this.ExecuteScriptInUpdatePanel("alert('El usuario no puede ser desactivado ya que esta asignado a una vacante.');");
                }
            }
            // The command argument is stored as the employee id, so PersonID returns it while
            // SendAccount runs.
            if (e.CommandName == SEND_ACCOUNT)
            {
                if (SendAccount != null)
                {
                    this.hdfEmployeeID.Value = e.CommandArgument.ToString();
                    SendAccount();
                    this.ExecuteScriptInUpdatePanel("ShowMessage('Los Datos de la cuenta han sido Enviados.');");
                }  
            }
            // Loads a grid row into the form for editing. Argument indices: 0 user id, 1 user
            // type, 2 employee id, 3 personal identifier, 5 role code, 6 authorizer, 7 HR, 8–11
            // names, 12 email, 13 gender. hdfUserTypeId keeps the original type so
            // VerifyAvailableUsers can skip the quota when it is unchanged.
            if (e.CommandName == EDIT_ACCOUNT)
            {
                this.HdnIsUpdate.Value = "true";
                string[] valuesCommand = e.CommandArgument.ToString().Split('|');
                this.UserID = Int32.Parse(valuesCommand[0]);
                this.hdfEmployeeID.Value = valuesCommand[2];
                // The identifier and email are decoded here because PersonalIdentifier and Email
                // encode them again when the presenter reads them.
                this.txtPersonalIdentifier.Text = Server.HtmlDecode(valuesCommand[3]);
                this.ddlTipoUsuario.SelectedValue = valuesCommand[1];
                this.hdfUserTypeId.Value = valuesCommand[1];
                // An empty flag text is read as false instead of being passed to bool.Parse.
                this.IsAutorizador = bool.Parse(valuesCommand[6].Equals(string.Empty) ? "false": valuesCommand[6]);
                this.IsHumanResources = bool.Parse(valuesCommand[7].Equals(string.Empty) ? "false" : valuesCommand[7]);
                // The HR box is offered for every role code except ROL_CON.
                this.chkRH.Visible = !valuesCommand[5].ToString().Equals(ROL_CON);
                this.txtFirstName.Text = valuesCommand[8];
                this.txtMiddleName.Text = valuesCommand[9];
                this.txtFirstLastName.Text = valuesCommand[10];
                this.txtSecondLastName.Text = valuesCommand[11];
                this.txtEmail.Text = Server.HtmlDecode(valuesCommand[12]);
                this.GenderRbl.SelectedValue = valuesCommand[13];
            }
        }

        /// <summary>
        /// Botón "Guardar" de la sección cuenta de usuario.
        /// </summary>
        protected void btnUpdateAccount_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Botón "Cancelar" de la sección cuenta de usuario.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Evento del cambio del index de tipo de usuario.
        /// </summary>
        /// <param name="sender">Objeto sender</param>
        /// <param name="e">Argumentos de los eventos</param>
        protected void ddlTipoUsuario_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The presenter turns the selected type id into a role code. The HR box is unchecked
            // on every change and shown only for the ROL_FA and ROL_SOP codes.
            string res = objPresenter.VerifyRol(System.Convert.ToInt32(ddlTipoUsuario.SelectedValue));
            chkRH.Checked = false;
            if (res == ROL_FA || res == ROL_SOP)
                chkRH.Visible = true;
            else
                chkRH.Visible = false;
        }

        /// <summary>
        /// Evento del checkbox para validar si el usuario en el nuevo registro es Movil
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos del evento</param>
        protected void chkMovil_OnCheckedChanged(object sender, EventArgs e)
        {
            // Checking the mobile box locks the type list on its first entry and disables HR.
            // VerifyAvailableUsers only lets a UserType of 0 pass when this box is checked.
            if (((CheckBox)sender).Checked)
            {
                ddlTipoUsuario.Enabled = false;
                ddlTipoUsuario.SelectedIndex = 0;
                chkRH.Enabled = false;
            }
            else
            {
                ddlTipoUsuario.Enabled = true;
                chkRH.Enabled = true;
            }
        }

        /// <summary>
        /// Evento de index change para la paginación de usuarios.
        /// </summary>
        /// <param name="sender">Objeto sender.</param>
        /// <param name="e">Argumentos del evento.</param>
        protected void ddlSelectedPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new search runs only when a different page is picked. Reselecting the current page
            // does nothing.
            if (!(CurrentPage == Convert.ToInt32(ddlSelectedPage.SelectedValue)))
            {
                CurrentPage = Int32.Parse(ddlSelectedPage.SelectedValue);
                if (SearchEmployeesByPage != null) { SearchEmployeesByPage(); }
            }
        }
        #endregion

        #region Interface Methods
        /// <summary>
        /// Identificador de Usuario.
        /// </summary>
        public int UserID
        {
            get
            {
                // An empty hidden field reads as 0, which the save and mail paths treat as a new
                // user.
                return this.hdfUserID.Value.Equals(string.Empty) ? 0 : Int32.Parse(this.hdfUserID.Value);
            }
            set
            {
                this.hdfUserID.Value = value.ToString();
            }
        }

        /// <summary>
        /// Identificador de Persona.
        /// </summary>
        public int? PersonID
        {
            get
            {
                // Null until a grid command or the presenter fills the employee id.
                // CurrentActionType reads 1 once it has a value.
                if (hdfEmployeeID.Value.Equals(string.Empty)) return null;
                else return Int32.Parse(hdfEmployeeID.Value);
            }
        }

        /// <summary>
        /// Número de Identificador Personal.
        /// </summary>
        public string PersonalIdentifier
        {
            // The entered text is trimmed and HTML-encoded. EDIT_ACCOUNT decodes the same value
            // when loading it back into the box.
            get { return Server.HtmlEncode(txtPersonalIdentifier.Text.Trim()); }
        }

        /// <summary>
        /// Nombre de la Persona.
        /// </summary>
        public string FirstName
        {
            get { return txtFirstName.Text.Trim(); }
        }

        /// <summary>
        /// Segundo Nombre de la Persona.
        /// </summary>
        public string MiddleName
        {
            get { return txtMiddleName.Text.Trim(); }
        }

        /// <summary>
        /// Apellido Paterno de la Persona.
        /// </summary>
        public string FirstLastName
        {
            get { return txtFirstLastName.Text.Trim(); }
        }

        /// <summary>
        /// Apellido Materno de la Persona.
        /// </summary>
        public string SecondLastName
        {
            get { return txtSecondLastName.Text.Trim(); }
        }

        /// <summary>
        /// Correo Electrónico
        /// </summary>
        public string Email
        {
            get { return Server.HtmlEncode(txtEmail.Text.Trim()); }
        }

        /// <summary>
        /// Tipo de Usuario.
        /// </summary>
        public int UserType
        {
            // Returns 0 when the selected value is empty, the case VerifyAvailableUsers handles as
            // a mobile user.
            get { if (ddlTipoUsuario.SelectedValue != "") return Convert.ToInt32(ddlTipoUsuario.SelectedValue); else return 0; }
        }

        /// <summary>
        /// Genero del usuario
        /// </summary>
        public string Gender
        {
            get { return GenderRbl.SelectedValue; }
            set
            {
                // An empty value deselects the first two radio items instead of assigning an empty
                // SelectedValue.
                if (value != string.Empty) GenderRbl.SelectedValue = value;
                else
                {
                    GenderRbl.Items[0].Selected = false;
                    GenderRbl.Items[1].Selected = false;
                }
            }
        }

        /// <summary>
        /// Número de Empleado
        /// </summary>
        public string EmployeeNumber
        {
            get { return Server.HtmlEncode(txtEmployeeNumber.Text.Trim()); }
        }

        /// <summary>
        /// Tipo de Acción Actual
        /// </summary>
        public int CurrentActionType
        {
            // Returns 1 when a person id is present and 0 otherwise.
            get { if (PersonID.HasValue) return 1; else return 0; }
        }

        /// <summary>
        /// Identificador de Contrato.
        /// </summary>
        public int ContractID
        {
            get
            {
                // Filled from the first row in GetCompanyInformation. An empty field reads as 0.
                if (hdfContractID.Value.Equals(string.Empty)) return 0; else return Convert.ToInt32(hdfContractID.Value);
            }
        }

        /// <summary>
        /// Bandera de Recurso Humanos
        /// </summary>
        public bool IsHumanResources
        {
            get { return chkRH.Checked; }
            set { chkRH.Checked = value; }
        }

        /// <summary>
        /// Bandera de Autorizador
        /// </summary>
        public bool IsAutorizador
        {
            get { return chkAutorizador.Checked; }
            set { chkAutorizador.Checked = value; }
        }

        /// <summary>
        /// Usuario para el Empleado
        /// </summary>
        public string UserEmployee
        {
            get
            {
                // Returns null rather than an empty string when the hidden field has no value.
                if (hf_user.Value.Equals(string.Empty)) return null;
                else return hf_user.Value;
            }
        }

        /// <summary>
        /// Contras  para el Empleado
        /// </summary>
        public string PwdEmployee
        {
            get
            {
                // Returns null rather than an empty string when the hidden field has no value.
                if (hf_pwd.Value.Equals(string.Empty)) return null;
                else return hf_pwd.Value;
            }
        }

        /// <summary>
        /// Url del logo en Correo Electronico
        /// </summary>
        public string LogoImageURL
        {
            get
            {
                // Resolves from the application root, unlike PyxoomLogoUrl, which resolves
                // relative to the page's folder.
                return Server.MapPath("~/Resources/Images/logo-company.png");
            }
        }

        /// <summary>
        /// Identificador de Página Colapsada
        /// </summary>
        public bool? isColapsado
        {
            get
            {
                // The field holds bool text. Setting null writes the empty string a null bool?
                // produces, which reads back as null.
                if (this.hdf3.Value.Equals(string.Empty)) return null;
                else return bool.Parse(this.hdf3.Value);
            }
            set { this.hdf3.Value = value.ToString(); }
        }

        /// <summary>
        /// Modo de la pantalla para Matricula
        /// </summary>
        public string isEdit
        {
            get
            {
                // Returns "0" when the hidden field is empty.
                if (hdf4.Value.Equals(string.Empty)) return "0"; else return hdf4.Value.ToString();
            }
        }

        /// <summary>
        /// Url del Template en Correo Electronico
        /// </summary>
        public string TemplateUrl
        {
            // Relative paths resolve two folders above the page's own folder into the mail
            // templates folder.
            get { return Server.MapPath("../../Resources/MailTemplates/UserMailTemplate.htm"); }
        }

        /// <summary>
        /// Url del Template Usuario en Correo Electronico
        /// </summary>
        public string TemplateUrlUser
        {
            get { return Server.MapPath("../../Resources/MailTemplates/UserMailTemplateUser.htm"); }
        }

        /// <summary>
        /// Url del Template Password en Correo Electronico
        /// </summary>
        public string TemplateUrlPass
        {
            get { return Server.MapPath("../../Resources/MailTemplates/UserMailTemplatePass.htm"); }
        }
        public string PyxoomLogoUrl
        {
            get { return Server.MapPath("../../Resources/Images/logo-company.png"); }
        }

        /// <summary>
        /// Datos para envio de correos
        /// </summary>
        public string EmailData
        {
            get { return hdfEmailData.Value; }
            set { hdfEmailData.Value = value; }
        }
        
        /// <summary>
        /// Número de página
        /// </summary>
        public int CurrentPage
        {
            // Defaults to page 1 when no page has been stored yet.
            get { if (hdnCurrentPage.Value.Equals(string.Empty)) return 1; else return Int32.Parse(hdnCurrentPage.Value); }
            set { hdnCurrentPage.Value = value.ToString(); }
        }

        /// <summary>
        /// Total de Registros
        /// </summary>
        public int TotalRows
        {
            // Reads 0 until a count is stored. EmployeesBind reads this value, so it should be set
            // before binding.
            get { if (hdnTotalRegisters.Value.Equals(string.Empty)) return 0; else return Convert.ToInt32(hdnTotalRegisters.Value); }
            set { hdnTotalRegisters.Value = value.ToString(); }
        }

        public string FiltersUsersSearch
        {
            // Returns the stored filter text, or an empty string when the field is empty.
            get { return hdnFiltersUsers.Value.Length == 0 ? "" : hdnFiltersUsers.Value; }
            set { hdnFiltersUsers.Value = value; }
        }
        /// <summary>
        /// Identificador de Compañía.
        /// </summary>
        public string CompaniesSession
        {
            // Text of the single company chosen in the base page. It is empty when none is chosen.
            get { return base.SingleCompanySelected(); }
        }

        public int SelectedCompanies
        {
            // Uses the chosen company when there is one ("12" gives 12). Otherwise it falls back
            // to the configured company id.
            get { return CompaniesSession.Length > 0 ? Convert.ToInt32(CompaniesSession) : CurrentCompanyConfiguration.CompanyID; }
        }
        
        /// <summary>
        /// Lista de Empleados
        /// </summary>
        /// <param name="data">Lista de datos.</param>        
        public void EmployeesBind(Object data)
        {
            // The footer pager is shown or hidden by a startup script. Both branches use the same
            // key, so only one such script is registered per bind. Columns 4 and 5 are hidden for
            // roles other than ROL_FA, but only when there are rows.
            dtgEmployees.DataSource = data;
            dtgEmployees.DataBind();
            lblTotalRegisters.Text = TotalRows.ToString();
            if (TotalRows > 0)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "showFotterGridV", "document.getElementById('" + pnlPager.ClientID + "').style.display = 'block';", true);
                if (!this.CurrentCredentials.Codigo_Rol.Equals(ROL_FA))
                {
                    dtgEmployees.Columns[4].Visible = false;
                    dtgEmployees.Columns[5].Visible = false;
                }
            }
            else
                ScriptManager.RegisterStartupScript(this, this.GetType(), "showFotterGridV", "document.getElementById('" + pnlPager.ClientID + "').style.display = 'none';", true);
        }

        /// <summary>
        /// Lista de Tipo de Usuarios
        /// </summary>
        /// <param name="data">Lista de datos.</param>
        public void UserTypeBind(Dictionary<string, string> data)
        {
            // Fills the type list from the dictionary with the Seleccione option.
            SetDictionaryInList(ddlTipoUsuario, data, SelectionOptions.Seleccione);
        }

        /// <summary>
        /// Expects at least one row, because contract, license and license code are read from row
        /// 0.
        /// </summary>
        public void GetCompanyInformation(DataTable dtUsers)
        {
            rptTypeUsers.DataSource = dtUsers;
            rptTypeUsers.DataBind();
            // Builds the license string read by ValidateAvailableUsers. Rows (5,"2","ADM") and
            // (7,"0","OPE") give "5|2|ADM¬7|0|OPE", with '¬' only between rows. The string is
            // copied to hdfUsers for the client and to ViewState for the server checks.
            StringBuilder sb = new StringBuilder();
            int iTam = dtUsers.Rows.Count;
            for (int i = 0; i < iTam; i++)
            {
                sb.Append(dtUsers.Rows[i].Field<int>("id_rol").ToString());
                sb.Append("|");
                sb.Append(dtUsers.Rows[i].Field<string>("usuarios_disponibles").ToString());
                sb.Append("|");
                sb.Append(dtUsers.Rows[i].Field<string>("codigo"));

                if (i + 1 < iTam)
                    sb.Append("¬");
            }
            hdfUsers.Value = sb.ToString();
            AvailableUsersData = hdfUsers.Value;

            hdfContractID.Value = dtUsers.Rows[0]["id_contrato"].ToString();
            hdfLicenseID.Value = dtUsers.Rows[0]["id_tipo_licencia"].ToString();

            /*muestra la cantidad de usuarios contratados*/
            string licencia = dtUsers.Rows[0]["codigoLicencia"].ToString();


            // The license panel is hidden only when the security controller reports a cloud
            // environment and the license code is "IL".
            SecObj = new SecurityController();
            if(SecObj.CloudEnviroment && licencia == "IL")
                pnlLicenciamiento.Visible = false;
            else
                pnlLicenciamiento.Visible = true;
        }

        /// <summary>
        /// Shows the license panel only when the first row's licencia equals "Limitado por
        /// Usuarios". An empty table hides it.
        /// </summary>
        public void GetCompanyContract(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                if (data.Rows[0]["licencia"].ToString() == "Limitado por Usuarios")
                {
                    pnlLicenciamiento.Visible = true;
                }
                else
                {
                    pnlLicenciamiento.Visible = false;
                }
            }
            else
            {
                pnlLicenciamiento.Visible = false;
            }
        }
        /// <summary>
        /// Evento de enlace de datos ddlSelectedPage para los usuarios
        /// </summary>
        /// <param name="dPages">Diccionario de enlace de datos</param>
        public void ddlSelectedPage_Bind(Dictionary<string, string> dPages)
        {
            // Items are cleared first so repeated binds do not duplicate pages. Each key becomes
            // an item value, which CurrentPage is compared and assigned against.
            ddlSelectedPage.Items.Clear();
            foreach (KeyValuePair<string, string> kvpPages in dPages)
                ddlSelectedPage.Items.Add(new ListItem(kvpPages.Value, kvpPages.Key));
            ddlSelectedPage.DataBind();
        }
        #endregion

        #region Interface Events
        /// <summary>
        /// Evento de Buscar Empleados.
        /// </summary>
        public event EmployeeSearchHandler SearchEmployees;
        /// <summary>
        /// Buscar por página
        /// </summary>
        public event EmployeeSearchHandler SearchEmployeesByPage;
        /// <summary>
        /// Evento de Guardar Empleados.
        /// </summary>
        public event EmployeeSaveHandler SaveEmployee;
        /// <summary>
        /// Evento de Enviar la Cuenta.
        /// </summary>
        public event EmployeeSendAccount SendAccount;
        /// <summary>
        /// Evento para mostrar el total de usuarios de la compañia.
        /// </summary>
        public event EmployeeGetCompanyInformation GetCompanyUserQty;
        /// <summary>
        /// Evento para modificar si un usuario esta activo.
        /// </summary>
        public event EmployeeSetActive EmployeeSetActive;
        #endregion
    }
}
