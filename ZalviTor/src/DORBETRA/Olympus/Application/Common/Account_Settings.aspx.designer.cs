namespace DORBETRA.Olympus.Application.Common
{
    public partial class Account_Settings
    {
        protected global::System.Web.UI.WebControls.LinkButton lbRegresar;
        protected global::AjaxControlToolkit.TabContainer TabContainer1;
        protected global::AjaxControlToolkit.TabPanel tpCuenta_Usuario;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label LblUser;
        protected global::System.Web.UI.WebControls.TextBox txtUserLogin;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RFVLogin;
        protected global::System.Web.UI.WebControls.Label LblCurrentPassword;
        protected global::System.Web.UI.WebControls.TextBox TxtCurrentPassword;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RFVCurrentePassword;
        protected global::System.Web.UI.WebControls.Label LblNewPassword;
        protected global::System.Web.UI.WebControls.TextBox TxtNewPassword;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvNewPassword;
        protected global::System.Web.UI.WebControls.Label LblVerifyNewPassword;
        protected global::System.Web.UI.WebControls.TextBox TxtVerifyNewPassword;
        protected global::System.Web.UI.WebControls.CompareValidator CheckPassword;
        protected global::System.Web.UI.WebControls.Button BtnChangePassword;
        protected global::AjaxControlToolkit.TabPanel tpInformacion_Personal;
        protected global::System.Web.UI.UpdatePanel updALL;
        protected global::System.Web.UI.WebControls.Label lblPersonalIdentifierText;
        protected global::System.Web.UI.WebControls.TextBox txtPersonalIdentifier;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPersonalIdentifier;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilterPersonalIdentifier;
        protected global::System.Web.UI.WebControls.Label lblFullNameText;
        protected global::System.Web.UI.WebControls.TextBox txtFirstName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFirstName;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender filterFirstName;
        protected global::System.Web.UI.WebControls.Label lblSMiddleName;
        protected global::System.Web.UI.WebControls.TextBox txtMiddleName;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilterMiddleName;
        protected global::System.Web.UI.WebControls.Label lblFirstLastName;
        protected global::System.Web.UI.WebControls.TextBox txtFirstLastName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFirstLastName;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilterFirstLastName;
        protected global::System.Web.UI.WebControls.Label lblSecondLastName;
        protected global::System.Web.UI.WebControls.TextBox txtSecondLastName;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilterSecondLastName;
        protected global::System.Web.UI.WebControls.Label lblEmailText;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvEmail;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilterEmail;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regEmail;
        protected global::System.Web.UI.UpdateProgress updPrgSaveSection;
        protected global::System.Web.UI.WebControls.Button btnSaveEmployee;
        protected global::AjaxControlToolkit.TabPanel tbDashboard;
        protected global::System.Web.UI.UpdatePanel upDashboard;
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.NotificationsControl ctrlNotifications;
        protected global::System.Web.UI.WebControls.Button btnSaveNotifications;
        protected global::AjaxControlToolkit.TabPanel tbPersonas_Evaluadas;
        protected global::System.Web.UI.UpdatePanel upPersonasEvaluadas;
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.UserColumnsControl pcc;
        protected global::System.Web.UI.WebControls.Button btnSaveColumnas;
    }
}
