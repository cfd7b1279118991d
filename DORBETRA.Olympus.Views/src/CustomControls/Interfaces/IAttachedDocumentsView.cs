/*
 * Declares an attached-documents control. The view holds the current user, company and person. It
 * also holds one document's code, file name, effective date and raw bytes, plus DataTables for the
 * document list and the document types. An implementation raises save, search and delete events.
 * Results return through DocumentTypesBind as key/value pairs and through AttachedDocumentsBind as
 * rows. The interface does not inherit IBaseView, so it declares its own post-back flag and
 * KeyCode.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.CustomControls.Interfaces
{
    public interface IAttachedDocumentsView

    {
        bool IsPagePostBack { get; set; }
        bool IsInteractive { get; set; }

        SecurityManager.Security.IDorbetraIdentity CurrentUser { get; set; }
        SecurityManager.Security.ICompanyConfiguration CurrentCompany { get; set; }
        string DocumentCode { get; set; }
        string FileName { get; set; }
        int PersonID { get; set; }
        int AttachedDocumentID { get; set; }
        Nullable<DateTime> EffectiveDate { get; set; }
        /// <summary>
        /// The document's whole content, held in memory as a byte array.
        /// </summary>
        byte[] AttachedDocument { get; set; }
        DataTable dtAttachedDocuments { get; set; }
        DataTable dtAttachedDocumentTypes { get; set; }
        string KeyCode { get; }

        void DocumentTypesBind(Dictionary<string, string> data);
        void AttachedDocumentsBind(DataTable data);

        event SaveAttachedDocumentsHandler SaveAttachedDocuments;
        event SearchAttachedDocumentsHandler SearchAttachedDocuments;
        event DeleteAttachedDocumentHandler DeleteAttachedDocument;

    }
}
