/*
 * Drives the attached-documents search control. Document types are bound once, on the first
 * request. The view's SearchAttachedDocuments and DeleteAttachedDocument events run a filtered
 * search or delete one attachment through the tracking model.
 */
using System.Data;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Views.CustomControls.Interfaces;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Presenters.CustomControls
{
    public class SearchDocumentsControlPresenter
    {
        private bool blnIsPostBack;
        private ISearchDocumentsView objView;
        private ModelTracking objModel;

        public SearchDocumentsControlPresenter(ISearchDocumentsView view, bool isPostBack)
        {
            this.objView = view;
            this.blnIsPostBack = isPostBack;
            this.objModel = new ModelTracking();
            this.objView.SearchAttachedDocuments += new SearchAttachedDocumentsHandler(SearchDocuments);
            this.objView.DeleteAttachedDocument += new DeleteAttachedDocumentHandler(DeleteAttachedDocument);
        }

        public void Initialize()
        {
            // On a postback the type list is not reloaded, so the view has to keep its bound types
            // between requests.
            if (!this.blnIsPostBack)
            {
                this.SearchAttachedDocumentTypes();
            }
        }

        #region Métodos

        private void SearchAttachedDocumentTypes()
        {
            this.objView.DocumentTypesBind(this.objModel.GetDocumentsType(false));
        }

        private void SearchDocuments()
        {
            // Every filter, plus the person and company IDs, is read from the view when the event
            // fires, and the result table is bound as returned.
            DataTable dtResults = this.objModel.SearchDocuments(this.objView.SearchByCandidateName, this.objView.SearchByDocumentName, 
                this.objView.SearchByDocumentType, this.objView.SearchByRegisterDate, this.objView.SearchByExpirationDateFrom, 
                this.objView.SearchByExpirationDateTo, this.objView.SearchByStatus, this.objView.PersonID, this.objView.CompanyID);
            this.objView.DocumentBind(dtResults);
        }

        private void DeleteAttachedDocument()
        {
            // This only deletes; the results are not rebound here, so the list still shows the
            // removed document until another search runs.
            this.objModel.DeleteAttachmentDocumentByID(this.objView.AttachedDocumentID);
        }
        #endregion

    }
}
