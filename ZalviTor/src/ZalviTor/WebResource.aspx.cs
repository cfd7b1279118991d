/*
 * Code-behind for a page whose load handler does nothing, so it adds no behavior.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Security.Policy;
 

namespace ZalviTor
{
    public partial class WebResource : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
         
        }
    }
}
