/*
 * Declares a document-sharing control. User, document and candidate selections travel as strings.
 * LoadShareDocuments and SearchPeopleShareDocumets request lists that return through the two Bind
 * methods. SaveShareDocumets requests storing the share, and FechaVigencia is exposed read-only.
 */
using System;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.CustomControls.Interfaces
{
    public interface IShareDocuments
    {
        string arrayIdUser { get; set; }
        string arrayIdDocuments { get; set; }
        string arrayIdCandidates { get; set; }
        int CompanyID { get; set; }
        int CurrenUserId { get; set; }
        int VacanteId { get; set; }
        DateTime FechaVigencia { get; }

        void LoadShareDocumentsBind(Dictionary<string, string> documentos);
        void SharePeopleDocumentsBind(Dictionary<string, string> usuarios);
        
        event LoadShareDocuments LoadShareDocuments;
        event SearchPeopleShareDocumentsHandler SearchPeopleShareDocumets;

        event ShareDocumentsSaveHandler SaveShareDocumets;
    }
}
