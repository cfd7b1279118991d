namespace ZalviTor.JobPosition.General
{
    public partial class JobPosition_JobPosition_Master
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphPerfilesPageTitle;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphPerfilesToolBar;

        protected global::System.Web.UI.WebControls.ValidationSummary sumJobPositionSummary;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphPerfilesMain;
    }
}
