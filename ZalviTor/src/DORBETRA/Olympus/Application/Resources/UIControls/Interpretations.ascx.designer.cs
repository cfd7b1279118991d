namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class Interpretations
    {
        protected global::System.Web.UI.UpdatePanel udpInterpretation;
        protected global::System.Web.UI.WebControls.Label lbl_competence;
        protected global::System.Web.UI.WebControls.Label lbl_competence_name;
        protected global::System.Web.UI.WebControls.Label lbl_nivel;
        protected global::System.Web.UI.WebControls.DropDownList ddl_Nivel_Org;
        protected global::System.Web.UI.WebControls.CheckBox cb_Todos;
        protected global::System.Web.UI.WebControls.Label lblRangeName;
        protected global::System.Web.UI.WebControls.DropDownList ddl_rangesCompetence;
        protected global::System.Web.UI.WebControls.CustomValidator rfvRangeName;
        protected global::System.Web.UI.WebControls.Label lblProfileName;
        protected global::System.Web.UI.WebControls.DropDownList ddl_rangesProfile;
        protected global::System.Web.UI.WebControls.CustomValidator rfvProfileName;
        protected global::System.Web.UI.WebControls.Label lbl_Interpretation;
        protected global::System.Web.UI.WebControls.TextBox txt_interpretation;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvInterpretation;
        protected global::System.Web.UI.WebControls.Label lbl_InterpretationEvaluluate;
        protected global::System.Web.UI.WebControls.TextBox txt_interpretationEvaluate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvInterpretationEvaluate;
        protected global::System.Web.UI.WebControls.GridView dtgInterpretationList;
        protected global::System.Web.UI.WebControls.ImageButton btnCancelCompetenceInterpretations;
        protected global::System.Web.UI.WebControls.ImageButton btnSaveInterpretation;
        protected global::System.Web.UI.WebControls.ValidationSummary sumFavoritesSummaryValidation;
        protected global::System.Web.UI.WebControls.HiddenField hnd_competenceId;
    }
}
