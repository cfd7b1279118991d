namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class AbstractaCapture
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

        protected global::ZalviTor.CustomControls.AbstractaCaptureTask bctTask1;

        protected global::AjaxControlToolkit.TabPanel tpnTask2;

        protected global::ZalviTor.CustomControls.AbstractaCaptureTask1 bctTask2;

        protected global::AjaxControlToolkit.TabPanel tpnTask3;

        protected global::ZalviTor.CustomControls.AbstractaCaptureTask bctTask3;

        protected global::AjaxControlToolkit.TabPanel tpnTask4;

        protected global::ZalviTor.CustomControls.AbstractaCaptureTask bctTask4;

        protected global::AjaxControlToolkit.TabPanel tpnTask5;

        protected global::ZalviTor.CustomControls.AbstractaCaptureTask2 bctTask5;

        protected global::AjaxControlToolkit.TabPanel tpnTask6;

        protected global::ZalviTor.CustomControls.AbstractaCaptureTask bctTask6;

        protected global::AjaxControlToolkit.TabPanel tpnTask7;

        protected global::ZalviTor.CustomControls.AbstractaCaptureTask7 bctTask7;

        protected global::AjaxControlToolkit.TabPanel tpnTask8;

        protected global::ZalviTor.CustomControls.AbstractaCaptureTask8 bctTask8;

        protected global::AjaxControlToolkit.TabPanel tpnTask9;

        protected global::ZalviTor.CustomControls.AbstractaCaptureTask9 bctTask9;

        protected global::AjaxControlToolkit.TabPanel tpnTask10;

        protected global::ZalviTor.CustomControls.AbstractaCaptureTask10 bctTask10;

        protected global::System.Web.UI.UpdatePanel udpAutoSave;

        protected global::System.Web.UI.WebControls.Button btnAutoSave;

        protected global::MultiLanguage.Controls.MuLaHidden hdnWithoutFinish;

        protected global::MultiLanguage.Controls.MuLaHidden hdnAnswerAllQuestions;

        protected global::MultiLanguage.Controls.MuLaHidden hdnValidateQuestionNum;

        protected global::MultiLanguage.Controls.MuLaHidden hdnAnswerDifferent;

        protected global::MultiLanguage.Controls.MuLaHidden hdnAnswerDifferentLetter;

        protected global::MultiLanguage.Controls.MuLaHidden hdnValidValues;

        protected global::System.Web.UI.WebControls.Literal LTSetDisable;
    }
}
