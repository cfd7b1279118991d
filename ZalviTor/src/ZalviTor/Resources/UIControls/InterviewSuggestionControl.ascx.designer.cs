namespace ZalviTor.Resources.UIControls
{
    public partial class InterviewSuggestionControl
    {
        protected global::System.Web.UI.UpdatePanel udpFavorites;
        protected global::System.Web.UI.WebControls.ValidationSummary sumFavoritesSummaryValidation;
        protected global::System.Web.UI.WebControls.Label lblTipoConsejo;
        protected global::System.Web.UI.WebControls.DropDownList ddlTypeSuggestion;
        protected global::System.Web.UI.WebControls.Label lbl_Description;
        protected global::System.Web.UI.WebControls.TextBox txt_Description;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFolderName;
        protected global::System.Web.UI.WebControls.GridView dtgSuggestionList;
        protected global::System.Web.UI.WebControls.ImageButton btnSaveSuggestion;
        protected global::System.Web.UI.WebControls.ImageButton btnCancelSuggestions;
        protected global::System.Web.UI.WebControls.HiddenField hdnInterviewSuggestionID;
        protected global::System.Web.UI.WebControls.HiddenField hdnModelID;
    }
}
