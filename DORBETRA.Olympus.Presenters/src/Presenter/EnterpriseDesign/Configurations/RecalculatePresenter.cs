/*
 * Starts a general recalculation for the current company when Initialize is called, passing the
 * view's choices of whether psychometrics, competences and interview apply. Initialize does not
 * check blnIsPostBack, so every call, postback or not, runs the recalculation again.
 */
using DORBETRA.Olympus.Presenters;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.EnterpriseDesign;

namespace Presenter.EnterpriseDesign.Configurations
{
    public class RecalculatePresenter : BasePresenter
    {
        private ModelEnterpriseDesign objBusinessComponent;
        private View.EnterpriseDesign.Interfaces.IRecalculateView objView;
        public bool blnIsPostBack;

        private bool Psi = true;
        private bool HasPsi = true;
        private bool HasComp = true;
        private bool HasInt = true;

        public RecalculatePresenter(View.EnterpriseDesign.Interfaces.IRecalculateView view, bool isPostBack): base(view)
        {
            this.objView = view;
            this.blnIsPostBack = isPostBack;
            this.objBusinessComponent = new ModelEnterpriseDesign();
        }


        public void Initialize()
        {
            this.objBusinessComponent.RecalculateGeneral(objView.CurrentCompanyConfiguration.CompanyID,
                objView.ShowPsychometrics, objView.ShowCompetences, objView.ShowInterview);
        }
    }

}
