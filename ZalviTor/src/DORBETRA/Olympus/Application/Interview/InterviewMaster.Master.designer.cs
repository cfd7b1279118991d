namespace DORBETRA.Olympus.Application.Interview
{
    public partial class InterviewMaster
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphEntrevistaPageTitle;

        protected global::System.Web.UI.WebControls.Label lblTodayDate;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphEntrevistaToolBar;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphEntrevistaMain;
    }
}
