namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class CompetenceQuestions
    {
        protected global::System.Web.UI.WebControls.HiddenField hf_CompetenceId;
        protected global::System.Web.UI.WebControls.HiddenField hf_CentralQuestionID;
        protected global::System.Web.UI.WebControls.Label lbl_competence;
        protected global::System.Web.UI.WebControls.DropDownList ddlKeyElements;
        protected global::System.Web.UI.WebControls.TextBox txtLongQuestion;
        protected global::System.Web.UI.WebControls.TextBox txtShortQuestion;
        protected global::System.Web.UI.WebControls.Button btnSaveCentralQuestion;
        protected global::System.Web.UI.WebControls.GridView dtgCentralQuestions;
        protected global::System.Web.UI.WebControls.TextBox txtComplementaryQuestion;
        protected global::System.Web.UI.WebControls.Button btnSaveComplementaryQuestion;
        protected global::System.Web.UI.WebControls.GridView dtgComplementaryQuestions;
        protected global::System.Web.UI.WebControls.TextBox txtAdditionalQuestion;
        protected global::System.Web.UI.WebControls.Button btnSaveAdditionalQuestion;
        protected global::System.Web.UI.WebControls.GridView dtgAdditionalQuestions;
    }
}
