namespace DORBETRA.Olympus.Application.Common
{
    public partial class Comments
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager scrFavoritesScriptManager;
        protected global::System.Web.UI.UpdatePanel udpFavorites;
        protected global::System.Web.UI.WebControls.HiddenField hdfModuleID;
        protected global::System.Web.UI.WebControls.Label lblCommentPopupTitle;
        protected global::System.Web.UI.WebControls.Label lblModule;
        protected global::System.Web.UI.WebControls.Label lblModuleName;
        protected global::System.Web.UI.WebControls.Label lblUserName;
        protected global::System.Web.UI.WebControls.Label lblUserFullName;
        protected global::System.Web.UI.WebControls.Label lblComment;
        protected global::System.Web.UI.WebControls.TextBox txtComment;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFavoriteName;
        protected global::System.Web.UI.WebControls.Button btnSaveFavorites;
    }
}
