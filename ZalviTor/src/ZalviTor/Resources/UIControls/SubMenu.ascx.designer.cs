namespace ZalviTor.Resources.UIControls
{
    public partial class SubMenu
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnRolCode;
        protected global::System.Web.UI.WebControls.SiteMapDataSource smdsOlympus2nd;
    }
}
