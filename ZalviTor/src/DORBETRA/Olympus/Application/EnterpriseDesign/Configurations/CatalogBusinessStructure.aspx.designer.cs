namespace DORBETRA.Olympus.Application.EnterpriseDesign.Configurations
{
    public partial class CatalogBusinessStructure
    {
        protected global::System.Web.UI.WebControls.Label lblInstruccion;
        protected global::System.Web.UI.WebControls.HiddenField hdfAdministrativesElements;
        protected global::System.Web.UI.WebControls.HiddenField hdfAdministrativeElementID;
        protected global::System.Web.UI.WebControls.HiddenField hdfFirstTime;
        protected global::System.Web.UI.WebControls.Label lbl_nombre;
        protected global::System.Web.UI.WebControls.TextBox tb_Nombre;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvTbNombre;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender filAdministrativeElementName;
        protected global::System.Web.UI.WebControls.Button btn_Eliminar;
        protected global::System.Web.UI.WebControls.Button btn_Guardar;
        protected global::System.Web.UI.WebControls.Panel pnl_EUA;
        protected global::System.Web.UI.UpdatePanel up_EUA;
        protected global::System.Web.UI.WebControls.Label lblRegistros_Encontrados;
        protected global::System.Web.UI.WebControls.TreeView TreeBusinessStructure;
        protected global::System.Web.UI.WebControls.HiddenField hdfEditElementId;
    }
}
