namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class NotificationsControl
    {
        protected global::System.Web.UI.WebControls.CheckBoxList cblDashboard;
    }
}
