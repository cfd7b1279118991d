namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class BetaCapture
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
        protected global::ZalviTor.CustomControls.BetaCaptureControl bctTask1;
        protected global::AjaxControlToolkit.TabPanel tpnTask2;
        protected global::ZalviTor.CustomControls.BetaCaptureTask2 bctTask2;
        protected global::AjaxControlToolkit.TabPanel tpnTask3;
        protected global::ZalviTor.CustomControls.BetaCaptureControl bctTask3;
        protected global::AjaxControlToolkit.TabPanel tpnTask4;
        protected global::ZalviTor.CustomControls.BetaCaptureControl bctTask4;
        protected global::AjaxControlToolkit.TabPanel tpnTask5;
        protected global::ZalviTor.CustomControls.BetaCaptureTask5 bctTask5;
        protected global::AjaxControlToolkit.TabPanel tpnTask6;
        protected global::ZalviTor.CustomControls.BetaCaptureControl bctTask6;
        protected global::System.Web.UI.UpdatePanel udpAutoSave;
        protected global::System.Web.UI.WebControls.Button btnAutoSave;
        protected global::System.Web.UI.WebControls.Literal LTSetDisable;
    }
}
