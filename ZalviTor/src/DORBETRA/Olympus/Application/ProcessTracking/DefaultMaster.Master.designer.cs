namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class DefaultMaster
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphPerfilesPageTitle;
        protected global::ZalviTor.Resources.UIControls.SubMenu subMenuTracking;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphPerfilesToolBar;
        protected global::System.Web.UI.WebControls.ValidationSummary sumJobPositionSummary;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphPerfilesMain;
    }
}
