namespace ZalviTor.CustomControls
{
    public partial class RavenCaptureControl
    {
        protected global::System.Web.UI.UpdateProgress updPrgSaveSection;

        protected global::System.Web.UI.WebControls.Label lblShortInstruct;

        protected global::System.Web.UI.WebControls.Label LblCapture;

        protected global::System.Web.UI.WebControls.TextBox txt_CaptTime;

        protected global::AjaxControlToolkit.MaskedEditExtender MskExt;

        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;

        protected global::System.Web.UI.WebControls.DataList dliAnswers;

        protected global::System.Web.UI.UpdatePanel udpSaveSection;

        protected global::System.Web.UI.WebControls.HiddenField hdnSectionID;

        protected global::System.Web.UI.WebControls.HiddenField hdnSectionPos;
    }
}
