namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class Configurations_Configuration_Psychometrics
    {
        protected global::System.Web.UI.UpdatePanel up_pruebas;
        protected global::System.Web.UI.WebControls.ImageButton btn_Save;
        protected global::System.Web.UI.WebControls.HyperLink LnkModelRedirect;
        protected global::System.Web.UI.UpdatePanel UpdMessage;
        protected global::System.Web.UI.WebControls.Literal LtMessage;
        protected global::System.Web.UI.WebControls.ImageButton btnCancel;
        protected global::System.Web.UI.UpdatePanel upRep_descripcion_niveles;
        protected global::System.Web.UI.WebControls.Repeater rep_descripcion_niveles;
        protected global::System.Web.UI.UpdatePanel up_controles;
        protected global::System.Web.UI.WebControls.Label lbl_Nivel_Organizacional;
        protected global::System.Web.UI.WebControls.Button btnSaveData;
        protected global::System.Web.UI.UpdatePanel up_NO;
        protected global::System.Web.UI.WebControls.DropDownList ddl_Nivel_Org;
        protected global::System.Web.UI.WebControls.LinkButton lnkBtn_ayuda;
        protected global::AjaxControlToolkit.HoverMenuExtender hme_ayuda;
        protected global::System.Web.UI.WebControls.CheckBox cb_Todos;
        protected global::System.Web.UI.WebControls.CheckBox cb_seleccionar_puesto;
        protected global::System.Web.UI.WebControls.Label lbl_Puesto;
        protected global::System.Web.UI.WebControls.DropDownList ddl_Puesto;
        protected global::System.Web.UI.WebControls.Button btnHideFilter;
        protected global::System.Web.UI.WebControls.Panel pnlBlock;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.Image imgLoader;
        protected global::AjaxControlToolkit.ModalPopupExtender modalMessage;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.CheckBox cb_Prorrateo;
        protected global::System.Web.UI.WebControls.Label lblBaremos;
        protected global::System.Web.UI.WebControls.Repeater GrdBaremos;
        protected global::System.Web.UI.WebControls.TextBox TxtTotal;
        protected global::System.Web.UI.WebControls.Panel pnlCompetencesConfiguration;
        protected global::System.Web.UI.WebControls.DropDownList ddl_CompetencesConfigurations;
        protected global::System.Web.UI.WebControls.ImageButton btnReturn;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.UpdatePanel up_hf;
        protected global::System.Web.UI.WebControls.HiddenField hf_IdConfigPsi;
        protected global::System.Web.UI.WebControls.HiddenField hdf_1;
        protected global::System.Web.UI.WebControls.Button btnMessagesMock;
        protected global::AjaxControlToolkit.ModalPopupExtender mpeMessage;
        protected global::System.Web.UI.WebControls.Panel pnlMessage;
        protected global::SecurityManager.Security.SecurityWebControl SecurityWebControl1;
    }
}
