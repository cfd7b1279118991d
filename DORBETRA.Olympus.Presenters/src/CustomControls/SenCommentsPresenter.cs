/*
 * Takes a user's comment from a view and stores it through GeneralBusinessComponent.
 */
using DORBETRA.Olympus.Views.CustomControls.Interfaces;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Olympus.Presenters.CustomControls
{
    public class SenCommentsPresenter
    {

        private ISendCommentsView _objSendCommentsView;

        //Constructor
        public SenCommentsPresenter(ISendCommentsView view)
        {
            _objSendCommentsView = view;

        }

        public void Initialize()
        {
            // SetItems runs only on the first request, never on postbacks.
            if (!_objSendCommentsView.PageIsPostBack)
            {
                SetItems();
            }
        }

        public void SetItems()
        {
        }

        public void OnCommentSaved(int intModuleID, bool bitIsMail, string strComment)
        {

            GeneralBusinessComponent objGbc = new GeneralBusinessComponent();
            // A new business component is created on each call. The user, module, mail flag and
            // comment are read from the view's properties when the call is made.
            objGbc.SaveComments(_objSendCommentsView.UserID, _objSendCommentsView.IdModulo, _objSendCommentsView.IsMail, _objSendCommentsView.Comment);


        }

    }
}
