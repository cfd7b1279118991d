/*
 * Declares ten parameterless void delegates for candidate actions: attached documents and their
 * types, document sharing, people to share with, mail, comments and employee updates. None carries
 * arguments, so handlers get their inputs from elsewhere.
 */
namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    #region Candidates

    public delegate void SaveAttachedDocumentsHandler();
    public delegate void SearchAttachedDocumentsHandler();
    public delegate void DeleteAttachedDocumentHandler();
    public delegate void SearchAttachedDocumentTypesHandler();
    public delegate void ShareDocumentsSaveHandler();   
    public delegate void LoadShareDocuments();
    public delegate void SearchPeopleShareDocumentsHandler();
    public delegate void SendMailHandler();
    public delegate void SaveCommentsHandler();
    public delegate void EmployeeUpdateHandler();
    #endregion

}
