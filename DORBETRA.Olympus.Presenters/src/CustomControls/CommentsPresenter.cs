/*
 * Sets the feedback control's user and module labels from the view, and stores what the user
 * writes whenever the view raises its save event. The constructor wires SaveComments to that
 * event, so saving needs no call from the page, while Initialize must be called for the labels to
 * be filled. The view's CurrentIdentity supplies both the shown user name and the user ID saved
 * with the comment.
 */
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.CustomControls.Interfaces;
using DORBETRA.Olympus.Views.CustomControls.Delegates;

namespace DORBETRA.Olympus.Presenters.CustomControls
{
    /// <summary>
    /// Presenter for the feedback control: shows the user and module name, and saves a comment tied
    /// to the module.
    /// </summary>
    public class CommentsPresenter : BasePresenter
    {
        private bool blnIsPostBack;
        private ICommentsView objView;
        private GeneralBusinessComponent objBusinessComponent;

        public CommentsPresenter(ICommentsView view, bool isPostBack)
            : base(view)
        {
            objView = view;
            blnIsPostBack = isPostBack;
            objBusinessComponent = new GeneralBusinessComponent();

            // Each presenter built on the same view adds one more handler, so a comment would be
            // saved once per presenter.
            objView.SaveComments += new SaveHandler(SaveComments);
        }

        public void Initialize()
        {
            // Unlike the distribution presenter, this runs on every request, postbacks included.
            SetInitialsValues();
        }

        private void SetInitialsValues()
        {
            objView.UserName = objView.CurrentIdentity.UserName;

            // Module ids without a case here leave ModuleName unchanged.
            switch (objView.ModuleID)
            {
                // The enum is cast to int to match ModuleID, so a ModuleID of 6 selects
                // "Entrevista".
                case (int)DORBETRA.Olympus.Presenters.BasePresenter.Module.JobPositions_Design:
                    objView.ModuleName = "Diseño de Puestos";
                    break;

                case (int)DORBETRA.Olympus.Presenters.BasePresenter.Module.Enterprise_Design:
                    objView.ModuleName = "Diseño de la Empresa";
                    break;

                case (int)DORBETRA.Olympus.Presenters.BasePresenter.Module.Configuration:
                    objView.ModuleName = "Configuración";
                    break;

                case (int)DORBETRA.Olympus.Presenters.BasePresenter.Module.Interview:
                    objView.ModuleName = "Entrevista";
                    break;

                case (int)DORBETRA.Olympus.Presenters.BasePresenter.Module.Process_Tracking:
                    objView.ModuleName = "Tracking de Procesos";
                    break;

            }
        }

        private void SaveComments()
        {
            // SendEmail is passed through to the business component with the message.
            objBusinessComponent.SaveComments(objView.CurrentIdentity.UserID, objView.ModuleID, objView.SendEmail, objView.CommentsMessage);
        }
    }
}
