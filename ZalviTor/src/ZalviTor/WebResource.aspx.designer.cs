namespace ZalviTor
{
    public partial class WebResource
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
