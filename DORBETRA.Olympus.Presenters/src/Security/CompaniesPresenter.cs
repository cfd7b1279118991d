/*
 * Presenter that binds the company list to the security companies view. The companies come from
 * the enterprise design business component.
 */
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces.Security;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Olympus.Presenters.Security
{
    public class CompaniesPresenter : BasePresenter
    {
        private bool blnViewIsPostBack;
        private ICompaniesView objView;
        private EnterpriseDesignBusinessComponent objBusinessComponent;

        public CompaniesPresenter(ICompaniesView view, bool isPostBack) : base(view)
        {
            this.blnViewIsPostBack   = isPostBack;
            this.objView            = view;
            this.objBusinessComponent = new EnterpriseDesignBusinessComponent();
        }

        public void Initialize()
        {
            // Only the first request loads and binds the companies. On post-backs this presenter
            // does not call BindCompanies.
            if (!this.blnViewIsPostBack) LoadData();
        }

        private void LoadData()
        {
            this.objView.BindCompanies(this.objBusinessComponent.GetCompanies());
        }
    }
}
