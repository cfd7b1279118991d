namespace DORBETRA.Olympus.Application
{
    public partial class Interview_Questionnaire
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::SecurityManager.Security.SecurityWebControl SecurityWebControl1;
    }
}
