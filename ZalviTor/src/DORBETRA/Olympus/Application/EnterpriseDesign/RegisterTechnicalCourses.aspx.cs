/*
 * Code-behind for a page that registers technical courses per job position, with paging over the
 * course list and permissions that depend on the company selected in the master page's corporate
 * control. On each load it builds the presenter, subscribes to that control's search event and
 * reapplies permissions. Loading, listing and saving go through three events,
 * GetJobPositionsEvent, GetTechnicalCoursesEvent and SaveTehcnicalCourses, while the view
 * properties read and write the form controls and hidden fields. Each grid row label gets an
 * onclick that passes the row's values to a client function, and btnExtraeInfo_Click copies the
 * hidden fields into the visible form. The current page and total count live in hidden fields, so
 * they carry across postbacks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Views.CustomControls.Delegates;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Olympus.Views;
using ZalviTor.Resources.UIControls;

namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class RegisterTechnicalCourses : BasePage, IRegisterTechnicalCoursesView
    {
        #region Attributes

        /// <summary>
        /// Rebuilt on every load and again whenever the corporate control raises its search.
        /// </summary>
        RegisterTechnicalCoursesPresenter objPresenter;

        #endregion Attributes

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            objPresenter = new RegisterTechnicalCoursesPresenter(this, this.Page.IsPostBack);

            // The handler is attached on every load because event subscriptions do not carry
            // across requests.
            Empresa_Corporativo_Control empCor = (Empresa_Corporativo_Control)(Master.Controls[0].FindControl("empCor"));
            empCor.EjecutaBuscar += EjecutaSearchCorporativo;
            PermisosCorporativo();
        }

        private void PermisosCorporativo()
        {
            // Saving is enabled only when EsUsuarioEmpresaSeleccionada is true and the company's
            // "Cursos Técnicos" action converts to true; every other case disables it.
            if (EsUsuarioEmpresaSeleccionada)
            {
                if (Convert.ToBoolean(CurrentCompanyConfiguration.ActionsCompany["Cursos Técnicos"]))
                {
                    Botones(true, "Guardar");
                }
                else
                {
                    Botones(false, "Opción Deshabilitada");
                }
            }
            else
            {
                Botones(false, "Opción Deshabilitada");
            }
            // updALL is re-rendered so the permission change shows during an async postback.
            updALL.Update();
        }

        /// <summary>
        /// A single flag drives the save button's enabled and visible state and the visibility of
        /// the input panel; the text becomes the button's tooltip.
        /// </summary>
        private void Botones(bool valor, string texto)
        {
            btnSaveCourse.Enabled = valor;
            btnSaveCourse.Visible = valor;
            pnlInfoGeneral.Visible = valor;
            btnSaveCourse.ToolTip = texto;
            
        }

        private void EjecutaSearchCorporativo()
        {
            // False is passed as the postback flag, as on a first load, after the company
            // selection changes; permissions are then reapplied for that company.
            objPresenter = new RegisterTechnicalCoursesPresenter(this, false);
            PermisosCorporativo();
        }

        /// <summary>
        /// Save Technical Course
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSaveCourse_OnClick(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // The save handler returns a bool, and false is reported as the course already
            // existing for the selected position; the handler is invoked without a null check.
            if (SaveTehcnicalCourses(this.txtDescCourse.Text))
            {
                GetTechnicalCoursesEvent();

                // hdfCourseId is read before InitializeControls resets it, so "0" picks the
                // created message and any other id picks the updated message.
                if(hdfCourseId.Value.Equals("0"))
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", "alert('Curso técnico guardado con éxito');", true);
                else
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", "alert('Curso técnico actualizado con éxito');", true);

                InitializeControls();
            }
            else
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", "alert('El curso técnico ya existe para el puesto " + HttpUtility.JavaScriptStringEncode(ddlJobPositions.SelectedItem.Text) + "');", true);
        }

        /// <summary>
        /// Extract Info
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnExtraeInfo_Click(object sender, EventArgs e)
        {
            // When the stored position id is already in the list it is selected directly;
            // otherwise the full list is loaded first so the id can be selected.
            if (ddlJobPositions.Items.FindByValue(hdfJobPositionId.Value) != null)//Si existe el puesto en el combo se setea normal
            {
                ddlJobPositions.SelectedValue = hdfJobPositionId.Value;
                txtDescCourse.Text = hdfDescCourse.Value;

                Provider = hdnProvider.Value;
                Sede = hdnSede.Value;
                Contact = hdnContact.Value;
                Link = hdnLink.Value;
                // hdnCourseTypeId must hold an integer, or int.Parse throws.
                CourseTypeId = int.Parse(hdnCourseTypeId.Value);
            }
            else//No existe el puesto en el combo entonces cargamos todos
            {
                // ShowGenerics reads this checkbox, so it is checked before the position reload
                // that follows.
                chkTodos.Checked = true;

                // The hidden position id and description are copied to locals before the reload
                // and applied after it.
                string puesto = hdfJobPositionId.Value;
                string desc = hdfDescCourse.Value;

                GetJobPositionsEvent();

                ddlJobPositions.SelectedValue = puesto;
                txtDescCourse.Text = desc;

                Provider = hdnProvider.Value;
                Sede = hdnSede.Value;
                Contact = hdnContact.Value;
                Link = hdnLink.Value;
                CourseTypeId = int.Parse(hdnCourseTypeId.Value);

                updALL.Update();
            }
        }

        protected void chkTodosCheckedChanged(object sender, EventArgs e)
        {
            // Changing the checkbox clears the form, then reloads the positions and courses.
            InitializeControls();

            GetJobPositionsEvent();
            GetTechnicalCoursesEvent();
            
        }

        protected void gdvCourses_onRowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                int id_curso_tecnico    = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "id_curso_tecnico").ToString());
                int id_puesto           = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "id_puesto").ToString());

                string proveedor        = DataBinder.Eval(e.Row.DataItem, "proveedor").ToString();
                string sede             = DataBinder.Eval(e.Row.DataItem, "sede").ToString();
                string contacto         = DataBinder.Eval(e.Row.DataItem, "contacto").ToString();
                string link             = DataBinder.Eval(e.Row.DataItem, "link").ToString();
                // The course type is unboxed as int?, so DBNull or any non-int value becomes 0.
                int tipo                = DataBinder.Eval(e.Row.DataItem, "id_tipo_curso") as int? ?? 0;

                Label lbl = (Label)e.Row.FindControl("lblCurso");

                // The string values are JavaScript-encoded, while the numeric ids, the course type
                // and the label's ClientID go in as they are; for example a provider containing a
                // quote cannot end the string argument early.
                if (lbl != null)
                    lbl.Attributes.Add("onclick", "SelectedRegisterGrid(" + id_curso_tecnico + "," + id_puesto + ",'" + lbl.ClientID + "', '" + HttpUtility.JavaScriptStringEncode(proveedor) + "', '" + HttpUtility.JavaScriptStringEncode(sede) + "', '" + HttpUtility.JavaScriptStringEncode(contacto) + "', '" + HttpUtility.JavaScriptStringEncode(link) + "', " + tipo + ");");
            }
        }

        protected void OnCommand(object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "BACK_PAGE":
                    // Page 1 is the lower bound, so going back from it does nothing.
                    if (CurrentPage == 1)
                        return;
                    // Back fetches first and then syncs the dropdown, while Next syncs the
                    // dropdown first and then fetches; either way both end on the same page.
                    CurrentPage--;
                    if (GetTechnicalCoursesEvent != null)
                        GetTechnicalCoursesEvent();
                    this.ddlSelectedPage.SelectedValue = CurrentPage.ToString();
                    break;
                case "NEXT_PAGE":
                    // The upper bound is the number of items in the page dropdown, so it assumes
                    // one item per page.
                    if (CurrentPage == ddlSelectedPage.Items.Count)
                        return;
                    CurrentPage++;
                    this.ddlSelectedPage.SelectedValue = CurrentPage.ToString();
                    if (GetTechnicalCoursesEvent != null)
                        GetTechnicalCoursesEvent();
                    break;
            }
        }

        protected void ddlSelectedPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new fetch happens only when the chosen page differs from the stored one.
            if (CurrentPage != Convert.ToInt32(ddlSelectedPage.SelectedValue))
            {
                CurrentPage = Int32.Parse(ddlSelectedPage.SelectedValue);
                if (GetTechnicalCoursesEvent != null)
                    GetTechnicalCoursesEvent();
            }
        }

        #endregion Events

        #region Methods

        private void InitializeControls()
        {
            // An id of "0" marks a new course; both dropdowns need an item valued "0", because
            // setting a SelectedValue that is not in the list throws.
            this.hdfCourseId.Value = "0";
            this.hdfJobPositionId.Value = "0";
            this.hdfDescCourse.Value = "";

            this.ddlJobPositions.SelectedValue = "0";
            this.txtDescCourse.Text = "";
            this.txtProvider.Text = string.Empty;
            this.txtSede.Text = string.Empty;
            this.txtLink.Text = string.Empty;
            this.txtContact.Text = string.Empty;
            this.ddlCourseType.SelectedValue = "0";
        }
        #endregion Methods

        #region IRegisterTechnicalCoursesView Members

        public int JobPositionID
        {
            // An empty hidden field reads as 0, otherwise the value is converted to an int.
            get { return hdfJobPositionId.Value.Equals("") ? 0 : Convert.ToInt32(hdfJobPositionId.Value); }
        }
        
        public int TechnicalCourseID
        {
            get { return hdfCourseId.Value.Equals("") ? 0 : Convert.ToInt32(hdfCourseId.Value); }
        }

        public bool ShowGenerics
        {
            get { return chkTodos.Checked; }
        }

        public int CourseTypeId
        {
            get
            {
                // The selected value must parse as an int, and the placeholder item must therefore
                // carry a numeric value.
                return int.Parse(ddlCourseType.SelectedValue);
            }
            set
            {
                ddlCourseType.SelectedValue = value.ToString();
            }
        }

        public string Provider
        {
            // Provider, Sede and Contact are HTML-encoded when read and decoded when set, so
            // stored encoded values show as plain text; Link is passed through unchanged.
            get { return Server.HtmlEncode(this.txtProvider.Text); }
            set { this.txtProvider.Text = Server.HtmlDecode(value); }
        }

        public string Sede
        {
            get { return Server.HtmlEncode(this.txtSede.Text); }
            set { this.txtSede.Text = Server.HtmlDecode(value); }
        }

        public string Contact
        {
            get { return Server.HtmlEncode(this.txtContact.Text); }
            set { this.txtContact.Text = Server.HtmlDecode(value); }
        }

        public string Link
        {
            get { return this.txtLink.Text; }
            set { this.txtLink.Text = value; }
        }


        public event GetJobPositionsHandler GetJobPositionsEvent;

        public event GetTechnicalCoursesHandler GetTechnicalCoursesEvent;

        public event SaveTehcnicalCoursesHandler SaveTehcnicalCourses;

        #endregion

        #region Corporativo

        public string CompaniesSession
        {
            get
            {
                // This returns the company chosen in the session as a string, where an empty
                // string means no single company is selected.
                return ((BasePage)this.Page).SingleCompanySelected();
            }
        }

        // Get selected companies.
        public int SelectedCompanies
        {
            // An empty selection falls back to the user's own company; for example "12" gives 12
            // and "" gives CurrentCompanyConfiguration.CompanyID.
            get { return this.CompaniesSession.Length > 0 ? int.Parse(this.CompaniesSession) : CurrentCompanyConfiguration.CompanyID; }
        }

        //Valida si el usuario tiene empresa seleccionada o la opción de Todas marcada
        public bool EsUsuarioEmpresaSeleccionada
        {
            get
            {
                // This is false only for a corporate user whose selected company differs from
                // their own; for example own company 5, corporate, with 8 selected gives false.
                if (CurrentCompanyConfiguration.CompanyID != SelectedCompanies && CurrentCompanyConfiguration.IsCorporative)
                    return false;
                else
                    return true;
            }
        }


        #endregion Corporativo

        #region IRegisterTechnicalCoursesview
        public int CurrentPage
        {
            get
            {
                // An empty hidden field means page 1.
                return hdnCurrentPage.Value.Equals(String.Empty) ? 1 : int.Parse(hdnCurrentPage.Value);
            }
            set { hdnCurrentPage.Value = value.ToString(); }
        }

        public int TotalRows
        {
            get { return hdnTotalRegisters.Value.Equals(String.Empty) ? 0 : Convert.ToInt32(hdnTotalRegisters.Value); }
            set { hdnTotalRegisters.Value = value.ToString(); }
        }

        public void TechnicalCoursesBind(DataTable dtTechnicalCourses)
        {
            this.gdvCources.DataSource = dtTechnicalCourses;
            this.gdvCources.DataBind();
            // The label shows TotalRows from the hidden field, not the row count of the bound
            // table.
            lblTotalRegisters.Text = TotalRows.ToString() + DEFAULT_FOUND_REGISTER_TEXT;
            // Both branches use the same script key, so only one show or hide script is registered
            // for the pager.
            if (TotalRows > 0)
                ScriptManager.RegisterStartupScript(this, this.GetType(), "showFotterGridV", "document.getElementById('" + pnlPager.ClientID + "').style.display = 'block';", true);
            else
                ScriptManager.RegisterStartupScript(this, this.GetType(), "showFotterGridV", "document.getElementById('" + pnlPager.ClientID + "').style.display = 'none';", true);
        }

        /// <summary>
        /// Metodo que llena el combo de puestos.
        /// </summary>
        public void JobPositionsComboBind(Dictionary<string, string> data)
        {
            // The position list uses SelectionOptions.Ninguno, while the course type list uses
            // SelectionOptions.Seleccione.
            SetDictionaryInList(ddlJobPositions, data, SelectionOptions.Ninguno);
        }

        public void BindCoursesTypeList(Dictionary<string, string> data)
        {
            SetDictionaryInList(ddlCourseType, data, SelectionOptions.Seleccione);
        }


        #endregion IRegisterTechnicalCoursesview
        public void ddlSelectedPage_Bind(Dictionary<string, string> dPages)
        {
            // The items are cleared first so that rebinding does not duplicate pages; each key
            // becomes the item value and each value becomes the shown text.
            this.ddlSelectedPage.Items.Clear();
            foreach (KeyValuePair<string, string> registro in dPages)
                this.ddlSelectedPage.Items.Add(new System.Web.UI.WebControls.ListItem(registro.Value, registro.Key));
            this.ddlSelectedPage.DataBind();
        }

    }
}
