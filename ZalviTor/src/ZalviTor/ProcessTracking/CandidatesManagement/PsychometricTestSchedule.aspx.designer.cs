namespace ZalviTor.ProcessTracking.CandidatesManagement
{
    public partial class PsychometricTestSchedule
    {
        protected global::System.Web.UI.WebControls.Label lblPageTitle;

        protected global::System.Web.UI.WebControls.Label lblLastTestText;

        protected global::System.Web.UI.WebControls.GridView dtgPersonList;

        protected global::System.Web.UI.WebControls.Label lblRequiredTestText;

        protected global::System.Web.UI.WebControls.GridView dtgRequiredTest;

        protected global::System.Web.UI.WebControls.Label lblAdditionalTestText;

        protected global::System.Web.UI.WebControls.GridView dtgAdditionalTest;

        protected global::System.Web.UI.WebControls.Label lblValidityPeriodText;

        protected global::System.Web.UI.WebControls.Label lblBeginDate;

        protected global::System.Web.UI.WebControls.TextBox txtBeginDate;

        protected global::System.Web.UI.WebControls.Image imgBeginDate;

        protected global::AjaxControlToolkit.CalendarExtender calBeginDate;

        protected global::System.Web.UI.WebControls.Label lblCleanBeginDate;

        protected global::System.Web.UI.WebControls.Label lblEndDateText;

        protected global::System.Web.UI.WebControls.TextBox txtEndDate;

        protected global::System.Web.UI.WebControls.Image imgEndDate;

        protected global::AjaxControlToolkit.CalendarExtender calEndDate;

        protected global::System.Web.UI.WebControls.Label lblEndDate;
    }
}
