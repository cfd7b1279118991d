/*
 * Redirects each request for this page to the current identity's own default page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DORBETRA.Olympus.Application;

namespace ZalviTor
{
    public partial class Default : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Passing true ends the response, so nothing after the redirect runs.
            Response.Redirect(CurrentIdentity.DefaultPage, true);
        }
    }
}
