/*
 * Loads one requisition into its view. LoadRequisition reads RequisitionID from the view and binds
 * the general information, then the comments, that the tracking business component returns for
 * that ID, so RequisitionID must be set before the call.
 */
using DORBETRA.Olympus.Views.CustomControls.Interfaces;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.CustomControls
{
    public class RequisitionControlPresenter
    {
        private IRequisitionControlView objView;
        private TrackingBusinessComponent objBusinessComponent;

        public RequisitionControlPresenter(IRequisitionControlView view)
        {
            this.objView = view;
            this.objBusinessComponent = new TrackingBusinessComponent();
        }

        public void LoadRequisition()
        {
            this.objView.BindRequisitionInformation(this.objBusinessComponent.GetRequisitionGeneralInformation(this.objView.RequisitionID));
            this.objView.BindComments(this.objBusinessComponent.GetRequisitionsComments(this.objView.RequisitionID));
        }
    }
}
