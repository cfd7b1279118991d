namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class MailSettingsControl
    {
        protected global::System.Web.UI.UpdatePanel UpdSave;
        protected global::System.Web.UI.WebControls.TextBox TxtHost;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvServer;
        protected global::System.Web.UI.WebControls.TextBox TxtPuerto;
        protected global::System.Web.UI.WebControls.TextBox TxtUsuario;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regEmail;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvEmail;
        protected global::System.Web.UI.WebControls.CheckBox ChkEnableSsl;
        protected global::System.Web.UI.WebControls.TextBox TxtUser;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox TxtPassword;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPassword;
        protected global::System.Web.UI.WebControls.Button btnSendEmailTest;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divConfigCorreo;
        protected global::System.Web.UI.WebControls.Label lblRecruitingText;
        protected global::System.Web.UI.WebControls.TextBox TxtReleaseUrl;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RfvTxtReleaseUrl;
        protected global::System.Web.UI.WebControls.TextBox TxtInteractiveUrl;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RfvTxtInteractiveUrl;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button BtnCheckConfiguration;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.TextBox TxtUserTest;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvTo;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revUserTest;
        protected global::System.Web.UI.WebControls.Button BtnSendTest;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
        protected global::System.Web.UI.WebControls.HiddenField Hdfbitlinks;
        protected global::System.Web.UI.WebControls.HiddenField HdfPyxoom;
        protected global::System.Web.UI.WebControls.HiddenField HdfInteractive;
    }
}
