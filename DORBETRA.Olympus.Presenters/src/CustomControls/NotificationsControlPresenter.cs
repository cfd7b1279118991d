/*
 * Presenter that shows and saves the warning types selected for one user: Initialize binds the
 * user's current types from ModelSecurityManager, and the view's SaveWarningTypes event, wired in
 * the constructor, sends the selection back.
 */
using System;
using DORBETRA.Olympus.Model.BusinessLogic;
using View.CustomControls.Interfaces;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.CustomControls
{
    public class NotificationsControlPresenter
    {
        #region Members

        private INotificationsControlView objView;
        private ModelSecurityManager objModel;

        #endregion

        #region Constructor regions

        public NotificationsControlPresenter(INotificationsControlView view)
        {
            this.objView = view;
            this.objModel = new ModelSecurityManager();

            this.objView.SaveWarningTypes += new SaveHandler(this.SaveWarningTypes);
        }

        #endregion

        #region Methods

        public void Initialize()
        {
            this.objView.BindWarningTypesByUser(this.objModel.GetWarningTypesByUser(this.objView.UserID));
        }

        private void SaveWarningTypes()
        {
            // A null selection is saved as null; otherwise the pipe-separated text becomes an
            // array, e.g. 3|7 gives [3, 7], and an empty string gives one empty entry.
            if(this.objView.WarningTypesByUserForSave != null)
            {
                var strAuxString = this.objView.WarningTypesByUserForSave.Split(new Char[] { '|' });

                this.objModel.SaveWarningTypes(this.objView.UserID, strAuxString);
            }
            else
            {
                this.objModel.SaveWarningTypes(this.objView.UserID, null);
            }
        }

        #endregion

    }
}
