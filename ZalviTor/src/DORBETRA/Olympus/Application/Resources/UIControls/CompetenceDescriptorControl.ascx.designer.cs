namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class CompetenceDescriptorControl
    {
        protected global::System.Web.UI.UpdatePanel udpCompetenceDescriptor;
        protected global::System.Web.UI.WebControls.Label lbl_competence;
        protected global::System.Web.UI.WebControls.Label lblCompetenceName;
        protected global::System.Web.UI.WebControls.Label lblDescriptorTitle;
        protected global::System.Web.UI.WebControls.TextBox txt_range_3;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFavoriteName;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.DropDownList ddlLevels;
        protected global::System.Web.UI.WebControls.CheckBox cb_Todos;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.DropDownList ddl_Range;
        protected global::System.Web.UI.WebControls.GridView dtgDescriptorList;
        protected global::System.Web.UI.WebControls.ImageButton btnSave;
        protected global::System.Web.UI.WebControls.ImageButton btnCancelCompetenceDescriptions;
        protected global::System.Web.UI.WebControls.ValidationSummary sumFavoritesSummaryValidation;
        protected global::System.Web.UI.WebControls.HiddenField hf_BoundDescriptorId;
        protected global::System.Web.UI.WebControls.HiddenField hf_title_range;
        protected global::System.Web.UI.WebControls.HiddenField hdnCompanyID;
        protected global::System.Web.UI.WebControls.HiddenField hdnCompetenceID;
    }
}
