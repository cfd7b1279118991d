namespace DORBETRA.Olympus.Application.Security.Companies
{
    public partial class UnLocKSessions
    {
        protected global::SecurityManager.Security.SecurityWebControl SecurityWebControl1;

        protected global::System.Web.UI.UpdatePanel udpPanel;

        protected global::System.Web.UI.WebControls.GridView dtgUsers;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.GridView grInteractive;
    }
}
