namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class Training
    {
        protected global::System.Web.UI.WebControls.Label lblPageTitle;
        protected global::System.Web.UI.WebControls.HiddenField hdnVideo;
    }
}
