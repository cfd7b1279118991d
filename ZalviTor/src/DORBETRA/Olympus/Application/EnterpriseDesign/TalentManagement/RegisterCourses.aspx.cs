/*
 * Code-behind for a page that registers and edits courses, lists them in a paged grid and links
 * courses to competences and organizational and development levels. The page acts as a passive
 * view: Page_Load builds a RegisterCoursesPresenter around this page on every request, and the
 * button, paging and combo handlers raise parameterless events whose results come back through the
 * view properties and the Bind methods. State that must survive postbacks lives in hidden fields:
 * the course being edited, the current page, the total row count, the search filters and
 * pipe-delimited level, competence and course lists. The save buttons and the courses drop-down
 * are enabled only when the user's own company is the one selected, or the user's company is not
 * corporative, and the company's "Cursos" action flag is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Views.CustomControls.Delegates;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Olympus.Views;
using System.Web;
using ZalviTor.Resources.UIControls;


namespace DORBETRA.Olympus.Application.EnterpriseDesign.TalentManagement
{
    public partial class RegisterCourses : BasePage, IRegisterCoursesView
    {
        #region Atributos
        /// <summary>
        /// Recreated in Page_Load on every request, so nothing in the presenter itself carries over
        /// between postbacks.
        /// </summary>
        private RegisterCoursesPresenter objPresenter;
        /// <summary>
        /// Filled through MsgSaveCourse while SaveCourse runs; btnSaveCourse_Click reads it right
        /// after raising the event to decide whether the form is cleared.
        /// </summary>
        private string msgSaveCourse;

        // Delegados
        public event SaveHandler SaveCourse;
        /// <summary>
        /// These events take no arguments; whoever handles them reads filters and paging from the
        /// view properties and writes results back through BindCourses, ddlSelectedPage_Bind,
        /// TotalRows and the other setters.
        /// </summary>
        public event SearchHandler SearchCourse;
        public event SearchHandler SearchCourseByPage;
        public event SearchHandler SearchCoursesCombo;
        public event SaveHandler SaveLinkUpCourses;

        #endregion //Atributos

        #region Propiedades
        #region Propiedades para obtener los valores del curso a registrar
        /// <summary>
        /// An empty hidden field reads as 0, the state ClearControls leaves; "15" reads as 15.
        /// </summary>
        public int CourseID
        {
            get
            {
                if (hdnCourseID.Value.Equals(string.Empty))
                    return 0;
                else
                    return int.Parse(hdnCourseID.Value);
            }
            set { hdnCourseID.Value = value.ToString(); }
        }
        public bool CourseIsProgram
        {
            get { return chkIsProgram.Checked; }
            set { chkIsProgram.Checked = value; }
        }
        public string CourseCode
        {
            // The view hands out HTML-encoded text and the setters decode it, so "A&B" shows as
            // typed but is read as "A&amp;B".
            get { return Server.HtmlEncode(this.txtCode.Text); }
            set { this.txtCode.Text = Server.HtmlDecode(value); }
        }
        public string CourseName
        {
            get { return Server.HtmlEncode(this.txtName.Text); }
            set { this.txtName.Text = Server.HtmlDecode(value); }
        }
        public string CourseDescription
        {
            get { return Server.HtmlEncode(this.txtDescription.Text); }
            set { this.txtDescription.Text = Server.HtmlDecode(value); }
        }
        public string CourseProvider
        {
            get { return Server.HtmlEncode(this.txtProvider.Text); }
            set { this.txtProvider.Text = Server.HtmlDecode(value); }
        }
        public string Sede
        {
            get { return Server.HtmlEncode(this.txtSede.Text); }
            set { this.txtSede.Text = Server.HtmlDecode(value); }
        }
        public string CourseContact
        {
            get { return Server.HtmlEncode(this.txtContact.Text); }
            set { this.txtContact.Text = Server.HtmlDecode(value); }
        }
        public string CourseLink
        {
            get { return Server.HtmlEncode(this.txtLink.Text); }
            set { this.txtLink.Text = Server.HtmlDecode(value); }
        }

        public string MsgSaveCourse
        {
            get { return msgSaveCourse; }
            set { msgSaveCourse = value; }
        }

        public int CourseTypeId
        {
            get { return int.Parse(ddlCourseType.SelectedValue); }
            set { ddlCourseType.SelectedValue = value.ToString(); }
        }

        public string CompaniesSession
        {
            // Comes from SingleCompanySelected in the base page; an empty string means no single
            // company is chosen.
            get { return SingleCompanySelected(); }
        }

        public int SelectedCompanies
        {
            // Falls back to the user's own company when nothing is chosen: "" gives
            // CurrentCompanyConfiguration.CompanyID, "7" gives 7.
            get { return (CompaniesSession.Length > 0 ? Int32.Parse(CompaniesSession) : this.CurrentCompanyConfiguration.CompanyID); }
        }

        public bool EsUsuarioEmpresaSeleccionada
        {
            get
            {
                // False only when a different company is selected and the user's company is
                // corporative; for example own 3, selected 7, corporative gives false, and own 3,
                // selected 3 gives true.
                return (this.CurrentCompanyConfiguration.CompanyID != SelectedCompanies && this.CurrentCompanyConfiguration.IsCorporative ? false : true);
            }
        }

        #endregion //Propiedades para obtener los valores del curso a registrar

        #region Propiedades para obtener los valores de los Giridviews
        public int CurrentPage
        {
            // Pages are numbered from 1, matching the values in ddlSelectedPage, so an empty field
            // means the first page.
            get { return hdnCurrentPage.Value.Equals(string.Empty) ? 1 : Int32.Parse(hdnCurrentPage.Value); }
            set { hdnCurrentPage.Value = value.ToString(); }
        }

        public int TotalRows
        {
            // BindCourses reads this for the count label and pager visibility, so it has to be set
            // before BindCourses is called.
            get { return hdnTotalRegisters.Value.Equals(string.Empty) ? 0 : Convert.ToInt32(hdnTotalRegisters.Value); }
            set { hdnTotalRegisters.Value = value.ToString(); }
        }
        public string CoursesSearched
        {
            get
            {
                // Keeps the last filters between postbacks so paging repeats the same search
                // rather than a new one.
                return this.hdnFiltersCourses.Value;
            }
            set
            {
                this.hdnFiltersCourses.Value = value;
            }
        }
        /// <summary>
        /// Filled from hdnLinkingCourses just before SaveLinkUpCourses is raised; it is not kept
        /// between requests.
        /// </summary>
        public string[] ArrayCourses { get; set; }

        public Dictionary<string, string> CoursesList { get; set; }

        /// <summary>
        /// Pipe-delimited list; repLevels_ItemDataBound splits it once for each organizational
        /// level row.
        /// </summary>
        public string DevelopmentLevelsData
        {
            get { return hdnCurrentDevLevels.Value; }
            set { hdnCurrentDevLevels.Value = value; }
        }

        public string OrganizationalLevelsData
        {
            get { return hdnCurrentOrgLevels.Value; }
            set { hdnCurrentOrgLevels.Value = value; }
        }

        public string CompetencesData
        {
            get { return hdnCurrentCompetences.Value; }
            set { hdnCurrentCompetences.Value = value; }
        }

        public string CoursesData
        {
            get { return hdnCurrentCourses.Value; }
            set { hdnCurrentCourses.Value = value; }
        }

        #endregion

        #endregion //Propiedades

        #region Metodos

        /// <summary>
        /// Evento que limpia los controles
        /// </summary>
        private void ClearControls()
        {
            // Emptying the ID makes CourseID read 0 on the next save. Setting the course type to
            // "0" needs an item with that value in ddlCourseType, or the SelectedValue setter
            // throws.
            hdnCourseID.Value = String.Empty;
            txtCode.Text = String.Empty;
            txtContact.Text = String.Empty;
            txtDescription.Text = String.Empty;
            txtLink.Text = String.Empty;
            txtName.Text = String.Empty;
            txtProvider.Text = String.Empty;
            chkIsProgram.Checked = false;
            txtSede.Text = String.Empty;
            ddlCourseType.SelectedValue = "0";
        }

        #endregion // Metodos

        #region Eventos

        #region Pageload
        /// <summary>
        /// Evento para inicializar valores previo a la carga de la página Menus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs before any control event handler on a postback, so the presenter exists by the
            // time those handlers raise events; the postback flag is passed to it.
            objPresenter = new RegisterCoursesPresenter(this, this.IsPostBack);
            objPresenter.Initialize();
            // The cast assumes the master's first control holds an "empCor" control. The handler
            // is attached again on every request because event subscriptions are not kept between
            // requests.
            Empresa_Corporativo_Control control = (Empresa_Corporativo_Control)this.Master.Controls[0].FindControl("empCor");
            control.EjecutaBuscar += EjecutaSearchCorporativo;

            if (!IsPostBack)
            {
                PermisosCorporativo();
                // Runs only on first load here; handlers that rebuild the linking area register it
                // again on their postbacks.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "script", "InitializeLinking();", true);
            }
        }

        private void PermisosCorporativo()
        {
            if (EsUsuarioEmpresaSeleccionada)
            {
                // Convert.ToBoolean turns a null entry into false, which disables the buttons.
                if (Convert.ToBoolean(this.CurrentCompanyConfiguration.ActionsCompany["Cursos"]))
                    Botones(true, "Guardar");
                else
                    Botones(false, "Opción Deshabilitada");
            }
            else
                Botones(false, "Opción Deshabilitada");

            // Pushes the new button state to the client during a partial postback.
            updBoton.Update();

        }

        /// <summary>
        /// Toggles both save buttons, their tooltip and the courses drop-down together. Both
        /// scripts share the key "JScript", so only one of them is registered per request.
        /// </summary>
        private void Botones(bool valor, string texto)
        {
            this.btnSaveCourse.Enabled = valor;
            this.btnSaveCourse.ToolTip = texto;

            this.btnSaveLinkingCourses.Enabled = valor;
            this.btnSaveLinkingCourses.ToolTip = texto;

            if (!valor)
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "DisableAddControl();", true);
            else
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "EnableAddControl();", true);
            this.ddlCoursesList.Enabled = valor;
        }

        private void EjecutaSearchCorporativo()
        {
            // Reloads the page with a plain GET, so IsPostBack is false and PermisosCorporativo
            // works out permissions again for the company now selected.
            Response.Redirect("~/EnterpriseDesign/TalentManagement/RegisterCourses.aspx");
        }
        #endregion //Pageload

        #region Eventos Gridview
        /// <summary>
        /// Evento que da formato a la data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gdvCourses_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Label lblType = (Label)e.Row.FindControl("lblType");
                Label lblName = (Label)e.Row.FindControl("lblName");

                string courseID = DataBinder.Eval(e.Row.DataItem, "id_curso").ToString();
                string courseCode = DataBinder.Eval(e.Row.DataItem, "clave").ToString();
                string courseName = DataBinder.Eval(e.Row.DataItem, "nombre_curso").ToString();
                string courseDescription = DataBinder.Eval(e.Row.DataItem, "descripcion").ToString();
                string courseProvider = DataBinder.Eval(e.Row.DataItem, "proveedor").ToString();
                string courseContact = DataBinder.Eval(e.Row.DataItem, "contacto").ToString();
                string courseLink = DataBinder.Eval(e.Row.DataItem, "link").ToString();
                // Only the text "False" maps to "false"; "True", and a DBNull that prints as "",
                // map to "true". The result is either "true" or "false", which the bool.Parse
                // below relies on.
                string courseIsProgram = DataBinder.Eval(e.Row.DataItem, "bit_programa").ToString().Equals("False") ? "false" : "true";
                string sede = DataBinder.Eval(e.Row.DataItem, "Sede").ToString();
                // The course type sent to the client is always "0", whatever type the row has.
                string typeId = "0";


                if (lblName != null)
                {
                    // String arguments are JavaScript-encoded and single-quoted, while
                    // courseIsProgram goes in unquoted as a boolean literal; the argument order
                    // has to match the client-side SetCourseInformation.
                    lblName.Attributes.Add("onclick", "SetCourseInformation('" + HttpUtility.JavaScriptStringEncode(courseID) + "','" + HttpUtility.JavaScriptStringEncode(courseCode) + "'," + courseIsProgram + ",'" + HttpUtility.JavaScriptStringEncode(courseName) + "','" + HttpUtility.JavaScriptStringEncode(courseDescription) + "','" + HttpUtility.JavaScriptStringEncode(courseProvider) + "','" + HttpUtility.JavaScriptStringEncode(courseContact) + "','" + HttpUtility.JavaScriptStringEncode(courseLink) + "','" + HttpUtility.JavaScriptStringEncode(sede) + "','" + typeId + "');");
                }
                if (lblType != null)
                    lblType.Text = bool.Parse(courseIsProgram) ? "Programa" : "Curso";
            }
        }

        /// <summary>
        /// Evento que reposiciona los datos al avanzar o retroceder de pagina
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnCommand(object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "BACK_PAGE":
                    // Leaves without searching when already on the first page.
                    if (CurrentPage == 1)
                        return;
                    CurrentPage -= 1;
                    if (this.SearchCourseByPage != null)
                        this.SearchCourseByPage();
                    ddlSelectedPage.SelectedValue = CurrentPage.ToString();
                    break;
                case "NEXT_PAGE":
                    // Assumes ddlSelectedPage has one item per page, so its item count is the last
                    // page number.
                    if (CurrentPage == ddlSelectedPage.Items.Count)
                        return;
                    CurrentPage += 1;
                    ddlSelectedPage.SelectedValue = CurrentPage.ToString();
                    if (this.SearchCourseByPage != null)
                        this.SearchCourseByPage();
                    break;
            }
        }
        #endregion //Eventos Gridview 

        #region Eventos Botones
        /// <summary>
        /// Evento que ejecuta la actualización/inserción de cursos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSaveCourse_Click(object sender, EventArgs e)
        {
            if (this.SaveCourse != null)
            {
                this.SaveCourse();

                // When the message contains "ya existe" the form keeps its values so they can be
                // corrected; otherwise the form is cleared and the grid searched again. The combo
                // is refreshed in both cases.
                if (!MsgSaveCourse.Contains("ya existe"))
                {
                    this.ClearControls();
                    this.SearchCourse();
                }

                this.SearchCoursesCombo();
                ScriptManager.RegisterStartupScript(this, this.GetType(), "script", "InitializeLinking();", true);
            }
        }
        /// <summary>
        /// Evento que ejecuta la busqueda de cursos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSearchCourse_Click(object sender, EventArgs e)
        {
            // SearchCourse runs with the current form values as filters, starting a new search.
            if (this.SearchCourse != null)
                this.SearchCourse();
        }
        #endregion //Eventos Botones

        #region Eventos Repeaters

        /// <summary>
        /// Evento que llena el repeater de los niveles organizacionales
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void repCourses_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                Repeater repLevels = (Repeater)e.Item.FindControl("repLevels");

                if (repLevels != null)
                {
                    // Each course row gets a nested repeater of organizational levels, and each of
                    // those gets development levels through repLevels_ItemDataBound. Empty entries
                    // are dropped, so "a||b|" binds two items.
                    repLevels.DataSource = this.OrganizationalLevelsData.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    repLevels.DataBind();
                }
            }
        }
        /// <summary>
        /// Evento que llena el repeater de los niveles de desarrollo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void repLevels_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                Repeater repDevlopmentLevels = (Repeater)e.Item.FindControl("repDevelopmentLevels");

                if (repDevlopmentLevels != null)
                {
                    repDevlopmentLevels.DataSource = this.DevelopmentLevelsData.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    repDevlopmentLevels.DataBind();
                }
            }
        }
        #endregion //Repeaters

        /// <summary>
        /// Evento que guarda vincula las competencias a capturar con los cursos seleccionados
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSaveLinkingCourses_Click(object sender, EventArgs e)
        {
            // Without linking data no event is raised and only an alert is shown.
            if (!hdnLinkingCourses.Value.Equals(String.Empty))
            {
                // Unlike the repeaters, this split keeps empty entries: "a||b" gives three
                // elements, one of them empty.
                ArrayCourses = hdnLinkingCourses.Value.Split('|');


                if (this.SaveLinkUpCourses != null)
                {
                    this.SaveLinkUpCourses();
                    // The confirmation appears only when a handler exists, and InitializeLinking
                    // is registered again so the client-side linking area keeps working after the
                    // postback.
                    ExecuteScriptInUpdatePanel("alert('La información ha sido actualizada.');");
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "script", "InitializeLinking();", true);              
                }
            }
            else
                ExecuteScriptInUpdatePanel("alert('No existen cursos para registrar');");
        }
        /// <summary>
        /// Evento que realiza la busqueda de cursos según el número de página seleccionado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlSelectedPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reselecting the page already shown does not trigger a search.
            if (CurrentPage != Convert.ToInt32(ddlSelectedPage.SelectedValue))
            {
                CurrentPage = Int32.Parse(ddlSelectedPage.SelectedValue);

                if (SearchCourseByPage != null)
                    this.SearchCourseByPage();
            }
        }
        /// <summary>
        /// Evento que recarga la información para el llenado de combo de cursos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnHdnRefreshDdlCourses_Click(object sender, EventArgs e)
        {
            // Rebuilds ddlCoursesList through the SearchCoursesCombo handler, the same refresh
            // btnSaveCourse_Click runs after a save.
            this.SearchCoursesCombo();

        }
        #endregion //Eventos

        #region Interface Members

        #region Listas desplegables
        public void BindCourses(DataTable data)
        {
            gdvCourses.DataSource = data;
            gdvCourses.DataBind();

            // Shows TotalRows rather than the number of rows in data, which may hold only the
            // current page.
            this.lblTotalCourses.Text = this.TotalRows.ToString() + " registro(s) encontrado(s)";

            // Both branches use the key "showFotterGridV", so only one visibility script is
            // registered per request; the pager is hidden when there are no rows.
            if (this.TotalRows > 0)
                ScriptManager.RegisterStartupScript(this, this.GetType(), "showFotterGridV", "document.getElementById('" + pnlPager.ClientID + "').style.display = 'block';", true);
            else
                ScriptManager.RegisterStartupScript(this, this.GetType(), "showFotterGridV", "document.getElementById('" + pnlPager.ClientID + "').style.display = 'none';", true);

        }

        public void BindCoursesList(Dictionary<string, string> data)
        {
            SetDictionaryInList(this.ddlCoursesList, data, SelectionOptions.Seleccione);
        }

        public void BindCoursesTypeList(Dictionary<string, string> data)
        {
            SetDictionaryInList(this.ddlCourseType, data, SelectionOptions.Seleccione);
        }

        /// <summary>
        /// Manda llamar al procedimiento que llena la lista de páginas
        /// </summary>
        /// <param name="dPages"></param>
        public void ddlSelectedPage_Bind(Dictionary<string, string> dPages)
        {
            // Clearing first keeps repeated binds from duplicating pages; each key becomes the
            // item value (the page number) and each value its text, which OnCommand and
            // ddlSelectedPage_SelectedIndexChanged compare with CurrentPage.
            ddlSelectedPage.Items.Clear();
            foreach (KeyValuePair<string, string> item in dPages)
                ddlSelectedPage.Items.Add(new ListItem(item.Value, item.Key));
            ddlSelectedPage.DataBind();
        }
        #endregion //Listas desplegables
        #endregion //Interface Members

    }
}
