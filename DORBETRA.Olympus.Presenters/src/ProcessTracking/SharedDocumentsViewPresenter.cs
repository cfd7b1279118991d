/*
 * Binds the shared documents page for the current user. The postback state comes from the caller
 * through the constructor, not from the view. A first request binds the user's vacancy and shared
 * document lists, then the user's column settings. The view's SearchUserColumns event binds the
 * columns again. GetCurriculum and GetDVFile pass the view's person ID, and for GetDVFile the
 * document ID, to the model and hand the results to the view.
 */
namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
  using DORBETRA.Olympus.Model.Utils;
  using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
  using DORBETRA.Elrerio.Model;

  public class SharedDocumentsViewPresenter : BasePresenter
  {
    private bool blnIsPostBack = false;
    private ISharedDocumentsView objView;
    private ModelTracking objModel;

    public SharedDocumentsViewPresenter(ISharedDocumentsView view, bool isPostBack)
      : base(view)
    {
      blnIsPostBack = isPostBack;
      objView = view;
      objModel = new ModelTracking();
      objView.SearchUserColumns += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.SearchHandler(GetUserColumns);
    }

    public void Initialize()
    {
      if (!blnIsPostBack)
      {
        GetSharedDocuments();
        // The columns are bound after the document lists on a first request; later they are bound
        // again only through the search event.
        GetUserColumns();
      }
    }

    public void GetCurriculum()
    {
      objView.GetCurriculumV(
        objModel.GetCurriculumShare(objView.personId));
    }

    public void GetDVFile()
    {
      objView.GetDVFileBind(
        objModel.GetDVAttach(objView.personId, objView.DocumentId));
    }

    private void GetSharedDocuments()
    {
      objView.SharedDocumentsBind(objModel.GetVacancyDocumentsList(objView.CurrentIdentity.UserID), objModel.GetSharedDocumentsList(objView.CurrentIdentity.UserID));
    }

    private void GetUserColumns()
    {
      objView.BindColumns(objModel.GetUserColumnsDocuments(objView.CurrentIdentity.UserID));
    }
  }
}
