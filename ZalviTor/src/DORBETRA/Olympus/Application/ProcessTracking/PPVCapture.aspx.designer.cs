namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class PPVCapture
    {
        protected global::System.Web.UI.WebControls.Label lblTestTitle;
        protected global::System.Web.UI.WebControls.Literal ltlAnswersJS;
        protected global::ZalviTor.CustomControls.RedirectCapturePages RedirectControl;
        protected global::MultiLanguage.Controls.MuLaButton btnSave;
        protected global::MultiLanguage.Controls.MuLaButton btnSaveUnfinished;
        protected global::MultiLanguage.Controls.MuLaButton btnClear;
        protected global::System.Web.UI.WebControls.ImageButton btnDesbloqueo;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label LblName;
        protected global::System.Web.UI.WebControls.Label lbl_C;
        protected global::System.Web.UI.WebControls.Label lblShortInstruct;
        protected global::System.Web.UI.WebControls.DataList repAnswersQuestions;
        protected global::System.Web.UI.UpdatePanel udpAutoSave;
        protected global::System.Web.UI.WebControls.Button btnAutoSave;
        protected global::MultiLanguage.Controls.MuLaLabel lblSavingData;
        protected global::System.Web.UI.WebControls.HiddenField hdnSectionID;
        protected global::System.Web.UI.WebControls.HiddenField hdnSectionPos;
        protected global::System.Web.UI.WebControls.HiddenField hdnNumQuestions;
        protected global::System.Web.UI.WebControls.HiddenField hdnCandidateSex;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentPage;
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
