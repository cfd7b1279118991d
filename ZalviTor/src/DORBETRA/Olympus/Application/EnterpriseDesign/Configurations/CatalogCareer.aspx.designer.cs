namespace DORBETRA.Olympus.Application.EnterpriseDesign.Configurations
{
    public partial class CatalogCareer
    {
        protected global::System.Web.UI.WebControls.Label lbl_title;
        protected global::System.Web.UI.UpdatePanel upInfo;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox txtNombre;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvNombre;
        protected global::System.Web.UI.WebControls.CheckBox cbPrivate;
        protected global::System.Web.UI.WebControls.HiddenField hdnCareerID;
        protected global::System.Web.UI.WebControls.Button btnBuscar;
        protected global::System.Web.UI.WebControls.Button btnGuardar;
        protected global::System.Web.UI.WebControls.Button btnCancelar;
        protected global::System.Web.UI.UpdatePanel upCareers;
        protected global::System.Web.UI.WebControls.Panel pnlCareerList;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Label lblFoundRegisters;
        protected global::System.Web.UI.WebControls.GridView gvCareers;
        protected global::System.Web.UI.WebControls.Panel pnlPager;
        protected global::System.Web.UI.WebControls.LinkButton lnkBackPage;
        protected global::System.Web.UI.WebControls.DropDownList ddlSelectedPage;
        protected global::System.Web.UI.WebControls.LinkButton lnkNextPage;
        protected global::System.Web.UI.WebControls.HiddenField hdfCurrentPage;
        protected global::System.Web.UI.WebControls.HiddenField hdnFoundRegisters;
        protected global::System.Web.UI.WebControls.HiddenField hdnFiltersCareers;
    }
}
