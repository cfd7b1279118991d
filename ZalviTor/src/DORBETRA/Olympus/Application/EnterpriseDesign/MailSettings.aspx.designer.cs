namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class MailSettings
    {
        protected global::System.Web.UI.WebControls.Label lblPageTitle;

        protected global::DORBETRA.Olympus.Application.Resources.UIControls.MailSettingsControl CorreoConfigCtrl;
    }
}
