namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class Search_Documents_Control
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl SearchDocuments;

        protected global::System.Web.UI.WebControls.TextBox TxtPersonName;

        protected global::System.Web.UI.WebControls.DropDownList DdlDocumentEstatus;

        protected global::System.Web.UI.WebControls.TextBox TxtDocumentName;

        protected global::System.Web.UI.WebControls.DropDownList DdlDocumentType;

        protected global::System.Web.UI.WebControls.TextBox TxtSearchFrom;

        protected global::System.Web.UI.WebControls.Image ImgSearchFrom;

        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender2;

        protected global::System.Web.UI.WebControls.TextBox TxtSearchTo;

        protected global::System.Web.UI.WebControls.Image ImgSearchTo;

        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender3;

        protected global::System.Web.UI.WebControls.TextBox TxtSerachByRegDate;

        protected global::System.Web.UI.WebControls.Image ImgSearchByRegDate;

        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;

        protected global::System.Web.UI.WebControls.Button btnSearchPeople;

        protected global::System.Web.UI.UpdatePanel upGriedView;

        protected global::System.Web.UI.WebControls.GridView gvDocuments;

        protected global::System.Web.UI.WebControls.HiddenField hdnDownload;

        protected global::System.Web.UI.WebControls.Button btnHide;
    }
}
