/*
 * This ASP.NET user control creates, edits, enables, lists, sorts and pages events, each keyed by
 * a vacancy id, and keeps the list of people tied to private events. It acts as a view: Page_Load
 * builds an EventsControlPresenter around this control, then the control raises its declared
 * events (SaveEvent, SearchEvents, ExistsEvent and others) to get work done. Results come back
 * through EventsBind, BindPagesList, AssociatedPeopleByCompanyIdBind and
 * AssociatedPeopleByVacancyIdBind. Working DataTables live in Session under keys suffixed with the
 * session id. Paging, sort, action, company and vacancy state live in hidden fields so they
 * survive postbacks.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using Presenter.EnterpriseDesign.Catalogs;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using SecurityManager.Security;

namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class Events : System.Web.UI.UserControl, IEventsControlView
    {
        /// <summary>
        /// New (0) means create. When editing, HdnActionType holds the vacancy id instead, so any
        /// ActionType above zero is treated as an update.
        /// </summary>
        private enum Actions {New = 0, Update = 1};
        /// <summary>
        /// Default page size, read and changed through MaxRowsByPage.
        /// </summary>
        private int _maxRows = 20;

        #region DataViewStates
        /// <summary>
        /// Prefixes joined with Session.SessionID to build the Session keys used by the table
        /// properties below.
        /// </summary>
        const string PEOPLE_ASSOCIATED = "PEOPLE_ASSOCIATED_";
        const string PEOPLE_ASSOCIATED_BY_VACANCYID = "PEOPLE_ASSOCIATED_BY_VACANCYID_";
        const string EVENTS = "EVENTS_";

        const string SORT_EXPRESSION_NAME = "EVENT_ID";
        const string SORT_EXPRESSION_EVENT_NAME = "EVENT_NAME";
        const string SORT_EXPRESSION_EVENT_STATUS = "EVENT_STATUS";
        const string SORT_EXPRESSION_EVENT_NUM_PEOPLE = "NUM_PEOPLE";
        /// <summary>
        /// Used as a Session key as it stands, without the session-id suffix that the table keys
        /// get.
        /// </summary>
        private const string CURRENT_SORT_DIRECTION = "CURRENTSORTDIRECTION";

        /// <summary>
        /// Returns null until something stores a table, for example CreatePeopleDataSource or
        /// AssociatedPeopleByVacancyIdBind.
        /// </summary>
        private DataTable dtPeopleAssociated
        {
            get { return (DataTable)Session[PEOPLE_ASSOCIATED + Session.SessionID]; }
            set { Session[PEOPLE_ASSOCIATED + Session.SessionID] = value; }
        }
        private DataTable dtPeopleAssociatedByVacancyId
        {
            get { return (DataTable)Session[PEOPLE_ASSOCIATED_BY_VACANCYID + Session.SessionID]; }
            set { Session[PEOPLE_ASSOCIATED_BY_VACANCYID + Session.SessionID] = value; }
        }
        private DataTable dtEvents
        {
            get { return (DataTable)Session[EVENTS + Session.SessionID]; }
            set { Session[EVENTS + Session.SessionID] = value; }
        }
        /// <summary>
        /// The first read stores Ascending. gvEventos_Sorting flips the value after each use, so it
        /// holds the direction the next sort click will use.
        /// </summary>
        private SortDirection CurrentSortDirection
        {
            get
            {
                if (Session[CURRENT_SORT_DIRECTION] == null)
                {
                    Session[CURRENT_SORT_DIRECTION] = SortDirection.Ascending;
                }

                return (SortDirection)Session[CURRENT_SORT_DIRECTION];
            }

            set
            {
                Session[CURRENT_SORT_DIRECTION] = value;
            }
        }
        #endregion

        #region Local_Atributes
        private EventsControlPresenter objPresenter;

        private IDorbetraIdentity objCurrentUser;
        private ICompanyConfiguration objCurrentCompany;

        private bool blnIsPostBack;
        private bool blnShowEvents;
        private string strAssociatedPeople;
        SecurityController SecObj;

        private bool showCompetences;
        #endregion

        #region Properties

        public bool ShowCompetences
        {
            get { return showCompetences; }
            set { showCompetences = value; }
        }

        /// <summary>
        /// Para controlar la página actual durante el paginado
        /// </summary>
        public int CurrentPage
        {
            get
            {
                // An empty hidden field means page 1. A non-numeric value makes int.Parse throw.
                if (hdnCurrentPage.Value.Equals(string.Empty)) return 1;
                else return int.Parse(hdnCurrentPage.Value);
            }
            set
            {
                hdnCurrentPage.Value = value.ToString();
            }
        }

        /// <summary>
        /// Almacena en el control oculto el total de registros a mostrar para el paginado
        /// </summary>
        public int TotalRows
        {
            get
            {
                // An empty hidden field means no rows were found.
                if (hdnFoundRegisters.Value.Equals(string.Empty)) return 0;
                else return int.Parse(hdnFoundRegisters.Value);
            }
            set { hdnFoundRegisters.Value = value.ToString(); }
        }
        #endregion

        #region Private_Methods
        /// <summary>
        /// Create TableSchema for PeopleAssociated
        /// </summary>
        private void CreatePeopleDataSource()
        {
            // Builds the four-column people table. Column 2 (id_persona) is the index that
            // VerifyExistingElement, the delete handler and SaveEvents read.
            DataTable dtTable = new DataTable();

            dtTable.Columns.Add(@"id_vacante");
            dtTable.Columns.Add(@"id_reclutador");
            dtTable.Columns.Add(@"id_persona");
            dtTable.Columns.Add(@"nombre_persona");

            // Example: UserName "First", SecondUserName "", Lastname "Last", SecondLastName ""
            // gives "First " then "First Last ". Empty middle parts are skipped, so no double
            // spaces appear.
            string strFullName;
            strFullName = CurrentUser.UserName + " ";
            strFullName +=CurrentUser.SecondUserName == string.Empty ? "" : CurrentUser.SecondUserName + " ";
            strFullName +=CurrentUser.Lastname == string.Empty ? "" : CurrentUser.Lastname + " ";
            strFullName +=CurrentUser.SecondLastName == string.Empty ? "" : CurrentUser.SecondLastName;

            // Seeds the table with the current user as its first row, with zero vacancy and
            // recruiter ids. gvPeopleAssociated_RowDataBound later disables that row.
            dtTable.Rows.Add(new object[] { 0, 0, objCurrentUser.Id_Persona, strFullName });
            dtPeopleAssociated = dtTable.Copy();
        }
        /// <summary>
        /// Stores an empty four-column table in Session as dtEvents.
        /// </summary>
        private void CreateEventsDataSource()
        {
            DataTable dtTable = new DataTable();
            dtTable.Columns.Add(@"id_vacante");
            dtTable.Columns.Add(@"bit_publico");
            dtTable.Columns.Add(@"n_people");
            dtTable.Columns.Add(@"codigo");

            dtEvents = dtTable.Copy();
        }

        /// <summary>
        /// Verifica que no se agregue la misma persona en este Evento
        /// </summary>
        /// <param name="elementID">ID seleccionado para verificar</param>
        /// <returns>True: si el registro ya ha sido seleccionado, de lo contrario devuelve False</returns>
        private bool VerifyExistingElement(string elementID)
        {
            // Scans column 2 as a string and stops at the first match. It needs dtPeopleAssociated
            // to be set, which imgAddPerson_Click arranges when the grid is empty.
            bool blnFlag = false;

            DataTable dtTable = dtPeopleAssociated.Copy();

            foreach (DataRow row in dtTable.Rows)
            {
                if (row[2].ToString() == elementID)
                {
                    blnFlag = true;
                    break;
                }
            }

            return blnFlag;
        }

        /// <summary>
        /// Limpia todos los controles que presentan los datos de un evento para capturar nuevos datos
        /// </summary>
        private void ClearAll()
        {
            // Resets the action to New, so the next save creates a record instead of updating one.
            HdnActionType.Value = ((int)Actions.New).ToString();

            txtNombre.Text = string.Empty;
            cbPrivate.Checked = false;
            ddlPersonas.SelectedIndex = 0;
            ddlPersonas.Visible = false;
            lblPersona.Visible = false;
            imgAddPerson.Visible = false;           

            // Removes both the grid rows and the Session table. The next switch to private then
            // reseeds the table with only the current user.
            gvPeopleAssociated.DataSource = null;
            gvPeopleAssociated.DataBind();

            HdnVacancyID.Value = string.Empty;

            Session.Remove(PEOPLE_ASSOCIATED + Session.SessionID);
        }

        /// <summary>
        /// Guardar los datos insertados al momento de crear un Evento
        /// </summary>
        private void SaveEvents()
        {
            // Starts from an empty string, because the value is built by appending to it.
            AssociatedPeopleForSave = string.Empty;

            // Resets sorting to descripcion_vacante ascending, so the list refresh after a save
            // uses the default order.
            OrderBy = "descripcion_vacante";
            Order = "ASC";

            // A private event is saved only when the people grid has rows; a public event is saved
            // without people. A private event with an empty grid matches neither branch, so
            // nothing is saved and no message appears.
            if (gvPeopleAssociated.Rows.Count > 0 && cbPrivate.Checked)
            {
                DataTable dtTable = dtPeopleAssociated.Copy();

                // Example: person ids 7 and 12 build "7|12|", and the next line trims it to
                // "7|12".
                foreach (DataRow row in dtTable.Rows)
                    AssociatedPeopleForSave += row[2].ToString() + "|";

                AssociatedPeopleForSave = AssociatedPeopleForSave.Substring(0, AssociatedPeopleForSave.Length - 1);

                SaveEvent();

                // ShowEvents is set by the host page, so the list is refreshed only when it is
                // displayed.
                if (ShowEvents)
                {
                    EventName = string.Empty;
                    SearchEvents();
                }

                // ActionType is read here, before btnGuardar_Click calls ClearAll and resets it,
                // so the message tells a create from an update.
                if (ActionType == (int)Actions.New) ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Datos Guardados con Exito!');", true);
                else ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Datos Actualizados con Exito!');", true);
            }

            if (!cbPrivate.Checked)
            {
                SaveEvent();

                if (ShowEvents)
                {
                    EventName = string.Empty;
                    SearchEvents();
                }
                if (ActionType == (int)Actions.New) ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Datos Guardados con Exito!');", true);
                else ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Datos Actualizados con Exito!');", true);
            }
        }

        /// <summary>
        ///  Obtener la estructura de la fila insertada
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private DataTable GetDataTable(DataRow row)
        {
            //create new table
            DataTable newTable = row.Table;
            //copy table structure
            return newTable.Clone();
        }

        /// <summary>
        /// Validación que permite agregar eventos por diferentes empresas
        /// </summary>
        private void ValidateActiveControlsByCompanys()
        {
            // In corporate mode, Save is enabled only when exactly one company is selected and it
            // is the user's own. Example: current company 5 with selection {5} enables it; {5,8}
            // disables it.
            if (CurrentCompany.IsCorporative)
            {
                if (SelectedCompaniesCorp.Count == 1 && SelectedCompaniesCorp.Contains(CurrentCompany.CompanyID))
                {
                    btnGuardar.Enabled = true;
                    
                }
                else
                {
                    btnGuardar.Enabled = false;
                }

                if (CurrentCompany.IsCorporative) gvEventos.Columns[6].Visible = true;
                 // Refreshes the update panel so the new button state reaches the browser on a
                 // partial postback.
                 updBtnGuardar.Update();
            }
        }
        #endregion

        #region General_Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Attaches the key-press script only on the first load; the attribute persists across
            // postbacks through view state.
            if (!IsPostBack)
            {
                txtNombre.Attributes.Add("onkeypress", "KeyPress()");
            }

            // ShowEvents is a plain field that is not persisted, so the host page must set it on
            // every request before this runs.
            if (ShowEvents)
            {
                pnlEventsList.Visible = true;
                btnBuscar.Visible = true;
            }
            else
            {
                pnlEventsList.Visible = false;
                btnBuscar.Visible = false;
            }

            SecObj = new SecurityController();

            // The presenter is rebuilt on each request with the postback flag, and Initialize runs
            // before CompanyId is set below.
            objPresenter = new EventsControlPresenter(this, IsPostBack);
            objPresenter.Initialize();

            gvEventos.Columns[4].Visible = ShowCompetences;

            // SelectedCompaniesCorp always has at least one element, so index 0 is available. The
            // first selected company becomes the working CompanyId.
            CompanyId = SelectedCompaniesCorp[0];

            //Modificación para la versión Lite
            if (SecObj.ProductLite)
            {
                // SingleOrDefault throws if more than one column has the same header text, and
                // returns null when none does.
                DataControlField SelField = gvEventos.Columns.Cast<DataControlField>().SingleOrDefault(x => x.HeaderText == "Reportes Competencias (Descarga Masiva)");
                if (SelField != null) SelField.Visible = false;
                DataControlField SelField2 = gvEventos.Columns.Cast<DataControlField>().SingleOrDefault(x => x.HeaderText == "Reporte Integral (Descarga Masiva)");
                if (SelField2 != null) SelField2.Visible = false;
            }
        }

        protected void btnGuardar_Click(object sender, EventArgs e)
        {
            // If a matching event already exists, saving is allowed only as an update (ActionType
            // > 0 after Editar). Creating a duplicate shows the duplicate-name alert instead.
            if (ExistsEvent())
            {
                if (ActionType > 0)
                {
                    SaveEvents();
                    // ClearAll runs after SaveEvents because SaveEvents reads ActionType to pick
                    // its message, and ClearAll resets it to New.
                    ClearAll();
                    // Shows the confirmation modal after an update; btnOk_Click hides it.
                    modal_Mensaje.Show();
                    ValidateActiveControlsByCompanys();
                }
                else
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Ya existe un evento o un alias en una vacante con el mismo nombre!');", true);
            }
            else
            {

                // Creation is allowed for non-corporate companies, or for corporate ones whose
                // selection is only their own company. Example: current company 5 with selection
                // {5} saves, while {3} shows the alert.
                if (!CurrentCompany.IsCorporative || (CurrentCompany.IsCorporative && (SelectedCompaniesCorp.Count == 1 && SelectedCompaniesCorp.Contains(CurrentCompany.CompanyID) || SelectedCompaniesCorp.Count == 0)))
                {
                    SaveEvents();
                    ClearAll();
                }
                else
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Seleccione únicamente su empresa para poder agregar eventos!');", true);
            }
        }

        #region Search Events by codigo
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            OrderBy = "descripcion_vacante";
            Order = "ASC";
            SearchEvents();
        }

        /// <summary>
        /// Public entry point for the host page to re-run the search. The null arguments are passed
        /// because the click handler does not read them.
        /// </summary>
        public void EjecutaBtnBuscar()
        {
            btnBuscar_Click(null, null);
            ValidateActiveControlsByCompanys();
            upEventos.Update();
        }

        #endregion

        protected void btnCancelar_Click(object sender, EventArgs e)
        {
            ClearAll();
        }

        protected void gvEventos_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // For Editar the argument is "vacancyId|name|isPublic". Habilitar uses the whole
            // argument as the vacancy id, and Personas uses only the first field.
            string[] commandArgs = e.CommandArgument.ToString().Split(new char[] { '|' });
            switch (e.CommandName)
            {
                case "Editar":
                    VacancyID = Convert.ToInt32(commandArgs[0]);
                    txtNombre.Text = commandArgs[1];
                    // The third field is the public flag, so it is inverted into the private
                    // checkbox.
                    cbPrivate.Checked = !Convert.ToBoolean(commandArgs[2]);   
                    if (!cbPrivate.Checked)
                    {
                        ddlPersonas.Visible = false;
                        lblPersona.Visible = false;
                        imgAddPerson.Visible = false;
                        gvPeopleAssociated.DataBind();
                        SearchPeopleAssociated();
                    }
                    else
                    {
                        ddlPersonas.Visible = true;
                        lblPersona.Visible = true;
                        imgAddPerson.Visible = true;
                        SearchPeople();
                        SearchPeopleAssociated();
                    }  
                    // Stores the vacancy id as the action type, so ActionType > 0 signals an
                    // update to btnGuardar_Click and SaveEvents. A vacancy id of 0 would read as
                    // New.
                    HdnActionType.Value = commandArgs[0].ToString();
                
                    if (CurrentCompany.IsCorporative)
                    {
                        btnGuardar.Enabled = true;
                         updBtnGuardar.Update();
                    }
                    break;
                case "Habilitar":
                    // The whole argument goes into HdnVacancyID, and the VacancyID getter converts
                    // it with Convert.ToInt32, so it must be a bare integer.
                    HdnVacancyID.Value = e.CommandArgument.ToString();
                    StatusChangeEvent();
                    SearchEvents();
                    break;
                case "Personas":
                    // Response.Redirect(string) ends the response, so the break after it is not
                    // reached on this path.
                    Response.Redirect("~/PeopleSearch/Search.aspx?EventID=" + commandArgs[0].ToString());
                    break;
            }
        }

        protected void gvPeopleAssociated_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            DataTable dtTable;

            // The value is unused, but Convert.ToInt32 makes a non-numeric argument throw before
            // any row is removed.
            int currentElementId = Convert.ToInt32(e.CommandArgument);

            if (e.CommandName == "Eliminar")
            {
                // Edits a copy and stores it back. The break is needed because removing from Rows
                // during the foreach would otherwise fail on the next iteration.
                dtTable = dtPeopleAssociated.Copy();

                foreach (DataRow row in dtTable.Rows)
                {
                    if (row[2].ToString() == e.CommandArgument.ToString())
                    {
                        dtTable.Rows.Remove(row);
                        break;
                    }
                }

                dtPeopleAssociated = dtTable.Copy();

                gvPeopleAssociated.DataSource = dtPeopleAssociated;
                gvPeopleAssociated.DataBind();
                ddlPersonas.SelectedIndex = 0;
            }
        }

        protected void imgAddPerson_Click(object sender, ImageClickEventArgs e)
        {
            DataRow row;
            DataTable dtTable;

            // Index 0 is the placeholder entry added by AssociatedPeopleByCompanyIdBind with
            // SelectionOptions.Seleccione.
            if (ddlPersonas.SelectedIndex > 0)
            {
                // When the grid has no rows, the Session table is replaced by a fresh one holding
                // only the current user.
                if (gvPeopleAssociated.Rows.Count == 0) CreatePeopleDataSource();

                if (!VerifyExistingElement(ddlPersonas.SelectedValue))
                {
                    dtTable = dtPeopleAssociated.Copy();

                    row = dtTable.NewRow();

                    // New people get zero vacancy and recruiter ids, matching the seed row in
                    // CreatePeopleDataSource.
                    row[0] = 0;
                    row[1] = 0;
                    row[2] = ddlPersonas.SelectedValue;
                    row[3] = ddlPersonas.SelectedItem.Text;
                    dtTable.Rows.Add(row);

                    dtPeopleAssociated = dtTable.Copy();

                    gvPeopleAssociated.DataSource = dtPeopleAssociated;
                    gvPeopleAssociated.DataBind();
                }
                else
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "scrShowMessageInUpdatePanel", "alert('La persona seleccionada ya esta asociada a este evento.')", true);
            }
            else
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "scrShowMessageInUpdatePanel", "alert('Por favor seleccione una persona.');", true);
        }

        protected void gvPeopleAssociated_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Disables the current user's row so they cannot remove themselves from their own
                // event.
                if (Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "id_persona")) == objCurrentUser.Id_Persona)
                    e.Row.Enabled = false;
            }
        }

        protected void cbPrivate_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbPrivate.Checked)
            {
                ddlPersonas.Visible = false;
                lblPersona.Visible = false;
                imgAddPerson.Visible = false;
                gvPeopleAssociated.DataBind();
            }
            else
            {
                ddlPersonas.Visible = true;
                lblPersona.Visible = true;
                imgAddPerson.Visible = true;

                // Reuses a table already in Session, for example one loaded by Editar, and creates
                // the seeded table only when none exists.
                if (dtPeopleAssociated == null) CreatePeopleDataSource();
                gvPeopleAssociated.DataSource = dtPeopleAssociated;
                gvPeopleAssociated.DataBind();
            }
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            modal_Mensaje.Hide();
            // After the modal closes, runs the client-side function ShowAddPersonCtrl on the page.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ShowAddPersonControl", "ShowAddPersonCtrl();", true);
        }

        protected void gvEventos_Sorting(object sender, GridViewSortEventArgs e)
        {
            // One direction is shared by all columns. Example: the first click sorts ASC and
            // stores Descending; the next click on any column sorts DESC and stores Ascending.
            OrderBy = e.SortExpression;
            if (CurrentSortDirection == SortDirection.Ascending)
            {
                Order = "ASC";
                CurrentSortDirection = SortDirection.Descending;
            }
            else
            {
                Order = "DESC";
                CurrentSortDirection = SortDirection.Ascending;
            }

            SearchEventsByPage();
        }

        protected void gvEventos_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (Convert.ToString(DataBinder.Eval(e.Row.DataItem, "id_responsable")) != "")
                {
                    if (Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "id_responsable")) != objCurrentUser.Id_Persona)
                    {
                        ImageButton Boton = (ImageButton)e.Row.FindControl("imgHabilitar");
                        Boton.Visible = false;
                        var btnEvento = (ImageButton)e.Row.FindControl("imgEdit");
                        btnEvento.Visible = false;
                    }
                }
                else
                {
                    ImageButton Boton = (ImageButton)e.Row.FindControl("imgHabilitar");
                    Boton.Visible = false;
                    var btnEvento = (ImageButton)e.Row.FindControl("imgEdit");
                    btnEvento.Visible = false;
                }
                var event_name=(HyperLink)e.Row.FindControl("HlkEvento");
                if (CurrentUser.Codigo_Rol == "FA" || CurrentUser.Codigo_Rol == "SP")
                {
                    event_name.NavigateUrl = event_name.NavigateUrl.Replace("Consultancy/Assessments", "PeopleSearch/Search");
                }
                else
                {
                    event_name.NavigateUrl = event_name.NavigateUrl.Replace("PeopleSearch/Search", "Consultancy/Assessments");
                }
            }
        }

        protected void ddlSelectedPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Searches only when the chosen page differs from the stored one, which avoids a
            // reload for the same page.
            if (CurrentPage != int.Parse(ddlSelectedPage.SelectedValue))
            {
                CurrentPage = int.Parse(ddlSelectedPage.SelectedValue);

                SearchEventsByPage();
            }
        }

        public void BindPagesList(Dictionary<string, string> data)
        {
            UIUtils.SetDictionaryInList(ddlSelectedPage, data);
            ddlSelectedPage.Items.RemoveAt(0);
        }

        /// <summary>
        /// Evento que controla la navegación hacia adelante y atrás para el paginado
        /// </summary>
        protected void OnCommand(object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "BACK_PAGE":
                    // Page 1 is the lower bound, so BACK_PAGE does nothing there.
                    if (CurrentPage == 1) break;
                    
                    CurrentPage -= 1;

                    SearchEventsByPage();

                    // Syncs the drop-down with the new page after the search has rebound the list.
                    ddlSelectedPage.SelectedValue = CurrentPage.ToString();

                    break;

                case "NEXT_PAGE":
                    // The upper bound is the number of pages in ddlSelectedPage. Example: with 3
                    // items, NEXT_PAGE on page 3 does nothing.
                    if (CurrentPage == ddlSelectedPage.Items.Count) break;

                    CurrentPage += 1;

                    SearchEventsByPage();

                    ddlSelectedPage.SelectedValue = CurrentPage.ToString();

                    break;
            }
        }
        #endregion

        #region IEventsControlView Members
        public IDorbetraIdentity CurrentUser
        {
            get { return objCurrentUser; }
            set { objCurrentUser = value; }
        }

        public int CompanyId
        {
            // int.Parse throws if the hidden field is empty; Page_Load sets it on every request.
            get { return int.Parse(hdnCompany.Value); }
            set { hdnCompany.Value = value.ToString(); }
        }

        public string EventName
        {
            // Reads are HTML-encoded and writes are decoded. Example: a text box value "A&B"
            // reaches the presenter as "A&amp;B".
            get { return Server.HtmlEncode(txtNombre.Text); }
            set { txtNombre.Text = Server.HtmlDecode(value); }
        }

        /// <summary>
        /// Guarda en un control el Valor del filtro para aplicarlo se realice una navegación 
        /// de página o para ordenar
        /// </summary>
        public string FilterEventSearch
        {
            // With no stored filter, four commas stand for five empty filter fields.
            get { return hdnFiltersEvents.Value.Length == 0 ? ",,,," : hdnFiltersEvents.Value; }
            set { hdnFiltersEvents.Value = value; }
        }

        public bool IsPublic
        {
            // Public is the inverse of the private checkbox.
            get { return cbPrivate.Checked ? false : true; }
            set { cbPrivate.Checked = !value; }
        }

        public int VacancyID
        {
            get 
            {
                if (HdnVacancyID.Value == "") return 0;
                else
                return Convert.ToInt32( HdnVacancyID.Value );
            }
            set { HdnVacancyID.Value = value.ToString(); }
        }

        public ICompanyConfiguration CurrentCompany
        {
            get { return objCurrentCompany; }
            set { objCurrentCompany = value; }
        }

        public bool IsPagePostBack
        {
            get { return blnIsPostBack; }
            set { blnIsPostBack = value; }
        }

        public int PersonID
        {
            get
            {
                // The placeholder at index 0 maps to person id 0.
                if (ddlPersonas.SelectedIndex > 0)
                    return int.Parse(ddlPersonas.SelectedValue);
                else
                    return 0;
            }
            set { ddlPersonas.SelectedValue = value.ToString(); }
        }

        public string AssociatedPeopleForSave
        {
            get { return strAssociatedPeople; }
            set { strAssociatedPeople = value; }
        }
 
        public int ActionType
        {
            get
            {
                if (HdnActionType.Value == "")
                    return 0;
                else
                    return int.Parse(HdnActionType.Value);
            }
            set { HdnActionType.Value = value.ToString(); }
        }

        public bool ShowEvents
        {
            get { return blnShowEvents; }
            set { blnShowEvents = value; }
        }

        public string Order
        {
            get { return hdnOrder.Value; }
            set { hdnOrder.Value = value; }
        }

        public string OrderBy
        {
            get { return hdnCampo.Value; }
            set { hdnCampo.Value = value; }
        }

        public int MaxRowsByPage
        {
            get { return this._maxRows; }
            set { this._maxRows = value; }
        }

        public List<int> SelectedCompaniesCorp
        {
            // Falls back to a list holding only the current company, so the result always has at
            // least one element.
            get { return CompaniesSession.Count > 0 ? CompaniesSession : new List<int> { CurrentCompany.CompanyID }; }
        }

        public List<int> CompaniesSession {
            // Casts the host page to BasePage; a page of another type throws InvalidCastException
            // here.
            get { return ((BasePage)Page).SelectedCompaniesCorporation(); }
        }
        public void AssociatedPeopleByCompanyIdBind(Dictionary<string, string> data)
        {
            UIUtils.SetDictionaryInList(ddlPersonas, data, SelectionOptions.Seleccione);
        }

        public void AssociatedPeopleByVacancyIdBind(DataTable data)
        {
            // Replaces the Session table with the loaded people, so later adds and removes work on
            // that list.
            dtPeopleAssociated = data;

            gvPeopleAssociated.DataSource = data;
            gvPeopleAssociated.DataBind();
        }

        public void EventsBind(object data)
        {
            gvEventos.DataSource = data;
            gvEventos.DataBind();

            // TotalRows comes from the hidden field, so it must be set before this call for the
            // pager to match the data.
            if (TotalRows > 0)
            {
                pnlPager.Visible = true;

                // Relies on ddlSelectedPage already holding an item for CurrentPage, which
                // BindPagesList supplies.
                ddlSelectedPage.SelectedValue = CurrentPage.ToString();
            }
            else
            {
                // With no results, paging restarts at page 1 and the pager is hidden.
                CurrentPage = 1;
                pnlPager.Visible = false;
            }

            lblFoundRegisters.Text = TotalRows + " registro(s) encontrado(s)";

        }
        /// <summary>
        /// Raised by this control for save, search, status change and existence checks. The
        /// presenter built in Page_Load receives this control as its view.
        /// </summary>
        public event EventsSaveHandler SaveEvent;
        public event EventsSearchHandler SearchEvents;
        public event EventsSearchHandler SearchEventsByPage;
        public event EventsSearchPeopleAssociatedHandler SearchPeopleAssociated;
        public event EventsSearchPeopleHandler SearchPeople;
        public event EventStatusChange StatusChangeEvent;
        public event EventExists ExistsEvent;
              
        #endregion
    }
}
