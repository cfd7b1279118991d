namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class TreeElements
    {
        protected global::System.Web.UI.WebControls.TreeView TreeElementUnitAdm;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.HiddenField hdfAdministrativeElementID;
        protected global::System.Web.UI.WebControls.HiddenField hdfAdministrativesElements;
        protected global::System.Web.UI.WebControls.HiddenField hdfEditElementId;
        protected global::System.Web.UI.WebControls.HiddenField hdfIsActiveOptionsTree;
        protected global::System.Web.UI.WebControls.Label lblRegistros_Encontrados;
        protected global::System.Web.UI.WebControls.TextBox tb_Nombre;
        protected global::System.Web.UI.UpdatePanel up_EUA;
    }
}
