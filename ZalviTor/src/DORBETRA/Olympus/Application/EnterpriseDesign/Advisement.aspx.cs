/*
 * Code-behind for a page that loads and saves advisements through an AdvisementPresenter,
 * exchanging data with it as strings held in hidden fields. Each request works out the edit
 * permission, builds the presenter, raises the fetch event and attaches the master page's
 * corporate search. On the first request the save button is also set up from the same permission
 * rules. Saving raises the save event, clears the pending hidden fields and then fetches again.
 */
using System;
using ZalviTor.Resources.UIControls;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.CustomControls.Delegates;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;

namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class Advisement : BasePage, IAdvisementView
    {
        private AdvisementPresenter objPresenter;
        private int _advisementID;

        /// <summary>
        /// Backing delegates for the events declared at the end of the class, kept in fields so the
        /// page can invoke them itself.
        /// </summary>
        private GetAdvisementsHandler getAdvisementsTexts;
        private SaveAdvisementsHandler saveAdvisements;

        private void CreateCollapsiblePanelExtender()
        {

        }

        protected void Page_Load(object sender, EventArgs e)
        {
            HabilitaTextBox = ValidaPermiso();

            // The presenter is built before getAdvisementsTexts is invoked, and it receives
            // IsPostBack so it can tell a first load from a postback.
            objPresenter = new AdvisementPresenter(this, this.Page.IsPostBack);

            //*** Update current advisements ***//
            this.getAdvisementsTexts();
            // Event handlers do not survive between requests, so the search control found as
            // "empCor" under the master's first control is hooked again on every load.
            Empresa_Corporativo_Control corporateSearch = (Empresa_Corporativo_Control)Master.Controls[0].FindControl("empCor");
            corporateSearch.EjecutaBuscar += new ExecuteSearchButtonHandler(EjecutaSearchCorporativo);
            // The button's Enabled, Visible and ToolTip values are kept in view state, so they
            // only need setting on the first request.
            if (!IsPostBack) PermisosCorporativo();
        }


        private bool HabilitaTextBox = false;
        /// <summary>
        /// The outer test passes when the company is not corporative, or when it is corporative and
        /// the selected company is the user's own. Only then does the "Recomendaciones" action flag
        /// decide the result. Otherwise the method returns true.
        /// </summary>
        private bool ValidaPermiso()
        {
            if ((CurrentCompanyConfiguration.IsCorporative && EsUsuarioEmpresaSeleccionada) || !CurrentCompanyConfiguration.IsCorporative)
            {
                if (Convert.ToBoolean(CurrentCompanyConfiguration.ActionsCompany["Recomendaciones"]))
                    return true;
                else
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Uses the same test as ValidaPermiso, but when the outer test fails it disables the
        /// button instead of granting access.
        /// </summary>
        private void PermisosCorporativo()
        {
            if ((CurrentCompanyConfiguration.IsCorporative && EsUsuarioEmpresaSeleccionada) || !CurrentCompanyConfiguration.IsCorporative)
            {
                if (Convert.ToBoolean(CurrentCompanyConfiguration.ActionsCompany["Recomendaciones"]))
                {
                    Botones(true, "Guardar Recomendaciones");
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
        }
        private void Botones(bool valor, string texto)
        {
            btnSaveAdvisements.Enabled = valor;
            btnSaveAdvisements.Visible = valor;
            btnSaveAdvisements.ToolTip = texto;
            // Overwrites the value that Page_Load computed from ValidaPermiso.
            this.HabilitaTextBox = valor;
        }

        private void EjecutaSearchCorporativo()
        {
            Response.Redirect("~/EnterpriseDesign/TalentManagement/Advisement.aspx");
        }

        protected void btnSaveAdvisements_Click(object sender, EventArgs e)
        {
            // An empty pending-changes field means nothing was edited, so nothing is saved.
            if(AdvisementsToSave.Equals(string.Empty))
                ExecuteScriptInUpdatePanel("alert('No se detectaron cambios en la información');");
            else
            {
                if(saveAdvisements != null)
                {
                    this.saveAdvisements();
                    // The pending fields are cleared before refetching, so a later click without
                    // edits finds them empty.
                    hdnAdvisements.Value = string.Empty;
                    hdnCurrentIds.Value = string.Empty;
                    this.getAdvisementsTexts();
                    ExecuteScriptInUpdatePanel("alert('La información ha sido actualizada.');");
                }
            }
        }

        #region Hidden fields

        public string CompetencesData
        {
            get { return hdnCurrentCompetences.Value; }
            set { hdnCurrentCompetences.Value = value; }
        }
        public string OrganizationalLevelsData
        {
            get { return hdnCurrentOrgLevels.Value; }
            set { hdnCurrentOrgLevels.Value = value; }
        }
        public string DevelopmentLevelsData
        {
            get { return hdnCurrentDevLevels.Value; }
            set { hdnCurrentDevLevels.Value = value; }
        }

        public int advisementID
        {
            get { return _advisementID; }
            set { _advisementID = value; }
        }

        #endregion

        public string AdvisementsData
        {
            get { return hdnCurrentAdvisements.Value; }
            set { hdnCurrentAdvisements.Value = value; }
        }

        public string CompaniesSession
        {
            get { return ((BasePage)this.Page).SingleCompanySelected(); }
        }

        public int SelectedCompanies
        {
            // An empty session string falls back to the user's own company. For example, "15"
            // gives 15.
            get { return (CompaniesSession.Length > 0 ? Int32.Parse(CompaniesSession) : CurrentCompanyConfiguration.CompanyID); }
        }

        public bool EsUsuarioEmpresaSeleccionada
        {
            get
            {
                // For example, with CompanyID 7 on a corporative company, a selection of 7 gives
                // true and a selection of 9 gives false.
                int IsEqual = ((CurrentCompanyConfiguration.CompanyID == SelectedCompanies) || !CurrentCompanyConfiguration.IsCorporative) ? 1 : 0;
                return (IsEqual != 0);
            }
        }
        public string AdvisementsToSave
        {
            get { return hdnAdvisements.Value; }
            set { hdnAdvisements.Value = value; }
        }

        #region Delegates

        /// <summary>
        /// Custom accessors store subscribers in the private fields, which lets Page_Load and the
        /// save handler raise the events directly.
        /// </summary>
        public event GetAdvisementsHandler GetAdvisementsTexts
        {
            add { getAdvisementsTexts += value; }
            remove { getAdvisementsTexts -= value; }
        }

        public event SaveAdvisementsHandler SaveAdvisements
        {
            add { saveAdvisements += value; }
            remove { saveAdvisements -= value; }
        }
        #endregion

    }
}
