/*
 * Presenter for a user-columns control that handles four view events: two load and bind a user's
 * column settings, and two store them, with one pair for general columns and one for documents.
 * Searches fetch a DataTable for the current user ID, keep it on the view and bind it. Saves split
 * the view's pipe-delimited string and pass the pieces to the tracking model.
 */
using System;
using System.ServiceModel;
using DORBETRA.Olympus.Views.CustomControls.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Elrerio.Model;
using System.Data;

namespace DORBETRA.Olympus.Presenters.CustomControls
{
    public class UserColumnsControlPresenter
    {
        bool blnIsPostBack = false;
        IUserColumnsControl objView = null;
        ModelGeneral objModelGeneral = null;
        ModelTracking objModelTracking = null;

        /// <summary>
        /// Handlers are attached here, so the view's events must exist before the presenter is
        /// built; an event raised earlier reaches no handler.
        /// </summary>
        public UserColumnsControlPresenter(IUserColumnsControl view, bool isPostBack)
        {
            objView = view;
            blnIsPostBack = isPostBack;

            objModelTracking = new ModelTracking();
            objModelGeneral = new ModelGeneral();


            objView.SaveUserColumns += SaveUserColumns;
            objView.SaveUserColumnsDocuments += SaveUserColumnsDocuments;
            objView.SearchUserColumns += SearchUserColumns;
            objView.SearchUserColumnsDocuments += SearchUserColumnsDocuments;
        }

        public void Initialize()
        {
            if (!blnIsPostBack)
            {
            }              
        }

        void SearchUserColumns()
        {
            DataTable dtUserColumns = objModelTracking.GetUserColumns(objView.CurrentUser.UserID);
            // The table kept on the view is the same instance that is bound on the next line.
            objView.dtUserColumns = dtUserColumns;
            objView.UserColumnsBind(dtUserColumns);            
        }

        void SearchUserColumnsDocuments()
        {
            DataTable dtUserColumns = objModelTracking.GetUserColumnsDocuments(objView.CurrentUser.UserID);
            objView.dtUserColumns = dtUserColumns; 
            objView.UserColumnsBind(dtUserColumns);
        }

        void SaveUserColumns()
        {
            // A null selection is passed on as a null array, not an empty one. An empty string
            // instead splits into one empty element: "a|b" gives ["a","b"] and "" gives [""].
            if(objView.UserColumnsForSave != null)
            { 
                string [] strUserColumnsValues = objView.UserColumnsForSave.Split('|');
                objModelTracking.SaveUserColumns(objView.CurrentUser.UserID, strUserColumnsValues);
            }
            else
            {
                objModelTracking.SaveUserColumns(objView.CurrentUser.UserID, null);
            }
        }

        void SaveUserColumnsDocuments()
        {
            if (objView.UserColumnsForSave != null)
            {
                string[] strUserColumnsValues = objView.UserColumnsForSave.Split('|');
                objModelTracking.SaveUserColumnsDocuments(objView.CurrentUser.UserID, strUserColumnsValues);
            }
            else
            {
                objModelTracking.SaveUserColumnsDocuments(objView.CurrentUser.UserID, null);
            }
        }
    }
}
