namespace ZalviTor.Common
{
    public partial class GoPyxoomHelper
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
