namespace DORBETRA.Olympus.Application.Common
{
    public partial class Olympus
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;

        protected global::System.Web.UI.HtmlControls.HtmlForm frmMasterForm;

        protected global::System.Web.UI.ScriptManager scpScriptManager;

        protected global::System.Web.UI.WebControls.HyperLink hlkHomeLink;

        protected global::System.Web.UI.WebControls.Image imgLogo;

        protected global::System.Web.UI.WebControls.Label lblWelcomeText;

        protected global::System.Web.UI.WebControls.Label lblCandidateName;

        protected global::ZalviTor.Resources.UIControls.Empresa_Corporativo_Control empCor;

        protected global::System.Web.UI.WebControls.PlaceHolder phTools;

        protected global::System.Web.UI.WebControls.Repeater rptMenu1stLevel;

        protected global::System.Web.UI.WebControls.LinkButton lnkGoPyxHelp;

        protected global::System.Web.UI.WebControls.LinkButton lknCloseSession;

        protected global::System.Web.UI.WebControls.SiteMapDataSource smdsOlympus;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphMainContent;

        protected global::System.Web.UI.WebControls.HiddenField hdfCurrentURL;

        protected global::System.Web.UI.WebControls.HiddenField hdfRedirectURL;

        protected global::System.Web.UI.WebControls.HiddenField hdfGoElrerioURL;

        protected global::System.Web.UI.WebControls.Button BtnCloseSession;

        protected global::System.Web.UI.WebControls.Button BtnGoElrerio;

        protected global::System.Web.UI.WebControls.Image ImClose;
    }
}
