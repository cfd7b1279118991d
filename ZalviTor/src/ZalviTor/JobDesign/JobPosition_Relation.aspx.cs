/*
 * Lets the user view and save which org levels job positions are related to for a company. On each
 * load the page creates its presenter and hooks the company selector's search event; on first load
 * only, it also raises GetCompanyRelationJP. FillOrgLevelsAllJP carries the level list to the
 * browser as a hidden field plus a startup script. Saving reads the selected ids from another
 * hidden field, raises SaveCompanyRelationJP, then reloads.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
using DORBETRA.Olympus.Views.CustomControls.Delegates;
using DORBETRA.Elrerio.View.JobDesign.Interfaces;
using ModelIntermediateClasses;
using System.Collections.Generic;

namespace ZalviTor.JobDesign
{
    public partial class JobPosition_Relation : DORBETRA.Olympus.Application.BasePage, IJobPositionRelationView
    {
        protected Label lblPageTitle;
        protected UpdatePanel upJobPos;
        protected Button btnSaveCompanyRelationJP;
        protected HiddenField hdnOrgLevelsAllJP;
        protected HiddenField hdnOrgLevelsSelJP;

        #region Events & Delegates

        public event GetCompanyRelationHandler GetCompanyRelationJP;
        public event SaveCompanyRelationHandler SaveCompanyRelationJP;

        #endregion

        private Presenter.JobDesign.JobPositionRelationPresenter presenter;



        protected void Page_Load(object sender, EventArgs e)
        {
            presenter = new Presenter.JobDesign.JobPositionRelationPresenter(this);
            // The search handler is attached again on every request, postbacks included, because
            // event subscriptions are not kept between requests. If the master's first control has
            // no empCor, the += throws.
            var empCor = ((Resources.UIControls.Empresa_Corporativo_Control)Master.Controls[0].FindControl("empCor"));
            empCor.EjecutaBuscar += new ExecuteSearchButtonHandler(ExecuteSearchCorporate);
            // On postbacks, the reload comes instead from the selector's search event or from
            // saving.
            if (!IsPostBack) ExecuteSearchCorporate();
        }
        

        #region EventHandlers

        private void ExecuteSearchCorporate()
        {
            GetCompanyRelationJP_Click(null, null);
        }

        /// <summary>
        /// Uses the company chosen through SingleCompanySelected when there is one, otherwise the
        /// current configuration's CompanyID. Non-numeric text makes int.Parse throw.
        /// </summary>
        private int CompanySearchId
        {
            get
            {
                string companyIdStr;
                companyIdStr = SingleCompanySelected();
                return companyIdStr.Length == 0 ? CurrentCompanyConfiguration.CompanyID : int.Parse(companyIdStr);
            }
        }

        public void FillOrgLevelsAllJP(List<LevelOrgAllJobPos> orgLevels)
        {
            // Every double quote in the JSON, including any inside values, becomes a single quote,
            // so the hidden field holds single-quoted text rather than strict JSON.
            hdnOrgLevelsAllJP.Value = JsonConvert.SerializeObject(orgLevels).Replace("\"", "'");
        
            string isCorporative = CompanySearchId == CurrentCompanyConfiguration.CorporativeId ? "true" : "false";
            // CreateJPs runs 500 ms after the startup script executes, and gets true only when the
            // searched company is the corporative one.
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, Page.GetType(), "JScript", "setTimeout('CreateJPs(" + isCorporative + ");',500);", true);
        
            // The update panel is refreshed explicitly only on postbacks; on first load the whole
            // page is rendered anyway.
            if (IsPostBack)
                upJobPos.Update();
        }

        protected void GetCompanyRelationJP_Click(object sender, EventArgs e)
        {
            // Nothing happens if no handler is attached. A handler receives the company to search
            // and the corporative id.
            if (GetCompanyRelationJP != null)
                GetCompanyRelationJP.Invoke(CompanySearchId, CurrentCompanyConfiguration.CorporativeId);
        }

        protected void SaveCompanyRelationJP_Click(object sender, EventArgs e)
        {
            // The selection is a pipe-separated id list with empty entries dropped, so "4|7||9"
            // gives 4, 7 and 9. Any non-numeric entry throws before the save event is raised.
            var strStructIds = hdnOrgLevelsSelJP.Value.Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);
            var orgStructIds = new int[strStructIds.Length];

            for (int i = 0; i < strStructIds.Length; i++)
                orgStructIds[i] = int.Parse(strStructIds[i]);

            if (SaveCompanyRelationJP != null)
                SaveCompanyRelationJP.Invoke(CompanySearchId, orgStructIds); 

            // Reloads the relations after saving, and the alert is registered whether or not a
            // save handler is attached. Its script key differs from the CreateJPs script's key, so
            // both scripts can be registered in the same request.
            ExecuteSearchCorporate();
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, Page.GetType(), "JScriptMsg", "alert('Se ha guardado correctamente');", true);
        }
        #endregion
    }
}
