namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class CleaverCapture
    {
        protected global::System.Web.UI.WebControls.Label lblTestTitle;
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
        protected global::System.Web.UI.WebControls.Label lblShortInstruct;
        protected global::System.Web.UI.WebControls.Repeater rptAnswers;
        protected global::System.Web.UI.UpdatePanel udpAutoSave;
        protected global::System.Web.UI.WebControls.Button btnAutoSave;
        protected global::System.Web.UI.WebControls.HiddenField hdnSectionID;
        protected global::System.Web.UI.WebControls.HiddenField hdnSectionPos;
        protected global::MultiLanguage.Controls.MuLaHidden hdnWithoutFinish;
        protected global::MultiLanguage.Controls.MuLaHidden hdnAnswerAllQuestions;
        protected global::MultiLanguage.Controls.MuLaHidden hdnValidateQuestionNum;
        protected global::MultiLanguage.Controls.MuLaHidden hdnAnswerDifferent;
        protected global::MultiLanguage.Controls.MuLaHidden hdnValidValues;
        protected global::System.Web.UI.WebControls.Literal LTSetDisable;
        protected global::SecurityManager.Security.SecurityWebControl SecurityWebControl1;
    }
}
