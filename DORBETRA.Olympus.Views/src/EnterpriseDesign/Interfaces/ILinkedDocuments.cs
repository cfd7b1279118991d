/*
 * Defines the view contract for linked documents. The view holds document fields, an attached file
 * as bytes with its name, a search filter and paging state. It raises save, delete, search and
 * page events and receives the document and page lists.
 */
#region Directives
using System.Collections.Generic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
#endregion

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface ILinkedDocuments : IBaseView
    {

        #region  Properties

        int LinkedDocumentID { get;  set; }
        string LinkedDocument_Name { get;  set; }
        string LinkedCode { get;  set; }
        bool ShowInteractive { get;  set; }
        bool ShowVigencia { get;  set; }
        /// <summary>
        /// Paging values are read-write, so either side can update them.
        /// </summary>
        int MaxRowsByPage { get; set; }
        int CurrentPage { get; set; }
        int TotalRows { get; set; }
        string FilterLinkedDocumentSearch { get; set; }
        #endregion

        #region Objetos
        /// <summary>
        /// The file content and its name are separate read-write members, so both need setting
        /// together for one document.
        /// </summary>
        byte[] AttachedDocument { get; set; }
        string FileName { get; set; }
        #endregion

        #region Methods
        void LinkedDocumentsBind(object data);
        void BindPagesList(Dictionary<string, string> data);
        #endregion

        #region Delegates

        event LinkedDocumentSaveHandler SaveLinkedDocument;
        event LinkedDocumentDeleteHandler DeleteLinkedDocument;
        event LinkedDocumentSearchHandler SearchLinkedDocument;
        event SearchLinkedDocumentsByPage SearchLinkedDocumentByPage;
        #endregion
    }
}
