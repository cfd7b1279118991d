/*
 * Fetches the privacy message for the company ID given at construction and places it on the view
 * when Initialize is called.
 */
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    /// <summary>
    /// <para>PSYCHOMETRIC TESTING<para>
    /// PrivacyPresenter Class.
    /// </summary>
    public class PrivacyPresenter
    {
        private IPrivacyView _objPrivacyView;
        private ModelPsychometric objModel;
        
        /// <summary>
        /// Fixed at construction, so every Initialize call queries this same company.
        /// </summary>
        private int _companyId;

        public PrivacyPresenter(IPrivacyView view, int companyId)
        {
            _companyId = companyId;
            _objPrivacyView = view;
            objModel = new ModelPsychometric();
        }

        #region Public Methods
        public void Initialize()
        {
            string strPrivacy = objModel.getPrivacyMessage(_companyId);
            _objPrivacyView.strPrivacy = strPrivacy;
        }

        #endregion
    }
}
