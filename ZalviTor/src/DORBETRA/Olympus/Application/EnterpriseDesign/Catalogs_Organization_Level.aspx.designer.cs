namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
	public partial class Catalogs_Organization_Level
	{
		protected global::System.Web.UI.WebControls.ImageButton btnSaveParameters;
		protected global::System.Web.UI.WebControls.Button btn_target;
		protected global::System.Web.UI.UpdatePanel up_Add_edit;
		protected global::System.Web.UI.WebControls.CustomValidator val_Name;
		protected global::System.Web.UI.WebControls.Label lbl_nombre_;
		protected global::System.Web.UI.WebControls.TextBox tb_Nombre;
		protected global::System.Web.UI.WebControls.Label lblbased;
		protected global::System.Web.UI.WebControls.DropDownList ddlOrganizationLevels;
		protected global::System.Web.UI.WebControls.CheckBox chkTodos;
		protected global::System.Web.UI.WebControls.Label lblDescripcion;
		protected global::System.Web.UI.WebControls.TextBox tb_Descripcion;
		protected global::System.Web.UI.WebControls.CheckBox cb_Activo;
		protected global::System.Web.UI.WebControls.CheckBox cb_Publico;
		protected global::System.Web.UI.WebControls.ImageButton btnGuardarNivel;
		protected global::System.Web.UI.WebControls.ImageButton btn_Close;
		protected global::System.Web.UI.UpdatePanel up_Niveles;
		protected global::System.Web.UI.WebControls.Panel pnl_CurrentOrganizationalLevels;
		protected global::System.Web.UI.WebControls.Label lblTitle;
		protected global::System.Web.UI.WebControls.Label lblRegistros_Encontrados;
		protected global::System.Web.UI.WebControls.GridView gv_CurrentOrganizationLevels;
		protected global::System.Web.UI.WebControls.HiddenField hf_Nivel_Organizacional;
		protected global::System.Web.UI.WebControls.HiddenField hf_Genericos;
		protected global::System.Web.UI.WebControls.CheckBox cb_GenericsCurrent;
		protected global::SecurityManager.Security.SecurityWebControl SecurityWebControl1;
	}
}
