/*
 * Backs an ASP.NET Web Forms page for maintaining organizational levels, acting as the
 * IOrganizationalLevel view for an OrganizationalLevelPresenter. Grid, command and button handlers
 * raise private events that are exposed through public event accessors; handlers attached through
 * those accessors do the saving, status changes, usage checks and list loading. Data comes back in
 * through OrganizationalLevelListBind and OrganizationalLevelBindBased. Company configuration and
 * the company picked in the master page's corporate search decide whether editing controls are
 * usable.
 */
#region Directivas
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using AjaxControlToolkit;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using System.Web.UI.WebControls;
using ZalviTor.Resources.UIControls;
using DORBETRA.Olympus.Views.CustomControls.Delegates;
using SecurityManager.Security;
#endregion

namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
	/// <summary>
	/// Nivel_Organizacional capa de presentación
	/// </summary>
	public partial class Catalogs_Organization_Level : BasePage, IOrganizationalLevel
	{
		/// <summary>
		/// Rebuilt on every Page_Load and again after a corporate search, so handlers later in the
		/// request use the newest instance.
		/// </summary>
		private OrganizationalLevelPresenter objPresenter
		{
			get;
			set;
		}

		#region Events & Delegates

		/// <summary>
		/// Backing delegates for the public events below, raised by the page's handlers.
		/// </summary>
		private event OrganizationalLevelSaveHandler OnOrganizationalLevelSave;
		private event OrganizationalLevelGetListHandler OnOrganizationalLevelGetList;
		private event UpdateHandler OnOrganizationalLevelUpdateStatus;
		private event SwitchHandler OnOrganizationalLevelsRelationByStatus;

		#endregion

		#region Page Events

		protected void Page_Load(object sender, EventArgs e)
		{
			// Created before any control event handler runs, because postback handlers such as
			// Val_Name_Validate and chkTodos_CheckedChanged call objPresenter; IsPostBack tells
			// the presenter whether this is the first load.
			objPresenter = new OrganizationalLevelPresenter(this, IsPostBack);
			objPresenter.Initialize();
			// The search control is looked up inside the master's first control, and its handler
			// is attached again on every request because handlers added in code are not kept
			// across postbacks.
			Empresa_Corporativo_Control corporateSearch = (Empresa_Corporativo_Control)Master.Controls[0].FindControl("empCor");
			corporateSearch.EjecutaBuscar+=new ExecuteSearchButtonHandler(EjecutaSearchCorporativo);
			// Permissions are applied here only on first load; after that they change only when a
			// corporate search runs.
			if (!IsPostBack)
				PermisosCorporativo();
		}

        private void PermisosCorporativo()
        {
		    // Editing is allowed when the company has the level permission and either it is not
		    // corporative, or the selected company is the user's own. Example: corporative company
		    // 5 with company 7 selected gives false, so editing is disabled.
		    if (NivelesOrganizacionales && ((CurrentCompanyConfiguration.IsCorporative && EsUsuarioEmpresaSeleccionada) || !CurrentCompanyConfiguration.IsCorporative))
		    {
		        Botones(true);
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "JScript", "enableOrganization();", true);
		    }
		    else
		    {
		        Botones(false);
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "JScript", "disabledorganization();", true);
		    }
		    // Both update panels are refreshed so a partial postback, such as a corporate search,
		    // shows the new button state.
		    up_Add_edit.Update();
            up_Niveles.Update();
		}

        /// <summary>
        /// Save buttons are hidden as well as disabled, while the grid is only disabled.
        /// </summary>
        private void Botones(bool valor)
        {
            btnGuardarNivel.Enabled = valor;
            btnGuardarNivel.Visible = valor;
            btnSaveParameters.Enabled = valor;
            btnSaveParameters.Visible = valor;
            gv_CurrentOrganizationLevels.Enabled = valor;

        }
        
        private void EjecutaSearchCorporativo()
        {
                // Passing false for the postback flag makes the presenter initialize as on a first
                // load for the newly selected company.
                objPresenter = new OrganizationalLevelPresenter(this, false);
                objPresenter.Initialize();
                PermisosCorporativo();
        }

		#endregion

		#region GridView Events

		protected void gv_CurrentOrganizationLevels_PageIndexChanging(object sender, GridViewPageEventArgs e)
		{
			// The new page index must be set before the list is reloaded, so the rebind shows that
			// page.
			gv_CurrentOrganizationLevels.PageIndex = e.NewPageIndex;
			if (OnOrganizationalLevelGetList != null)
				OnOrganizationalLevelGetList();		
		}

		protected void gv_CurrentOrganizationLevels_RowDataBound(object sender, GridViewRowEventArgs e)
		{
			if (e.Row.RowType == DataControlRowType.DataRow)
			{
				ImageButton imgStatus;
				LinkButton lbl_nombre;

				// The creating company decides below whether the status button and the edit link
				// are offered.
				int empresa_creo_nivel = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "empresa_creo_nivel"));

				// The status button is looked up in the fourth cell and shown only to the company
				// that created the level.
				imgStatus = (ImageButton)e.Row.Cells[3].FindControl("imgEstatus");
				if (imgStatus != null)
				{
					imgStatus.Visible = (CurrentCompanyConfiguration.CompanyID == empresa_creo_nivel);
					if (bool.Parse(DataBinder.Eval(e.Row.DataItem, "bit_activo").ToString()))
						imgStatus.ImageUrl = "~/Resources/Images/element-active.png";
					else
						imgStatus.ImageUrl = "~/Resources/Images/element-inactive.png";
				}

			    string levelID = DataBinder.Eval(e.Row.DataItem, "id_nivel_organizacional").ToString();
                string levelDesc = DataBinder.Eval(e.Row.DataItem, "Descripcion").ToString();
			    // True when the bit_publico text equals "0".
			    bool publico = (DataBinder.Eval(e.Row.DataItem, "bit_publico").ToString() == "0");
                bool activo = bool.Parse(DataBinder.Eval(e.Row.DataItem, "bit_activo").ToString());
			    string levelBased = DataBinder.Eval(e.Row.DataItem, "id_nivel_basado").ToString();

                lbl_nombre = (LinkButton)e.Row.Cells[0].FindControl("lbl_Nivel_Organizacional");
				if (lbl_nombre != null)
				{
                    // Generic levels get a disabled link; non-generic levels created by another
                    // company keep the link's markup state and get no onclick.
                    if (Boolean.Parse(DataBinder.Eval(e.Row.DataItem, "bit_generico").ToString()))
					{
						lbl_nombre.Enabled = false;
						lbl_nombre.CssClass = "disable-color";
					}
					else
					{
						if (CurrentCompanyConfiguration.CompanyID == empresa_creo_nivel)
						{
							lbl_nombre.Enabled = true;
							lbl_nombre.CssClass = "regular-gridview-labellink";
							// Name and description are JavaScript-encoded; the id and based id are
							// inserted as they are, and the two bools render as "True" or "False".
							lbl_nombre.Attributes.Add("onclick", "openAddLevel(); fillvalues('" + HttpUtility.JavaScriptStringEncode(lbl_nombre.Text) + "','" + levelID + "','" + HttpUtility.JavaScriptStringEncode(levelDesc) + "','"+publico+"','" + activo + "','" + levelBased + "');");
						}
					}
				}
			}
		}
        
        protected void OnCommand(object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "CHANGE_STATUS":
                    if (OnOrganizationalLevelUpdateStatus != null)
                    {
                        // The command argument holds the level id. A true result means the level
                        // is used by another company, which blocks the status change.
                        if (!OnOrganizationalLevelsRelationByStatus(Int32.Parse(e.CommandArgument.ToString())))
                        {
                            OnOrganizationalLevelUpdateStatus(Int32.Parse(e.CommandArgument.ToString()));
                        }
                        else 
                        {
                            ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('No se puede cambiar el estatus del nivel. Esta siendo utilizado por otra empresa.');", true);               
                        }
                    }
                    
                    // The list is reloaded whether or not the status changed.
                    if (OnOrganizationalLevelGetList != null)
                        OnOrganizationalLevelGetList();
                    break;
            }
        }
        
        #endregion

		#region Parameters Tab Events

		protected void btnGuardar_Click(object sender, EventArgs e)
		{
			if (Page.IsValid)
			{
			    // "0" is the value of the placeholder option added by SetDictionaryInList.
			    if (ddlOrganizationLevels.SelectedValue != "0")
                {
                    // The usage check takes the id from the hidden field, which is 0 when a new
                    // level is being added.
                    if (!OnOrganizationalLevelsRelationByStatus(Organizational_LevelID))
                    {
                        if (OnOrganizationalLevelSave != null)
                            OnOrganizationalLevelSave();
                        // The form fields and the hidden id are cleared so the next add starts
                        // empty.
                        hf_Nivel_Organizacional.Value = "";
                        tb_Nombre.Text = "";
                        tb_Descripcion.Text = "";
                        if (OnOrganizationalLevelGetList != null)
                            OnOrganizationalLevelGetList();
                        up_Niveles.Update();
                        ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "resetControls(); closeAddLevel();", true);
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('Este nivel se encuentra en uso');", true);
                    }
                }
                else
                {
                    ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('Debe seleccionar el nivel organizacional en el que se basara el nuevo nivel');", true);
                }

			}
		}
		#endregion

		#region IOrganizationalLevelView Members

		public int Organizational_LevelID
		{
			// An empty or non-numeric hidden field yields 0.
			get { return UIUtils.ParseInt(hf_Nivel_Organizacional.Value, 0); }
		}

		public string Name
		{
			get { return tb_Nombre.Text.Trim(); }
		}

		public string Description
		{
			get { return tb_Descripcion.Text.Trim(); }
		}

		public bool Active
		{
			get { return cb_Activo.Checked; }
		}

        public bool Current
        {
            // Inverted: true when the generics checkbox is not checked.
            get { return !cb_GenericsCurrent.Checked; }
        }

        public bool AllLevels
        {
            get { return chkTodos.Checked; }
            set { chkTodos.Checked = value; }
        }

        public int LevelBased
        {
            // int.Parse throws if the selected value is not numeric.
            get { return int.Parse(ddlOrganizationLevels.SelectedValue); }
            set { ddlOrganizationLevels.SelectedValue = value.ToString(); }
        }
		#endregion

		#region IOrganizationalLevelView Members

		public void OrganizationalLevelBindBased(System.Collections.Generic.Dictionary<string, string> data)
        {
            // Fills the based-on dropdown from the dictionary with a leading selection
            // placeholder.
            SetDictionaryInList(ddlOrganizationLevels, data, SelectionOptions.Seleccione);
        }

        public void OrganizationalLevelListBind(object objGenericLevels)
        {
            // The argument must be a DataTable, or the cast throws.
            DataTable dt = (DataTable) objGenericLevels;
            gv_CurrentOrganizationLevels.DataSource = objGenericLevels;
            gv_CurrentOrganizationLevels.DataBind();
            //if the data table contains any records
            if (dt.Rows.Count > 0)
            {
                // Checked when rows exist; this method never clears it.
                cb_GenericsCurrent.Checked = true;
                hf_Genericos.Value = "true";
            }
            // Example: three rows give "3 Registros Encontrados".
            lblRegistros_Encontrados.Text = dt.Rows.Count.ToString() + " Registros Encontrados";

            up_Niveles.Update();
        }

		/// <summary>
		/// Each public accessor forwards subscriptions to the matching private event raised by this
		/// page.
		/// </summary>
		public event OrganizationalLevelSaveHandler OrganizationalLevelSave
		{
			add { OnOrganizationalLevelSave += value; }
			remove { OnOrganizationalLevelSave -= value; }
		}

		public event OrganizationalLevelGetListHandler OrganizationalLevelGetList
		{
			add { OnOrganizationalLevelGetList += value; }
			remove { OnOrganizationalLevelGetList -= value; }
		}

        public event UpdateHandler OrganizationalLevelUpdateStatus
		{
			add { OnOrganizationalLevelUpdateStatus += value; }
			remove { OnOrganizationalLevelUpdateStatus -= value; }
		}

        public event SwitchHandler OrganizationalLevelsRelationByStatus
        {
            add { OnOrganizationalLevelsRelationByStatus += value; }
            remove { OnOrganizationalLevelsRelationByStatus -= value; }
        }

        protected void Val_Name_Validate(object sender, ServerValidateEventArgs e)
        {
            // The trimmed name is checked by the presenter, and the result sets the validator
            // state read by Page.IsValid in btnGuardar_Click.
            e.IsValid = objPresenter.ValidateName(e.Value.Trim());
        }

        #region eventos

        protected void chkTodos_CheckedChanged(object sender, EventArgs e)
        {

            if (chkTodos.Checked) AllLevels = true;
            else AllLevels = false;

            // The presenter reloads the based-on list after AllLevels reflects the checkbox.
            objPresenter.OrganizationalLevelLoadBased();
        }

        #endregion
        #endregion

        #region Permisos

        #region propiedades

        public string CompaniesSession
        {
            get
            {
                return SingleCompanySelected();
            }
        }

        public int SelectedCompanies
        {
            get
            {
                // Example: "" falls back to CurrentCompanyConfiguration.CompanyID, while "12"
                // gives 12; non-numeric text would throw.
                return (CompaniesSession.Length > 0) ? int.Parse(CompaniesSession) : CurrentCompanyConfiguration.CompanyID;
            }
        }

        public bool EsUsuarioEmpresaSeleccionada
        {
            get { return CurrentCompanyConfiguration.CompanyID == SelectedCompanies; }
        }

        public bool NivelesOrganizacionales
        {
            // Reads the company's "Niveles Organizacionales" action entry as a boolean permission
            // flag.
            get { return Convert.ToBoolean(CurrentCompanyConfiguration.ActionsCompany["Niveles Organizacionales"]); }
        }

        #endregion
        #endregion
    }
}
