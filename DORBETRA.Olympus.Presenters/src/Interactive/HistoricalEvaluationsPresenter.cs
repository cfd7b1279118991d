/*
 * Presenter for the historical evaluations view. Its constructor keeps the view, the post-back
 * flag and a newly created interview model for the presenter's lifetime. Initialize has an empty
 * body, so calling it reads and binds nothing.
 */
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.Interactive.Interfaces;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class HistoricalEvaluationsPresenter : InteractiveBasePresenter
    {
        private bool blnIsPostBack;
        private ModelInterview objModel;
        private IHistoricalEvaluationsView objView;
        

        public HistoricalEvaluationsPresenter(IHistoricalEvaluationsView view, bool isPostBack) : base(view)
        {
            this.blnIsPostBack = isPostBack;
            this.objView = view;
            this.objModel = new ModelInterview();
        }

        public void Initialize() { }
    }
}
