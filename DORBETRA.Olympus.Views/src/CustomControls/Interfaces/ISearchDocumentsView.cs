/*
 * Declares a document-search view. Candidate name, document name, nullable type and status,
 * register date and an expiration-date range act as filters. Results arrive through DocumentBind
 * or dtAttachedDocuments. The search and delete events use the same handler types as
 * IAttachedDocumentsView. Nullable filters let an implementation report an unset criterion.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.CustomControls.Interfaces
{
    public interface ISearchDocumentsView
    {
        bool IsPagePostBack { get; set; }
        int PersonID { get; }
        int AttachedDocumentID { get; set; }
        int CompanyID { get; }
        string SearchByCandidateName { get; set; }
        string SearchByDocumentName { get; set; }
        Nullable<int> SearchByDocumentType { get; set; }
        Nullable<bool> SearchByStatus { get; set; }
        Nullable<DateTime> SearchByRegisterDate { get; set; }
        /// <summary>
        /// Start of the expiration range, paired with SearchByExpirationDateTo.
        /// </summary>
        Nullable<DateTime> SearchByExpirationDateFrom { get; set; }
        Nullable<DateTime> SearchByExpirationDateTo { get; set; }
        DataTable dtAttachedDocuments { get; set; }
        string KeyCode { get; set; }

        void DocumentTypesBind(Dictionary<string, string> data);
        void DocumentBind(DataTable data);

        event SearchAttachedDocumentsHandler SearchAttachedDocuments;
        event DeleteAttachedDocumentHandler DeleteAttachedDocument;
    }
}
