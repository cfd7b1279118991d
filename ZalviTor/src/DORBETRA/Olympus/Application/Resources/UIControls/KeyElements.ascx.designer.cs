namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class KeyElements
    {
        protected global::System.Web.UI.UpdatePanel udpFavorites;

        protected global::System.Web.UI.WebControls.Label lblCompetenceName;

        protected global::System.Web.UI.WebControls.Label lbl_competence;

        protected global::System.Web.UI.WebControls.Label lbl_Description;

        protected global::System.Web.UI.WebControls.TextBox txt_Description;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFolderName;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.CheckBox cbActivo;

        protected global::System.Web.UI.WebControls.GridView dtgKeyElementList;

        protected global::System.Web.UI.WebControls.ImageButton btnCancelCompetenceQKeyElement;

        protected global::System.Web.UI.WebControls.ImageButton btnSaveKeyElement;

        protected global::System.Web.UI.WebControls.ValidationSummary sumFavoritesSummaryValidation;

        protected global::System.Web.UI.WebControls.HiddenField hf_KeyElementID;

        protected global::System.Web.UI.WebControls.HiddenField hf_CompetenceId;
    }
}
