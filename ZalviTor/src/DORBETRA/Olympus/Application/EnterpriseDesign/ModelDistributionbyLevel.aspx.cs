/*
 * Lets the user distribute competences across the organization levels of the current competence
 * model. The page is the view for ModelDistributionbyLevelPresenter: it pulls data by raising
 * CurrentModel, GetTypeCompetence_Active, GetVariables and DistributionSave, and exposes company,
 * model and hidden-field values through properties. On the first load it shows the model name and
 * description and keeps the model id in a hidden field for later postbacks. On every request,
 * saving and client-side editing are switched on or off from the company permission and the
 * company chosen in the master page's corporate selector.
 */
namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using DORBETRA.Olympus.Application.Utils;
    using DORBETRA.Olympus.Presenters.EnterpriseDesign;
    using DORBETRA.Olympus.Views.CustomControls.Delegates;
    using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
    using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
    using SecurityManager.Security;

    public partial class ModelDistributionByLevel : BasePage, IModelDistributionbyLevelView
    {
        public ModelDistributionbyLevelPresenter objPresenter;

        #region Eventos

        public event GetVarHandler GetVariables;
        public event GetCompetenceGenericHandler GetTypeCompetence_Active;
        public event GetCompetenceGenericHandler CurrentModel;
        public event SaveDistributionHandler DistributionSave;

        #endregion

        #region Declaración de Variables

        private DataTable dtCompNivel = new DataTable();
        private DataTable dsNiveles = new DataTable();
        private DataTable dtModelo = new DataTable();

        #endregion

        #region Eventos de Controles

        protected void Page_Load(object sender, EventArgs e)
        {
            // The presenter is created on every request, but Initialize runs only on the first
            // load.
            objPresenter = new ModelDistributionbyLevelPresenter(this, IsPostBack);
            this.lb_competencias.Attributes.Add("onchange", "HighlightCompetences(this);");
            // btnReturn is made visible here only for ROL_DORBETRA_SA users.
            if (CurrentIdentity.Codigo_Rol == ROL_DORBETRA_SA)
                btnReturn.Visible = true;

            if (!this.Page.IsPostBack)
            {
                objPresenter.Initialize();
                // CurrentModel must have a subscriber. Only the first row is used, and hf_idModelo
                // keeps its id so idModelo still works on postbacks.
                dtModelo = CurrentModel();
                if (dtModelo.Rows.Count > 0)
                {
                    lbl_Nombre.Text = dtModelo.Rows[0]["nombre"].ToString();
                    lbl_descripcion.Text = dtModelo.Rows[0]["descripcion"].ToString();
                    hf_idModelo.Value = dtModelo.Rows[0]["id_modelo"].ToString();
                }
            }

            // The corporate selector lives in the master page, and its handler is attached again
            // on every request. If no control named empCor is found, the subscription throws
            // NullReferenceException.
            ZalviTor.Resources.UIControls.Empresa_Corporativo_Control CtrlEmprCorpo = (ZalviTor.Resources.UIControls.Empresa_Corporativo_Control)Master.Controls[0].FindControl("empCor");
            CtrlEmprCorpo.EjecutaBuscar += new ExecuteSearchButtonHandler(EjecutaSearchCorporativo);
            PermisosCorporativo();
        }

        private void PermisosCorporativo()
        {
            // Save is offered only when EsUsuarioEmpresaSeleccionada holds. Updating up_toolbar
            // lets an async postback show the new state.
            if (EsUsuarioEmpresaSeleccionada)
            {
                if (Convert.ToBoolean(true))
                    Botones(true, "Guardar");
                else
                    Botones(false, "Opción Deshabilitada");
            }
            else
                Botones(false, "Opción Deshabilitada");

            up_toolbar.Update();
        }

        #region Botonera inferior

        /// <summary>
        /// Enables/Disables Controls considering views
        /// </summary>
        /// <param name="valor"></param>
        private void Botones(bool valor, string texto)
        {
            // When not allowed, the button is both disabled and hidden, and the matching client
            // script (DisableOrganizationCompetences or EnableOrganizationCompetences) is
            // registered to run as the page renders.
            btn_save.Enabled = valor;
            btn_save.Visible = valor;
            if (!valor)
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "DisableOrganizationCompetences();", true);
            else
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "EnableOrganizationCompetences();", true);
        }

        private void EjecutaSearchCorporativo()
        {
            // Choosing a company in the selector makes the page reload itself through a script,
            // and permissions are applied again for this response.
            ExecuteScriptInUpdatePanel("window.location.href = 'ModelDistributionByLevel.aspx';");
            PermisosCorporativo();
        }

        #endregion

        #endregion

        #region Propiedades public
        public int CompanyID
        {
            get
            {
                // ROL_DORBETRA_SA users work on the company stored in session under CompanyID,
                // with 0 as the fallback; all others use their own configured company.
                if (CurrentIdentity.Codigo_Rol == ROL_DORBETRA_SA)
                    return UIUtils.ParseInt(this.GetSessionValue("CompanyID").ToString(), 0);
                else
                    return CurrentCompanyConfiguration.CompanyID;
            }
        }

        public int idModelo
        {
            get
            {
                return UIUtils.ParseInt(hf_idModelo.Value, 0);
            }
        }

        public string strCentrales
        {
            get
            {
                return hf_Centales.Value;
            }
        }

        public string strDistribucion
        {
            get
            {
                return hf_NivelCompetenicas.Value;
            }
        }

        public string CompaniesSession
        {
            get
            {
                return ((BasePage)this.Page).SingleCompanySelected();
            }
        }

        public int SelectedCompanies
        {
            get
            {
                // An empty selection falls back to the user's own company; otherwise int.Parse
                // needs the selection to be a single integer.
                return CompaniesSession.Length > 0 ? int.Parse(CompaniesSession) : CurrentCompanyConfiguration.CompanyID;
            }
        }

        public bool EsUsuarioEmpresaSeleccionada
        {
            get
            {
                // Needs the permission, plus either the selected company being the user's own or
                // the company not being corporative. For example, corporative company 5 with
                // company 8 selected gives false, while a non-corporative company gives true
                // whatever is selected.
                return OrganizacionCompetenciasPermiso && (((BasePage)this.Page).CurrentCompanyConfiguration.CompanyID == SelectedCompanies || !((BasePage)this.Page).CurrentCompanyConfiguration.IsCorporative);
            }
        }

        public bool OrganizacionCompetenciasPermiso
        {
            // Convert.ToBoolean turns a stored true or "True" into permission, and a null value
            // into false.
            get { return Convert.ToBoolean(CurrentCompanyConfiguration.ActionsCompany["Organización de Competencias"]); }
        }

        #endregion

        #region Metodos públicos

        public void llenarListCompetences()
        {
            DataTable dtCompetences = new DataTable();
            // GetTypeCompetence_Active must have a subscriber. The table needs nombre and
            // id_var_competencia columns, whose names become the text and value fields.
            dtCompetences = this.GetTypeCompetence_Active();

            lb_competencias.DataSource = dtCompetences;
            lb_competencias.DataMember = dtCompetences.ToString();
            lb_competencias.DataTextField = dtCompetences.Columns["nombre"].ToString();
            lb_competencias.DataValueField = dtCompetences.Columns["id_var_competencia"].ToString();
            lb_competencias.DataBind();
            up_competencias.Update();

            ListItem itm;
            // Central competences are the rows with bit_central = 1, sorted by orden. They are
            // appended, light blue, to whatever lb_Competencias_Centrales already holds.
            DataRow[] drows = dtCompetences.Select("bit_central = 1", "orden");
            foreach (DataRow dr in drows)
            {
                itm = new ListItem(dr["nombre"].ToString(), dr["id_var_competencia"].ToString());
                itm.Attributes.Add("style", "background:LightBlue");
                lb_Competencias_Centrales.Items.Add(itm);
            }
        }

        public void Item_Bound(object sender, DataListItemEventArgs e)
        {
            // Only data items have the level controls; header, footer and separator items are
            // skipped.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                ListItem itm;
                HiddenField hf_NivelCompetencia = (HiddenField)e.Item.FindControl("hf_CompNivel");
                // The level id comes from hf_CompNivel in the item template and must be an
                // integer; GetVariables returns that level's competences.
                int id = int.Parse(hf_NivelCompetencia.Value);
                dtCompNivel = GetVariables(id);
                ListBox lb_NivelCompetencia = (ListBox)e.Item.FindControl("lb_CompNivel");

                foreach (DataRow row in dtCompNivel.Rows)
                {
                    // Central competences stay out of the level lists. A true bit_central prints
                    // as "True", so a DBNull value counts as non-central and is added.
                    if (!row["bit_central"].ToString().Equals("True"))
                    {
                        itm = new ListItem(row["nombre"].ToString(), row["id_var_competencia"].ToString());
                        lb_NivelCompetencia.Items.Add(itm);
                    }
                }
            }

        }

        public void OrganizationLevelBind(DataTable dsNiveles)
        {
            // DataBind creates one item per level row, and Item_Bound has the shape needed to fill
            // each item's list as it is bound.
            dl_CompNivel.DataSource = dsNiveles;
            dl_CompNivel.DataMember = dsNiveles.ToString();
            dl_CompNivel.DataBind();
        }

        #endregion

        #region Metodos privados

        protected void btn_save_Click(object sender, EventArgs e)
        {
            // DistributionSave must have a subscriber; the data it needs is exposed through
            // strCentrales and strDistribucion. Success shows a message and reloads the page, and
            // failure only shows an error.
            bool result = DistributionSave();
            if (result)
                ExecuteScriptInUpdatePanel("ShowMessage('Estructura de Competencias Guardada. Espere nuevamente mientras se actualiza el Modelo de Competencias.'); window.location.href = 'ModelDistributionByLevel.aspx';");
            else
                ExecuteScriptInUpdatePanel("ShowMessage('Error al Guardar la Estructura de Competencias.');");
        }

        protected void btnReturn_Click(object sender, EventArgs e)
        {
            Response.Redirect("~\\EnterpriseDesign\\Security\\Companies\\Companies.aspx");
        }
        #endregion

    }
}
