/*
 * Reads and saves company job position relations through static ModelJobPositions calls. The
 * view's GetCompanyRelationJP event passes a company ID and a corporative company ID, and the
 * result fills FillOrgLevelsAllJP.
 */
using DORBETRA.Olympus.Presenters;
using DORBETRA.Elrerio.View.JobDesign.Interfaces;
using DORBETRA.Elrerio.Model;

namespace Presenter.JobDesign
{
    public class JobPositionRelationPresenter : BasePresenter
    {
        IJobPositionRelationView view;

        public JobPositionRelationPresenter(IJobPositionRelationView iView)
            : base(iView)
        {
            view = iView;
            view.GetCompanyRelationJP += new GetCompanyRelationHandler(SearchCompanyRelationJP);
            view.SaveCompanyRelationJP += new SaveCompanyRelationHandler(SaveCompanyRelationJP);
        }

        private void SearchCompanyRelationJP(int companyId, int companyIdCorporative)
        {
            view.FillOrgLevelsAllJP(ModelJobPositions.CompanyRelationJPGet(companyId, companyIdCorporative));
        }


        private bool SaveCompanyRelationJP(int companyId, int[] jobPositions)
        {
            // Returns true once the static save call returns; an exception from that call reaches
            // the view.
            ModelJobPositions.CompanyRelationJPSave(companyId, jobPositions);
            return true;
        }

    }
}
