/*
 * Declares a notifications control: it binds warning types per user, reads UserID, and raises
 * SaveWarningTypes to persist the selection.
 */
using System.Data;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;

namespace View.CustomControls.Interfaces
{
    public interface INotificationsControlView
    {
        event SaveHandler SaveWarningTypes;

        void BindWarningTypesByUser(DataTable data);

        int UserID { get; }

        bool PageIsPostBack { get; }

        /// <summary>
        /// Holds the selection as one string for the save handler.
        /// </summary>
        string WarningTypesByUserForSave { get; set; }
    }
}
