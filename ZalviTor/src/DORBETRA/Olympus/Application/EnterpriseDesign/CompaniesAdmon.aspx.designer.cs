namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class CompaniesAdmon
    {
        protected global::System.Web.UI.WebControls.TextBox txtCompanyName;
        protected global::System.Web.UI.WebControls.TextBox txtBeginDate;
        protected global::System.Web.UI.WebControls.Image imgBeginDate;
        protected global::AjaxControlToolkit.CalendarExtender calBeginDate;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::System.Web.UI.WebControls.Image imgEndDate;
        protected global::AjaxControlToolkit.CalendarExtender calEndDate;
        protected global::System.Web.UI.WebControls.CustomValidator cvlRegisterDate;
        protected global::System.Web.UI.WebControls.HiddenField hdnStructureID;
        protected global::System.Web.UI.WebControls.HiddenField hdnElements;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Label lblTotal;
        protected global::System.Web.UI.WebControls.GridView gdvCompanies;
        protected global::System.Web.UI.WebControls.HiddenField hdnMessage;
        protected global::System.Web.UI.WebControls.HiddenField hdnCompanyNames;
        protected global::System.Web.UI.WebControls.HiddenField hdnTop;
        protected global::System.Web.UI.WebControls.TextBox txtSubCompanyName;
        protected global::System.Web.UI.WebControls.TextBox txtContactName;
        protected global::System.Web.UI.WebControls.TextBox txtContactMiddleName;
        protected global::System.Web.UI.WebControls.TextBox txtContactLastName;
        protected global::System.Web.UI.WebControls.TextBox txtContactSecondLastName;
        protected global::System.Web.UI.WebControls.TextBox txtContactEmail;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regContactEmail;
        protected global::System.Web.UI.WebControls.HiddenField hdnCorpContract;
        protected global::System.Web.UI.WebControls.HiddenField hdnDataForUpdate;
        protected global::System.Web.UI.WebControls.HiddenField hdnCDForUdpate;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentContract;
        protected global::System.Web.UI.WebControls.HiddenField hdnCompanyForUpdate;
        protected global::System.Web.UI.WebControls.TextBox txtAdminUser;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender filAdminUser;
        protected global::System.Web.UI.WebControls.TextBox txtSupportUser;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender filSupportUser;
        protected global::System.Web.UI.WebControls.TextBox txtBrowseUser;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender filBrowseUser;
        protected global::System.Web.UI.WebControls.TextBox txtSubBeginDate;
        protected global::System.Web.UI.WebControls.Image imgSubBeginDate;
        protected global::AjaxControlToolkit.CalendarExtender calSubBeginDate;
        protected global::System.Web.UI.WebControls.CheckBox chkUndefinedPeriod;
        protected global::System.Web.UI.WebControls.TextBox txtSubEndDate;
        protected global::System.Web.UI.WebControls.Image imgSubEndDate;
        protected global::AjaxControlToolkit.CalendarExtender calSubEndDate;
        protected global::System.Web.UI.WebControls.HiddenField hdnSubStructureID;
        protected global::System.Web.UI.WebControls.Button btnSaveCompanyActions;
        protected global::System.Web.UI.WebControls.Button btnSaveCompany;
    }
}
