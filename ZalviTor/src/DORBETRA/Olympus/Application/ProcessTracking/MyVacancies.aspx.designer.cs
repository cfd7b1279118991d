namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class MyVacancies
    {
        protected global::System.Web.UI.WebControls.Label lblPageTitle;
        protected global::SecurityManager.Security.SecurityWebControl securityWebControl;
        protected global::System.Web.UI.WebControls.Label lblAdministrativeUnitText;
        protected global::System.Web.UI.WebControls.HiddenField hdfAdministrativesElements;
        protected global::System.Web.UI.WebControls.HiddenField hdfAdministrativeElementID;
        protected global::System.Web.UI.WebControls.Label lblAliasText;
        protected global::System.Web.UI.WebControls.TextBox txtAlias;
        protected global::System.Web.UI.WebControls.Label lblJobPositionNameText;
        protected global::System.Web.UI.WebControls.TextBox txtJobPositionName;
        protected global::System.Web.UI.WebControls.Label lblStatusText;
        protected global::System.Web.UI.WebControls.DropDownList ddlStatus;
        protected global::System.Web.UI.WebControls.Label lblOrganizationalLevel;
        protected global::System.Web.UI.UpdatePanel udpOrganizationalLevel;
        protected global::System.Web.UI.WebControls.DropDownList ddlOrganizationalLevel;
        protected global::System.Web.UI.WebControls.CheckBox chkAllOrganizationalLevels;
        protected global::System.Web.UI.WebControls.Label lblActivationsDate;
        protected global::System.Web.UI.WebControls.Label lblBeginDate;
        protected global::System.Web.UI.WebControls.TextBox txtBeginDate;
        protected global::System.Web.UI.WebControls.Image imgBeginDate;
        protected global::AjaxControlToolkit.CalendarExtender calBeginDate;
        protected global::System.Web.UI.WebControls.Label lblEndDateText;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::System.Web.UI.WebControls.Image imgEndDate;
        protected global::AjaxControlToolkit.CalendarExtender calEndDate;
        protected global::System.Web.UI.WebControls.Label lblCandidateName;
        protected global::System.Web.UI.WebControls.TextBox txtCandidateName;
        protected global::System.Web.UI.WebControls.CheckBox chkFastTracking;
        protected global::System.Web.UI.WebControls.ImageButton btnSearch;
        protected global::System.Web.UI.UpdatePanel udpRegisters;
        protected global::System.Web.UI.WebControls.Label lblTotalRows;
        protected global::System.Web.UI.WebControls.LinkButton lnkImpresion;
        protected global::System.Web.UI.WebControls.Label lblVacancysList;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentPage;
        protected global::System.Web.UI.WebControls.HiddenField hdnFoundRegisters;
        protected global::System.Web.UI.WebControls.HiddenField hdnFiltersSearch;
        protected global::System.Web.UI.WebControls.Repeater rptVacancies;
        protected global::System.Web.UI.WebControls.Panel pnlPager;
        protected global::System.Web.UI.WebControls.LinkButton lnkBackPage;
        protected global::System.Web.UI.WebControls.DropDownList ddlSelectedPage;
        protected global::System.Web.UI.WebControls.LinkButton lnkNextPage;
        protected global::System.Web.UI.WebControls.HiddenField hdnCoveragetime;
        protected global::System.Web.UI.WebControls.HiddenField hdnHiringNumber;
        protected global::System.Web.UI.WebControls.HiddenField hdnPercentDiscarded;
        protected global::System.Web.UI.UpdatePanel udpIndicators;
        protected global::System.Web.UI.WebControls.Repeater rptIndicators;
    }
}
