/*
 * Code-behind for a company list page. The presenter gets this page as its view on every load and
 * supplies rows through BindCompanies. As each data row binds, its sixth cell is tinted with the
 * row's "color" value. The edit-configuration command opens the psychometric configuration page
 * for the company in the command argument, and the add button opens the company information page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using DORBETRA.Olympus.Presenters.Security;

using SecurityManager.Security;


using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces.Security;
using DORBETRA.Olympus.Views.Reports.Interfaces;
using DORBETRA.Olympus.Presenters.Reports;


namespace DORBETRA.Olympus.Application.Security.Companies
{
    public partial class Companies : BasePage, ICompaniesView
    {

        #region Attributes
        private const string COMPANIES = "COMPANIES_";
        private const string COMPANIES_CONFIGURATION = "COMPANIES_CONFIGURATION_";

        private const string SELECT_TEST = "SELECT_TEST";
        private const string SELECT_COMPANY = "SELECT_COMPANY";
        private const string DEACTIVE_COMPANY = "DEACTIVE_COMPANY";
        private const string ACTIVE_COMPANY = "ACTIVE_COMPANY";
        /// <summary>
        /// OnCommand compares the clicked control's CommandName against this value.
        /// </summary>
        private const string EDIT_CONFIGURATION = "EDIT_CONFIGURATION";

        private DORBETRA.Olympus.Presenters.Security.CompaniesPresenter objPresenter;
        #endregion

        #region Protected Methods
        protected void Page_Load(object sender, EventArgs e)
        {
            objPresenter = new CompaniesPresenter(this, IsPostBack);
            objPresenter.Initialize();
        }

        protected void dtgCompanies_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // A DBNull color becomes an empty string, so the row keeps its default look;
                // otherwise the value is used as a color name, e.g. "Red".
                string status = DataBinder.Eval(e.Row.DataItem, "color") == DBNull.Value ?  string.Empty : DataBinder.Eval(e.Row.DataItem, "color").ToString();

                if (!status.Equals(string.Empty))
                    e.Row.Cells[5].BackColor = System.Drawing.Color.FromName(status);
            }
        }
        #endregion

        #region Events
        protected void OnCommand(object sender, CommandEventArgs e)
        {
            // Command names other than EDIT_CONFIGURATION match no case, so nothing happens for
            // them.
            switch (e.CommandName)
            {
                case EDIT_CONFIGURATION:
                    // The command argument is appended to the query string as CompanyID without
                    // encoding.
                    Response.Redirect(@"~\EnterpriseDesign\Configurations\Configuration_Psychometrics.aspx?CompanyID=" + e.CommandArgument.ToString());
                    break;
            }
        }
        #endregion

        #region Public Methods
        public void BindCompanies(object Data)
        {
            this.dtgCompanies.DataSource = Data;
            this.dtgCompanies.DataBind();
        }
        #endregion

        protected void btnAddCompany_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("CompanyInformation.aspx");
        }
    }
}
