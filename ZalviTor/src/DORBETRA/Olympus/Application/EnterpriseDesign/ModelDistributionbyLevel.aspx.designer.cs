namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class ModelDistributionByLevel
    {
        protected global::System.Web.UI.WebControls.Label lblPageTitle;
        protected global::System.Web.UI.UpdatePanel up_toolbar;
        protected global::System.Web.UI.WebControls.ImageButton btnReturn;
        protected global::System.Web.UI.WebControls.ImageButton btn_save;
        protected global::System.Web.UI.WebControls.Label lbl1;
        protected global::System.Web.UI.WebControls.Label lbl_Nombre;
        protected global::System.Web.UI.WebControls.Label lbl3;
        protected global::System.Web.UI.WebControls.Label lbl_descripcion;
        protected global::System.Web.UI.UpdatePanel up_competencias;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.ListBox lb_competencias;
        protected global::System.Web.UI.WebControls.CheckBox chkCentralCompetences;
        protected global::System.Web.UI.WebControls.ListBox lb_Competencias_Centrales;
        protected global::System.Web.UI.WebControls.Panel pnl_op_cc;
        protected global::System.Web.UI.HtmlControls.HtmlImage btn_up_cc;
        protected global::System.Web.UI.HtmlControls.HtmlImage btn_down_cc;
        protected global::System.Web.UI.HtmlControls.HtmlImage btn_del_cc;
        protected global::System.Web.UI.WebControls.DataList dl_CompNivel;
        protected global::System.Web.UI.WebControls.HiddenField hf_idModelo;
        protected global::System.Web.UI.WebControls.HiddenField hf_Centales;
        protected global::System.Web.UI.WebControls.HiddenField hf_NivelCompetenicas;
        protected global::SecurityManager.Security.SecurityWebControl SecurityWebControl1;
    }
}
