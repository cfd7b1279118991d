namespace ZalviTor
{
    public partial class ScriptResource
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
