namespace DORBETRA.Olympus.Application.Security.Companies
{
    public partial class Companies
    {
        protected global::System.Web.UI.UpdatePanel udpPanel;

        protected global::System.Web.UI.WebControls.ImageButton btnAddCompany;

        protected global::System.Web.UI.WebControls.GridView dtgCompanies;
    }
}
