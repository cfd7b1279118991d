namespace DORBETRA.Olympus.Application.Interview
{
    public partial class ReportsMaster
    {
        protected global::System.Web.UI.WebControls.Label lblTodayDate;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphReportsPageTitle;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphReportsMain;
    }
}
