namespace ZalviTor.CustomControls
{
    public partial class TermanCaptureTask5
    {
        protected global::System.Web.UI.WebControls.ImageButton btnUnlock;
        protected global::System.Web.UI.UpdateProgress updPrgSaveSection;
        protected global::System.Web.UI.WebControls.Label lblShortInstruct;
        protected global::System.Web.UI.WebControls.Literal ltlQuestionArea;
        protected global::System.Web.UI.WebControls.DataList dliAnswers;
        protected global::System.Web.UI.UpdatePanel udpSaveSection;
        protected global::System.Web.UI.WebControls.ImageButton btnSaveSection;
        protected global::System.Web.UI.WebControls.HiddenField hdnSectionID;
        protected global::System.Web.UI.WebControls.HiddenField hdnSectionPos;
    }
}
