/*
 * Master page for report pages: each load runs GenerateWebMenu, which has an empty body, and then
 * writes the current date into lblTodayDate.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace DORBETRA.Olympus.Application.Interview
{
    public partial class ReportsMaster : System.Web.UI.MasterPage
    {

        private string ConnectionString
        {
            // AppSettings returns null for a key that is not configured, so ToString then throws a
            // NullReferenceException instead of returning an empty value.
            get { return System.Web.Configuration.WebConfigurationManager.AppSettings["CONNECTION_STRING_KEY"].ToString(); }
        }

        private string DatabaseOwner
        {
            get { return System.Web.Configuration.WebConfigurationManager.AppSettings["DATABASE_OWNER"].ToString(); }
        }


        public void GenerateWebMenu()
        {
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            GenerateWebMenu();
            // DayOfWeek.ToString() yields the enum member's name, while the "MMMM" format yields
            // the month name of the current culture.
            lblTodayDate.Text =
                DateTime.Now.DayOfWeek.ToString()
                + ", "
                + DateTime.Now.Day.ToString()
                + " de " + DateTime.Now.ToString("MMMM") + " del " + DateTime.Now.Year.ToString();
        }
    }
}
