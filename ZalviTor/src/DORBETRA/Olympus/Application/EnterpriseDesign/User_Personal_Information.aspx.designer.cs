namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class User_Personal_Information
    {
        protected global::System.Web.UI.WebControls.Label lblPageTitle;
        protected global::SecurityManager.Security.SecurityWebControl securityWebControl;
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.Personal_Information Personal_info;
    }
}
