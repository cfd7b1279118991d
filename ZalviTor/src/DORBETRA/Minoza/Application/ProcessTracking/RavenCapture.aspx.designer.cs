namespace DORBETRA.Minoza.Application.ProcessTracking
{
    public partial class RavenCapture
    {
        protected global::System.Web.UI.WebControls.Label lblTestTitle;

        protected global::SecurityManager.Security.SecurityWebControl SecurityWebControl1;

        protected global::System.Web.UI.WebControls.Literal ltlAnswersJS;

        protected global::ZalviTor.CustomControls.RedirectCapturePages RedirectControl;

        protected global::System.Web.UI.WebControls.ImageButton btnCalculate;

        protected global::MultiLanguage.Controls.MuLaButton btnSave;

        protected global::MultiLanguage.Controls.MuLaButton btnClear;

        protected global::System.Web.UI.WebControls.ImageButton btnUnlock;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Label LblName;

        protected global::AjaxControlToolkit.TabContainer tcnSections;

        protected global::AjaxControlToolkit.TabPanel tpnTask1;

        protected global::ZalviTor.CustomControls.RavenCaptureControl bctTaskRav;

        protected global::System.Web.UI.UpdatePanel udpAutoSave;

        protected global::System.Web.UI.WebControls.Button btnAutoSave;

        protected global::System.Web.UI.WebControls.Literal LTSetDisable;
    }
}
