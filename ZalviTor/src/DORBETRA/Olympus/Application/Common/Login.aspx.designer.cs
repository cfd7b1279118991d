namespace DORBETRA.Olympus.Application.Common
{
    public partial class Login
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Login logStartSession;

        protected global::System.Web.UI.WebControls.HiddenField hdnModal;

        protected global::AjaxControlToolkit.ModalPopupExtender modal_Mensaje_navegador;

        protected global::System.Web.UI.WebControls.Panel modal_pnlPopup;

        protected global::System.Web.UI.WebControls.Button btnHide;

        protected global::System.Web.UI.WebControls.Button btnHideButton;

        protected global::System.Web.UI.WebControls.Panel pnlBlock;

        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::System.Web.UI.WebControls.Image imgLoader;

        protected global::AjaxControlToolkit.ModalPopupExtender modalMessage;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl TimeoutMessage2;

        protected global::System.Web.UI.WebControls.Image ImClose;

        protected global::System.Web.UI.WebControls.TextBox TxtUsr2;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvEmail;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator regEmail;

        protected global::System.Web.UI.WebControls.Button BtnSend;
    }
}
