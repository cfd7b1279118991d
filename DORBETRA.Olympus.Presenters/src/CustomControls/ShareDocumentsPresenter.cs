/*
 * Presenter for sharing documents with people: the constructor subscribes to the view's load,
 * search and save events, and Initialize runs the load and people search itself only on the first
 * request. All data goes through one ModelTracking instance, and the save sends the selected
 * users, documents and candidates together with the current user, FechaVigencia and VacanteId
 * taken from the view.
 */
using System;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Presenters.Utils;
using DORBETRA.Olympus.Views.CustomControls.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using System.Security.Cryptography;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.CustomControls
{
    public class ShareDocumentsPresenter
    {
        #region Members

        private Boolean blnIsPostBack;
        private IShareDocuments objView;
        /// <summary>
        /// Single model instance created in the constructor and shared by all handlers.
        /// </summary>
        private ModelTracking objModel;

        #endregion

        #region Constructor's Region

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="view"></param>
        public ShareDocumentsPresenter(IShareDocuments view, Boolean isPostBack)
        {
            this.objView = view;
            this.blnIsPostBack = isPostBack;
            this.objModel = new ModelTracking();

            this.objView.LoadShareDocuments += new LoadShareDocuments(this.LoadShareDocuments);
            this.objView.SearchPeopleShareDocumets += new SearchPeopleShareDocumentsHandler(this.SearchPeopleForShareDocuments);
            this.objView.SaveShareDocumets += new ShareDocumentsSaveHandler(this.SaveForShareDocuments);
        }

        #endregion

        #region Methods

        public void Initialize()
        {
            // Postbacks skip both loads here; the lists are then reloaded only when the view
            // raises its events.
            if (!this.blnIsPostBack)
            {
                this.LoadShareDocuments();
                this.SearchPeopleForShareDocuments();
            }
        }

        private void SaveForShareDocuments()
        {
            this.objModel.SaveShareDocuments(this.objView.arrayIdUser, this.objView.arrayIdDocuments,this.objView.arrayIdCandidates, this.objView.CurrenUserId,this.objView.FechaVigencia,this.objView.VacanteId);
        }

        private void LoadShareDocuments()
        {
            this.objView.LoadShareDocumentsBind(this.objModel.GetDocumentsShare());
        }

        private void SearchPeopleForShareDocuments()
        {
            // People are limited to the view's CompanyID.
            this.objView.SharePeopleDocumentsBind(this.objModel.GetPeopleForShareDocuments(this.objView.CompanyID));
        }

        #endregion

    }
}
