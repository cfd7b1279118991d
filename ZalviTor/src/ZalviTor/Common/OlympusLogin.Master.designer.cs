namespace ZalviTor.Common
{
    public partial class OlympusLogin
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;

        protected global::System.Web.UI.HtmlControls.HtmlForm frmMasterForm;

        protected global::System.Web.UI.ScriptManager scpScriptManager;

        protected global::System.Web.UI.WebControls.Label lblWelcomeText;

        protected global::System.Web.UI.WebControls.Label LbUserName;

        protected global::System.Web.UI.WebControls.Image imgLogo;

        protected global::System.Web.UI.WebControls.SiteMapDataSource smdsOlympus;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphMainContent;

        protected global::System.Web.UI.WebControls.HiddenField hdfCurrentURL;
    }
}
