namespace DORBETRA.Olympus.Application.EnterpriseDesign.Catalogs
{
    public partial class LinkedDocuments
    {
        protected global::System.Web.UI.WebControls.Label lbl_title;
        protected global::System.Web.UI.UpdatePanel upInfo;
        protected global::System.Web.UI.WebControls.Label lblCode;
        protected global::System.Web.UI.WebControls.TextBox txtCode;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCode;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender filteredCodeName;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox txtNombre;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvNombre;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender filteredName;
        protected global::System.Web.UI.WebControls.CheckBox cbInteractive;
        protected global::System.Web.UI.WebControls.CheckBox cbVigencia;
        protected global::AjaxControlToolkit.AsyncFileUpload afuDocument;
        protected global::System.Web.UI.WebControls.Image imgLoading;
        protected global::System.Web.UI.WebControls.CustomValidator cvTypeFile;
        protected global::System.Web.UI.WebControls.HiddenField hdnLinkedDocumentID;
        protected global::System.Web.UI.WebControls.HiddenField hdnLinkedDocumentCode;
        protected global::System.Web.UI.WebControls.Button btnBuscar;
        protected global::System.Web.UI.WebControls.Button btnGuardar;
        protected global::System.Web.UI.WebControls.Button btnCancelar;
        protected global::System.Web.UI.UpdatePanel upLinkedDocuments;
        protected global::System.Web.UI.WebControls.Panel pnlLinkedDocumentList;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Label lblFoundRegisters;
        protected global::System.Web.UI.WebControls.GridView gvLinkedDocuments;
        protected global::System.Web.UI.WebControls.Panel pnlPager;
        protected global::System.Web.UI.WebControls.LinkButton lnkBackPage;
        protected global::System.Web.UI.WebControls.DropDownList ddlSelectedPage;
        protected global::System.Web.UI.WebControls.LinkButton lnkNextPage;
        protected global::System.Web.UI.WebControls.Button btnHide;
        protected global::System.Web.UI.WebControls.HiddenField hdfCurrentPage;
        protected global::System.Web.UI.WebControls.HiddenField hdnFoundRegisters;
        protected global::System.Web.UI.WebControls.HiddenField hdnFiltersLinkedDocuments;
    }
}
