namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class UserLoadFromFile
    {
        protected global::System.Web.UI.WebControls.Label lblPageTitle;
        protected global::System.Web.UI.UpdatePanel updALLPage;
        protected global::System.Web.UI.WebControls.LinkButton lnkIntrucciones;
        protected global::System.Web.UI.WebControls.Panel pnlInstrucciones;
        protected global::System.Web.UI.WebControls.ImageButton btnCancelJobPosition;
        protected global::AjaxControlToolkit.ModalPopupExtender modJobPosition;
        protected global::AjaxControlToolkit.AsyncFileUpload fuAddFileCSV;
        protected global::System.Web.UI.WebControls.Image imgLoading;
        protected global::System.Web.UI.WebControls.Button btnProcessFile;
        protected global::System.Web.UI.WebControls.Button btnClean;
        protected global::System.Web.UI.WebControls.ListBox lstResult;
        protected global::System.Web.UI.WebControls.HiddenField hdnNameFile;
        protected global::System.Web.UI.WebControls.Button btnHideShowMsg;
        protected global::System.Web.UI.WebControls.Panel pnlBlock;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.Image imgLoader;
        protected global::AjaxControlToolkit.ModalPopupExtender modalMessage;
        protected global::System.Web.UI.UpdatePanel updALL;
        protected global::System.Web.UI.WebControls.Label lblUsersRegistered;
        protected global::System.Web.UI.WebControls.GridView gdvUsersRegistered;
        protected global::System.Web.UI.WebControls.Label lblUsersError;
        protected global::System.Web.UI.WebControls.Button btnDownLoadErrors;
        protected global::System.Web.UI.WebControls.GridView gdvUsersError;
    }
}
