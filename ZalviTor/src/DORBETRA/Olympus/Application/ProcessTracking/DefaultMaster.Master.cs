/*
 * On every load, gives the tracking submenu the role code from the content page, which must
 * implement ISecurityPage or the cast throws.
 */
using System;
using System.Web.UI.WebControls;
using SecurityManager.Security;

namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class DefaultMaster : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            subMenuTracking.RolCode = ((ISecurityPage)cphPerfilesMain.BindingContainer.Page).CurrentCredentials.Codigo_Rol;
        }
    }
}
