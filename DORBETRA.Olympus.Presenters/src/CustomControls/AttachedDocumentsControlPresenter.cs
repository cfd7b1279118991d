/*
 * Connects an attached-documents view to a ModelTracking instance. The constructor subscribes to
 * the view's save, search and delete events. Initialize fills the document-type and document lists
 * on the first request only. Each handler then reads its inputs from view properties and passes
 * them to the model.
 */
using DORBETRA.Olympus.Views.CustomControls.Interfaces;
using DORBETRA.Elrerio.Model;
using System;

namespace DORBETRA.Olympus.Presenters.CustomControls
{
    public class AttachedDocumentsControlPresenter
    {
        private bool blnIsPostBack;
        IAttachedDocumentsView objView;
        ModelTracking objModel;

        public AttachedDocumentsControlPresenter(IAttachedDocumentsView view, bool isPostBack)
        {
            objView = view;
            blnIsPostBack = isPostBack;
            objModel = new ModelTracking();

            objView.SaveAttachedDocuments += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.SaveAttachedDocumentsHandler(SaveAttachedDocuments);
            objView.SearchAttachedDocuments += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.SearchAttachedDocumentsHandler(SearchAttachedDocuments);
            objView.DeleteAttachedDocument += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.DeleteAttachedDocumentHandler(DeleteAttachedDocument);
        }

        public void Initialize()
        {
            // On a postback nothing is reloaded here; the document list is rebound only when the
            // view raises SearchAttachedDocuments.
            if (!blnIsPostBack)
            {
                SearchAttachedDocumentTypes();
                SearchAttachedDocuments();
            }
        }

        public byte[] GetDocumentFile(int documentID)
        {
            return objModel.GetDocumentFile(documentID);
        }

        private void SearchAttachedDocuments()
        {
            // Documents are filtered by the view's current PersonID and IsInteractive, so both
            // must hold the wanted values when the event fires.
            objView.AttachedDocumentsBind(objModel.GetAttachmentsDocuments(objView.PersonID, objView.IsInteractive));
        }

        private void DeleteAttachedDocument()
        {
            objModel.DeleteAttachmentDocumentByID(objView.AttachedDocumentID);
        }

        private void SearchAttachedDocumentTypes()
        {
            objView.DocumentTypesBind(objModel.GetDocumentsType(objView.IsInteractive));
        }

        private void SaveAttachedDocuments()
        {
            // The upload time comes from the server clock at the moment of saving, separately from
            // the EffectiveDate the user supplies.
            objModel.SaveAttachedDocuments(objView.DocumentCode, objView.PersonID, DateTime.Now, objView.EffectiveDate, objView.FileName, objView.AttachedDocument);
        }
    }
}
