namespace ZalviTor.Resources.UIControls
{
    public partial class GeneralPsychometricProgramming
    {
        protected global::System.Web.UI.WebControls.HiddenField HdnItemsNumber;
        protected global::System.Web.UI.WebControls.HiddenField hdnPersonProcessID;
        protected global::System.Web.UI.WebControls.HiddenField hdnIsClosedProcess;
        protected global::System.Web.UI.WebControls.HiddenField hdnIsMultipleProgramming;
        protected global::System.Web.UI.WebControls.HiddenField hdnPersonStatusID;
        protected global::System.Web.UI.WebControls.HiddenField hdnForConsultancy;
        protected global::System.Web.UI.WebControls.HiddenField hdnInteractiveCounter;
        protected global::System.Web.UI.WebControls.HiddenField hdnOrgLevel;
        protected global::System.Web.UI.WebControls.HiddenField hdnOrgLevBilingual;
        protected global::System.Web.UI.WebControls.Image imgGifLoading;
        protected global::System.Web.UI.WebControls.CheckBox chkLogin;
        protected global::System.Web.UI.UpdatePanel updUser;
        protected global::System.Web.UI.WebControls.Panel pnlUsuarioPass;
        protected global::System.Web.UI.WebControls.TextBox txtUser;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvUser;
        protected global::System.Web.UI.WebControls.TextBox txtPassword;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPassword;
        protected global::System.Web.UI.WebControls.Label lblApplication;
        protected global::System.Web.UI.WebControls.RadioButtonList rdlLanguage;
        protected global::System.Web.UI.UpdatePanel udpPsiProgrammingControl;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentPP;
        protected global::System.Web.UI.WebControls.HiddenField hdnSelectedTest;
        protected global::System.Web.UI.WebControls.HiddenField hdnJobPosition;
        protected global::System.Web.UI.WebControls.GridView dtgTests;
    }
}
