namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class Catalogs_Job_Group
    {
        protected global::System.Web.UI.UpdatePanel up_Grupo_Puesto;
        protected global::System.Web.UI.WebControls.Label lblRegistros_Encontrados;
        protected global::System.Web.UI.WebControls.Panel pnl_repeter;
        protected global::System.Web.UI.WebControls.GridView gv_JobGroups;
        protected global::System.Web.UI.WebControls.HiddenField hf_Grupo_Puesto;
        protected global::System.Web.UI.WebControls.ImageButton btn_Nuevo;
        protected global::System.Web.UI.WebControls.Button btn_target;
        protected global::AjaxControlToolkit.ModalPopupExtender mpe_AddEdit;
        protected global::System.Web.UI.WebControls.Panel panel_Add_Edit;
        protected global::System.Web.UI.UpdatePanel up_Add_edit;
        protected global::System.Web.UI.WebControls.Label lbl_nombre;
        protected global::System.Web.UI.WebControls.TextBox tb_Nombre;
        protected global::System.Web.UI.WebControls.CheckBox cb_Activo;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.CustomValidator val_JobGroupName;
        protected global::System.Web.UI.WebControls.ImageButton btnGuardar;
        protected global::System.Web.UI.WebControls.ImageButton btn_Close;
        protected global::SecurityManager.Security.SecurityWebControl SecurityWebControl1;
    }
}
