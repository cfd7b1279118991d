/*
 * Presenter that links a bibliography view to a talent-management model. Its constructor stores
 * the view and creates a new model. It has no other members, so it loads nothing and handles no
 * events.
 */
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    public class BibliographyPresenter : BasePresenter
    {

        private IBibliographyView objView;
        private ModelTalentManagement objModel;

        public BibliographyPresenter(IBibliographyView view, bool isPostBack) : base(view)
        {
            this.objView    = view;
            this.objModel   = new ModelTalentManagement();
        }
    }
}
