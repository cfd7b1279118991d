namespace DORBETRA.Olympus.Application.JobPosition
{
    public partial class JobPosition_JobPosition_List
    {
        protected global::System.Web.UI.UpdatePanel up_menu;
        protected global::System.Web.UI.WebControls.LinkButton btnMyFilters1;
        protected global::System.Web.UI.WebControls.LinkButton btnFilters1;
        protected global::System.Web.UI.WebControls.Panel pnlSaveFilters;
        protected global::System.Web.UI.WebControls.Panel pnlSaveFilters_Title;
        protected global::System.Web.UI.WebControls.Label lblSaveFilters_Title;
        protected global::System.Web.UI.WebControls.Label lblFilterNameText;
        protected global::System.Web.UI.WebControls.TextBox txtFilterName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFilterName;
        protected global::System.Web.UI.WebControls.ImageButton btnSaveFilter;
        protected global::System.Web.UI.WebControls.ImageButton btnCancelFilter;
        protected global::AjaxControlToolkit.ModalPopupExtender modSaveFilters;
        protected global::System.Web.UI.WebControls.Panel pnlMyFiltersTitle;
        protected global::System.Web.UI.WebControls.Label lblMyFilters_Title;
        protected global::System.Web.UI.WebControls.GridView dtgFilters;
        protected global::System.Web.UI.WebControls.ImageButton btnCancelMyFilters;
        protected global::AjaxControlToolkit.ModalPopupExtender modMyFilters;
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.JobPositionsSearchControl jobPositionSearch;
        protected global::SecurityManager.Security.SecurityWebControl SecurityWebControl1;
        protected global::System.Web.UI.WebControls.Button btnHideFilter;
        protected global::System.Web.UI.WebControls.Panel pnlBlock;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.Image imgLoader;
        protected global::AjaxControlToolkit.ModalPopupExtender modalMessage;
    }
}
