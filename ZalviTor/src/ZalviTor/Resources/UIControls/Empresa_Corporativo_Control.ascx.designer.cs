namespace ZalviTor.Resources.UIControls
{
    public partial class Empresa_Corporativo_Control
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnEmpresasActivas;
        protected global::System.Web.UI.WebControls.HiddenField hdnEmpresasChecked;
        protected global::System.Web.UI.WebControls.HiddenField hdnEstructuraActiva;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdEmpresa;
        protected global::System.Web.UI.WebControls.HiddenField hdnOpcion;
        protected global::System.Web.UI.WebControls.HiddenField hdnTextEmpresas;
        protected global::System.Web.UI.WebControls.Label lblNoRegistros;
        protected global::AjaxControlToolkit.ModalPopupExtender modSearchResults;
        protected global::System.Web.UI.WebControls.Repeater rptrEmpresas;
        protected global::System.Web.UI.WebControls.TreeView treeViewCorp;
    }
}
