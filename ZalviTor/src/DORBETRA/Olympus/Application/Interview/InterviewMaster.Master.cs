/*
 * Code-behind for the interview master page. Its Page_Load is empty, so its title, toolbar and
 * main-content placeholders and its date label get no values from this class.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;

namespace DORBETRA.Olympus.Application.Interview
{
    public partial class InterviewMaster : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
