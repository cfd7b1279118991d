namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class Users
    {
        protected global::System.Web.UI.WebControls.Label lblPageTitle;
        protected global::SecurityManager.Security.SecurityWebControl securityWebControl;
        protected global::System.Web.UI.WebControls.ValidationSummary sumUsers;
        protected global::System.Web.UI.UpdatePanel updALL;
        protected global::System.Web.UI.WebControls.Panel pnlLicenciamiento;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Repeater rptTypeUsers;
        protected global::System.Web.UI.WebControls.Label lblSearchTitle;
        protected global::System.Web.UI.WebControls.TextBox txtPersonalIdentifier;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPersonalIdentifier;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilterPersonalIdentifier;
        protected global::System.Web.UI.WebControls.CheckBox chkMovil;
        protected global::System.Web.UI.WebControls.TextBox txtFirstName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFirstName;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender filterFirstName;
        protected global::System.Web.UI.WebControls.TextBox txtMiddleName;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilterMiddleName;
        protected global::System.Web.UI.WebControls.TextBox txtFirstLastName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFirstLastName;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilterFirstLastName;
        protected global::System.Web.UI.WebControls.TextBox txtSecondLastName;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilterSecondLastName;
        protected global::System.Web.UI.WebControls.RadioButtonList GenderRbl;
        protected global::System.Web.UI.WebControls.DropDownList ddlTipoUsuario;
        protected global::System.Web.UI.WebControls.CustomValidator TypeValidator;
        protected global::System.Web.UI.WebControls.CustomValidator UserQtyValidator;
        protected global::System.Web.UI.WebControls.CheckBox chkRH;
        protected global::System.Web.UI.WebControls.CheckBox chkAutorizador;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regEmail;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvEmail;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilterEmail;
        protected global::System.Web.UI.WebControls.ImageButton btnSearchEmployee;
        protected global::System.Web.UI.WebControls.ImageButton btnSaveEmployee;
        protected global::System.Web.UI.UpdateProgress updPrgSaveSection;
        protected global::System.Web.UI.WebControls.TextBox txtEmployeeNumber;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilterEmployeeNumber;
        protected global::System.Web.UI.WebControls.HiddenField hdfEmployeeID;
        protected global::System.Web.UI.WebControls.HiddenField hdfUserID;
        protected global::System.Web.UI.WebControls.HiddenField hdfEmailData;
        protected global::System.Web.UI.WebControls.HiddenField hdfContractID;
        protected global::System.Web.UI.WebControls.HiddenField hdfLicenseID;
        protected global::System.Web.UI.WebControls.HiddenField hdf3;
        protected global::System.Web.UI.WebControls.HiddenField hdf4;
        protected global::System.Web.UI.WebControls.Label lblTotalRegisters;
        protected global::System.Web.UI.WebControls.Label lblRegistersText;
        protected global::System.Web.UI.WebControls.Label lblFoundRegistersText;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentPage;
        protected global::System.Web.UI.WebControls.HiddenField hdnTotalRegisters;
        protected global::System.Web.UI.WebControls.HiddenField hdnFiltersUsers;
        protected global::System.Web.UI.WebControls.GridView dtgEmployees;
        protected global::System.Web.UI.WebControls.Panel pnlPager;
        protected global::System.Web.UI.WebControls.LinkButton lnkBackPage;
        protected global::System.Web.UI.WebControls.DropDownList ddlSelectedPage;
        protected global::System.Web.UI.WebControls.LinkButton lnkNextPage;
        protected global::System.Web.UI.WebControls.HiddenField hf_user;
        protected global::System.Web.UI.WebControls.HiddenField hf_pwd;
        protected global::System.Web.UI.WebControls.HiddenField HdnIsUpdate;
        protected global::System.Web.UI.WebControls.HiddenField hdfUserTypeId;
        protected global::System.Web.UI.WebControls.HiddenField hdfUsers;
    }
}
