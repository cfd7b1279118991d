namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class Advisement
    {
        protected global::System.Web.UI.WebControls.Button btnSaveAdvisements;

        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentCompetences;

        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentOrgLevels;

        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentDevLevels;

        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentAdvisements;

        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentIds;

        protected global::System.Web.UI.WebControls.HiddenField hdnAdvisements;
    }
}
