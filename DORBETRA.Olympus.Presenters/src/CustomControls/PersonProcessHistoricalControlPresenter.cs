/*
 * Fills a person-process history view using a tracking model and a competences model, both created
 * with the view in the constructor. InitializeSections binds report sections only on first load.
 * Initialize loads the user's column settings only on first load, but rebinds historical data on
 * every call while the view holds a positive PersonID.
 */
namespace DORBETRA.Olympus.Presenters.CustomControls
{
    using System.Data;
    using DORBETRA.Olympus.Views.CustomControls.Interfaces;
    using DORBETRA.Elrerio.Model;
    using MultiLanguage.Utils;
    using DORBETRA.Olympus.Model.Utils;
    using System.Web.UI.WebControls;
    using System;

    public class PersonProcessHistoricalControlPresenter
    {
        #region Private Variables

        private IPersonProcessHistoricalControlView objView;
        private ModelTracking objModel;
        private ModelCompetences objModelComp;

        #endregion

        #region Constructor

        public PersonProcessHistoricalControlPresenter(IPersonProcessHistoricalControlView view)
        {
            objView = view;
            objModel = new ModelTracking();
            objModelComp = new ModelCompetences();
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Sections are bound only when isPostback is false, so postbacks keep whatever the view
        /// already holds.
        /// </summary>
        public void InitializeSections(Boolean isPostback)
        {
            if (!isPostback)
            {
                LoadReportSections();
            }
        }

        public void Initialize(Boolean isPostback)
        {
            if (!isPostback) GetUserColumns();
            // This runs on postbacks too, so the history follows the current PersonID; a PersonID
            // of 0 or below binds nothing.
            if (objView.PersonID > 0) GetHistoricalData();
        }
        #endregion

        #region Private Methods

        private void LoadReportSections()
        {
            objView.SectionReportBind(objModelComp.GetReportSections(objView.CompanyID));
        }
        private void GetCompanyTest()
        {
            objView.CompanyTest = objModel.GetCompanyTests(objView.CompanyID);
        }

        private void GetUserColumns()
        {
            // The column source is keyed by the signed-in user's UserID, not by the company or the
            // person shown.
            objView.UserColumnsSource = objModel.GetUserColumnsAddPerson(objView.CurrentIdentity.UserID);
        }

        private void GetHistoricalData()
        {
            DataTable dt = objModel.GetHistoricalData(objView.PersonID);
            objView.BindHistoricalData(dt);
        }
        #endregion
    }
}
