/*
 * Code-behind for a job position list page. On every load it builds a presenter over this view,
 * gives the search control the postback flag, user and company, and routes the master page's
 * corporate search to that control. Saved filters work through the SaveFilter, DeleteFilter and
 * ExistsFilter events, and any with no handler is skipped. FilterCode packs the current criteria
 * into a pipe-separated string, and EXECUTE_FILTER splits such a string back into search
 * arguments, so both must keep the same field order.
 */
using DORBETRA.Olympus.Presenters.JobPosition;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.CustomControls.Delegates;
using DORBETRA.Olympus.Views.JobDesign.Delegates;
using DORBETRA.Olympus.Views.JobDesign.Interfaces;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DORBETRA.Olympus.Application.JobPosition
{
    public partial class JobPosition_JobPosition_List : BasePage, IJobPositionListView
    {
        #region Variables
        private JobPositionListPresenter objPresenter;
        #endregion

        #region Constantes

        private const string DELETE_FILTER = "DELETE_FILTER";
        private const string EXECUTE_FILTER = "EXECUTE_FILTER";

        #endregion Constantes

        #region Propiedades

        public string FilterName
        {
            get
            {
                return txtFilterName.Text.Trim();
            }
        }

        public string FilterCode
        {
            get
            {
                // A missing ID becomes "0" so the string always has six fields; for example, no
                // level, type or element gives "name|code|0|False|0|0".
                string nivelOrg = this.jobPositionSearch.OrganizationalLevelID != null ? this.jobPositionSearch.OrganizationalLevelID.Value.ToString() : "0";
                string elemOrg = this.jobPositionSearch.AdministrativeElementID != null ? this.jobPositionSearch.AdministrativeElementID.Value.ToString() : "0";
                string tipoPuesto = this.jobPositionSearch.JobPositionType != null ? this.jobPositionSearch.JobPositionType.Value.ToString() : "0";

                return this.jobPositionSearch.JobPositionName + "|" +
                       this.jobPositionSearch.JobPositionCode + "|" +
                       nivelOrg + "|" +
                       this.jobPositionSearch.AllOrganizationalsLevels.ToString() + "|" +
                       tipoPuesto + "|" +
                       elemOrg;
            }
        }
        #endregion


        #region Page events...

        protected void Page_Load(object sender, EventArgs e)
        {
            // Page instances do not survive postbacks, so the presenter is rebuilt and initialized
            // on each request.
            this.objPresenter = new JobPositionListPresenter(this, this.IsPostBack);
            this.objPresenter.Initialize();                                                
            this.jobPositionSearch.IsPagePostBack = IsPostBack;
            this.jobPositionSearch.CurrentUser = CurrentIdentity;
            this.jobPositionSearch.CurrentCompany = CurrentCompanyConfiguration;

            // The first control of the master page must contain a control with ID "empCor"; if
            // FindControl returns null, the subscription on the next line throws.
            ZalviTor.Resources.UIControls.Empresa_Corporativo_Control empCor1 = (ZalviTor.Resources.UIControls.Empresa_Corporativo_Control)Master.Controls[0].FindControl("empCor");
            empCor1.EjecutaBuscar += new ExecuteSearchButtonHandler(EjecutaSearchCorporativo);
        }

        protected void btnSaveFilter_Click(object sender, EventArgs e)
        {
            // Saving needs both events to have handlers, and it happens only when no existing
            // filter matches this user's ID and the name. The else binds to the inner if.
            if (this.SaveFilter != null && this.ExistsFilter != null)
                if (this.ExistsFilter(this.CurrentIdentity.Id_Persona, this.FilterName).Rows.Count <= 0)                
                    this.SaveFilter();                
                else
                    this.ExecuteScriptInUpdatePanel("ShowMessage('Ya existe un filtro con el mismo nombre');");

            txtFilterName.Text = "";
        }

        protected void btnCancelFilter_Click(object sender, EventArgs e)
        {
            // The temporary "X" lets the required-field validator pass, which clears any earlier
            // error before the box is emptied and the popup is hidden.
            this.txtFilterName.Text = "X";
            this.rfvFilterName.Validate();
            this.txtFilterName.Text = "";
            this.modSaveFilters.Hide();
        }

        private void EjecutaSearchCorporativo()
        {
            jobPositionSearch.EjecutaBusquedaCorporativo();
        }

        protected void OnCommand(object sender, CommandEventArgs e)
        {
            int id_filtro = 0;
            string paramfiltro = string.Empty;
            string[] parametrosFiltros;
        

            switch (e.CommandName)
            {
                case DELETE_FILTER:
                    // The argument must be an integer filter ID, or int.Parse throws.
                    id_filtro = int.Parse(e.CommandArgument.ToString());
                    if (this.DeleteFilter != null)
                        this.DeleteFilter(id_filtro);
                    // The filters popup is shown again so the list stays open after a delete.
                    this.modMyFilters.Show();
                    break;
                case EXECUTE_FILTER:
                    paramfiltro = e.CommandArgument.ToString();
                    parametrosFiltros = paramfiltro.Split('|');
                    // Fields 2 and 5 are parsed as int, 3 as bool and 4 stays a string. For
                    // example, "Chief|C01|3|True|0|12" searches level 3, all levels, type "0" and
                    // element 12. Fewer than six fields throws.
                    jobPositionSearch.ExecuteSearch(parametrosFiltros[0], parametrosFiltros[1], int.Parse(parametrosFiltros[2]), bool.Parse(parametrosFiltros[3]), parametrosFiltros[4], int.Parse(parametrosFiltros[5]));
                    break;
            }
        }
        #endregion 

        public void FiltersBind(object data)
        {
            this.dtgFilters.DataSource = data;
            this.dtgFilters.DataBind();
        }

        public event FilterSaveHandler SaveFilter;
        public event FiltersDeleteHandler DeleteFilter;
        public event VerifyExitingFilter ExistsFilter;
    }
}
