namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class ReportSection
    {
        protected global::System.Web.UI.WebControls.CheckBoxList chlSectionReport;

        protected global::System.Web.UI.WebControls.HiddenField hdnSections;
    }
}
