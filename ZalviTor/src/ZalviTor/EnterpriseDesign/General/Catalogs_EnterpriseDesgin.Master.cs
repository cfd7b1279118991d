/*
 * Master page with an empty load handler, so content pages fill its title, toolbar and main
 * placeholders through markup alone.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ZalviTor.EnterpriseDesign.General
{
    public partial class Catalogs_EnterpriseDesgin : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
