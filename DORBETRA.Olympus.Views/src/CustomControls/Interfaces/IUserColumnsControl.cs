/*
 * Declares a user-column chooser. UserColumnsBind and dtUserColumns carry the column list, and
 * UserColumnsForSave holds the chosen columns as a string. Separate save and search events exist
 * for the general list and for documents, and each pair shares one handler type. ShowBtnSave
 * toggles the save button.
 */
using System.Data;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using SecurityManager.Security;

namespace DORBETRA.Olympus.Views.CustomControls.Interfaces
{
    public interface IUserColumnsControl
    {
        bool IsPagePostBack { get; set; }
        IDorbetraIdentity CurrentUser { get; set; }
        ICompanyConfiguration CurrentCompany { get; set; }
        string UserColumnsForSave { get; set; }
        bool ShowBtnSave { get; set; }
        DataTable dtUserColumns { get; set; }

        void UserColumnsBind(DataTable data);

        event SaveUserColumnsHandler SaveUserColumns;
        event SaveUserColumnsHandler SaveUserColumnsDocuments;
        event SearchUserColumnsHandler SearchUserColumns;
        event SearchUserColumnsHandler SearchUserColumnsDocuments;
    }
}
