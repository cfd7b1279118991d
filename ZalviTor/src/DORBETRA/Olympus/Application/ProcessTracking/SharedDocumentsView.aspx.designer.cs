namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class SharedDocumentsView
    {
        protected global::System.Web.UI.WebControls.Label lblPageTitle;

        protected global::SecurityManager.Security.SecurityWebControl securityWebControl;

        protected global::System.Web.UI.UpdatePanel upaSharedDocuments;

        protected global::System.Web.UI.WebControls.Button btnColumnsConfig;

        protected global::System.Web.UI.WebControls.Button btnPrintList;

        protected global::System.Web.UI.WebControls.Label lblTotalRows;

        protected global::DORBETRA.Olympus.Application.Resources.UIControls.ReportSection ucReportSection;

        protected global::System.Web.UI.WebControls.Repeater rptSharedDocuments;

        protected global::System.Web.UI.WebControls.Button btnHide;

        protected global::System.Web.UI.WebControls.Panel pnlUserColumns;

        protected global::DORBETRA.Olympus.Application.Resources.UIControls.UserColumnsDocumentsControl usrColumnsControl;

        protected global::System.Web.UI.UpdatePanel udpUserColumnsConfiguration;

        protected global::System.Web.UI.WebControls.Button btnSaveConfiguration;

        protected global::System.Web.UI.WebControls.Button btnCancelConfiguration;

        protected global::AjaxControlToolkit.ModalPopupExtender modUserColumns;

        protected global::System.Web.UI.WebControls.Button lnkMockUserColumns;
    }
}
