namespace ZalviTor.EnterpriseDesign.General
{
    public partial class Catalogs_EnterpriseDesgin
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphOpciones_GeneralesPageTitle;
        protected global::System.Web.UI.WebControls.ValidationSummary sumEnterpriseDesign;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphOpciones_GeneralesToolBar;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphOpciones_GeneralesMain;
    }
}
