namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class BarsitCapture
    {
        protected global::System.Web.UI.WebControls.Label lblTestTitle;
        protected global::System.Web.UI.WebControls.Literal ltlAnswersJS;
        protected global::ZalviTor.CustomControls.RedirectCapturePages RedirectControl;
        protected global::MultiLanguage.Controls.MuLaButton btnSave;
        protected global::MultiLanguage.Controls.MuLaButton btnCalcular;
        protected global::MultiLanguage.Controls.MuLaButton btnSaveUnfinished;
        protected global::MultiLanguage.Controls.MuLaButton btnClear;
        protected global::System.Web.UI.WebControls.ImageButton btnUnlock;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label LblName;
        protected global::System.Web.UI.UpdatePanel updCtrlBarsitCapture;
        protected global::ZalviTor.CustomControls.BarsitCaptureTask bctTask1;
        protected global::System.Web.UI.UpdatePanel udpAutoSave;
        protected global::System.Web.UI.WebControls.Button btnAutoSave;
        protected global::MultiLanguage.Controls.MuLaHidden hdnWithoutFinish;
        protected global::MultiLanguage.Controls.MuLaHidden hdnAnswerAllQuestions;
        protected global::MultiLanguage.Controls.MuLaHidden hdnValidateQuestionNum;
        protected global::MultiLanguage.Controls.MuLaHidden hdnAnswerDifferent;
        protected global::MultiLanguage.Controls.MuLaHidden hdnAnswerDifferentLetter;
        protected global::MultiLanguage.Controls.MuLaHidden hdnValidValues;
        protected global::System.Web.UI.WebControls.Literal LTSetDisable;
        protected global::SecurityManager.Security.SecurityWebControl SecurityWebControl1;
    }
}
