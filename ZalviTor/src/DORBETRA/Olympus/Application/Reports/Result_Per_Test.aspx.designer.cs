namespace DORBETRA.Olympus.Application.Reports
{
    public partial class Results_Per_Test
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::SecurityManager.Security.SecurityWebControl SecurityWebControl1;

        protected global::System.Web.UI.WebControls.Repeater DLbuttons2;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Label LblName;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.Label LblAge;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.Label LblSexo;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::System.Web.UI.WebControls.Label LblAppliedDate;

        protected global::System.Web.UI.WebControls.Label Label4;

        protected global::System.Web.UI.WebControls.Label LblPosition;

        protected global::System.Web.UI.WebControls.Label Label7;

        protected global::System.Web.UI.WebControls.Label LblBaremo;

        protected global::System.Web.UI.WebControls.Label Label12;

        protected global::System.Web.UI.WebControls.Label lblTestName;

        protected global::System.Web.UI.WebControls.GridView Grddatos;

        protected global::System.Web.UI.WebControls.GridView gvCleaver;
    }
}
