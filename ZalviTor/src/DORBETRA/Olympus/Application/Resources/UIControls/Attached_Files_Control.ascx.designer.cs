namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class Attached_Documents_Control
    {
        protected global::System.Web.UI.UpdatePanel upGriedView;
        protected global::System.Web.UI.UpdatePanel updAttach;
        protected global::System.Web.UI.WebControls.Label lblPersonName;
        protected global::System.Web.UI.WebControls.DropDownList ddlDocumentType;
        protected global::System.Web.UI.WebControls.CustomValidator cvDocument;
        protected global::AjaxControlToolkit.AsyncFileUpload afuDocument;
        protected global::System.Web.UI.WebControls.Image imgLoading;
        protected global::System.Web.UI.WebControls.CustomValidator cvTypeFile;
        protected global::System.Web.UI.WebControls.Label lblVigencia;
        protected global::System.Web.UI.WebControls.TextBox txtDate;
        protected global::System.Web.UI.WebControls.CustomValidator cvBeginDate;
        protected global::System.Web.UI.WebControls.Image imgLicenseBeginDate;
        protected global::AjaxControlToolkit.CalendarExtender calLicenseBeginDate;
        protected global::System.Web.UI.WebControls.RangeValidator DateRangeValidator;
        protected global::System.Web.UI.WebControls.CustomValidator cvDate;
        protected global::System.Web.UI.WebControls.Label lblWarning;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnAttach;
        protected global::System.Web.UI.WebControls.GridView gvDocuments;
        protected global::System.Web.UI.WebControls.HiddenField hdnDownload;
        protected global::System.Web.UI.WebControls.Button btnHide;
        protected global::System.Web.UI.WebControls.HiddenField HdnPersonID;
        protected global::System.Web.UI.WebControls.HiddenField hdnFlag;
        protected global::System.Web.UI.WebControls.HiddenField HdnSearch;
    }
}
