/*
 * Presenter for the company general settings page. It reads company information, shared-document
 * settings, languages and interactive messages through a ModelEnterpriseDesign and hands them to
 * the view, then writes the view's values back through the same model. The constructor subscribes
 * five save handlers to view events, so each save is started by the view and reads every value
 * from view properties at that moment. Reads use the view's SelectedCompanies, while writes use
 * CurrentCompanyConfiguration.CompanyID. SetMessages and SaveNotifications are not wired to any
 * view event here, so they run only when called directly.
 */
namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    using System.Collections.Generic;
    using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
    using DORBETRA.Elrerio.Model;
    using System;
    using System.Web;
    using DORBETRA.Olympus.Model.BusinessLogic;
    using DORBETRA.Elrerio.Model.Classes;

    public class GeneralSettingsPresenter : BasePresenter
    {
        #region attributes

        /// <summary>
        /// Set once in the constructor and read only by Initialize, which skips the load on a
        /// postback so the view keeps what it already shows.
        /// </summary>
        private Boolean blnIsPostBack;
        private IGeneralSettingsView objView;
        ModelEnterpriseDesign objBusinessComponent;

        #endregion

        #region Constructor

        /// <summary>
        /// Uses a new ModelEnterpriseDesign by default; the other overload takes one passed in.
        /// </summary>
        public GeneralSettingsPresenter(IGeneralSettingsView view, Boolean isPostBack)
            : this(view, new ModelEnterpriseDesign(), isPostBack)
        {
            
        }

        /// <summary>
        /// Keeps the view, the postback flag and the model for the presenter's lifetime; every read
        /// and write below goes through this one model instance.
        /// </summary>
        public GeneralSettingsPresenter(IGeneralSettingsView view, ModelEnterpriseDesign businessCompoment, Boolean isPostBack)
            : base(view)
        {
            objView = view;
            blnIsPostBack = isPostBack;
            objBusinessComponent = businessCompoment;

            // The view's save events are wired here, so each presenter instance adds its handlers
            // once when it is built.
            objView.ParametersSave += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.GeneralParametersSaveHandler(SaveParameters);
            objView.SaveMessage += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.ParameterMessageSaveHandler(SaveMessage);
            objView.SavePrivacy += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.ParameterPrivacySaveHandler(SavePrivacy);
            objView.SaveInternPrivacy += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.ParameterInternPrivacySaveHandler(SaveInternPrivacy);
            objView.SaveSharedDocumentosRol += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.ParameterSharedDocumentsRolSaveHandler(SaveSharedDocumentosRol);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Uses LanguageID from the base presenter; on a postback nothing is loaded, and the work
        /// is left to the event handlers.
        /// </summary>
        public void Initialize()
        {
            if (!blnIsPostBack)
            {
                GetCompanyInformation(LanguageID);
            }
        }

        /// <summary>
        /// The same languageId selects the language of the company texts and of the language list,
        /// and all three results reach the view in one SetInformation call.
        /// </summary>
        public void GetCompanyInformation(int languageId)
        {
            List<Lista_Parametros> listLanguages = objBusinessComponent.GetLanguagesIU(languageId);
            // Company info and shared documents are read for the view's selected companies, while
            // saves use the current company.
            objView.SetInformation(objBusinessComponent.GetCompanyGeneralInformation(objView.SelectedCompanies, languageId), objBusinessComponent.GetSharedDocumentosInformation(objView.SelectedCompanies), listLanguages);
        }

        /// <summary>
        /// Reads the interactive messages for the selected companies in the given language;
        /// Initialize does not run this, so it loads only when called.
        /// </summary>
        public void SetMessages(int languageId)
        {
            objView.SetInformationMessages(objBusinessComponent.GetMessagesInteractive(objView.SelectedCompanies, languageId));
        }

        /// <summary>
        /// Sends eleven view settings plus the current company id in one model call, from name and
        /// logo through to the privacy-message and personal-info flags.
        /// </summary>
        public void SaveParameters()
        {
            objBusinessComponent.SaveParameters(objView.CurrentCompanyConfiguration.CompanyID, objView.CompanyName, objView.CompanyLogo,
                objView.Descriptors, objView.NextReview, objView.AutomaticCode, objView.PrefixCode, objView.InteractiveExpiration, objView.InteractiveReactivate,
                objView.BasicCompetence, objView.ShowPrivacyMessage, objView.AskForPersonalInfo);
        }

        /// <summary>
        /// Records the acting user and the server's local DateTime.Now along with the chosen
        /// shared-documents roles.
        /// </summary>
        public void SaveSharedDocumentosRol()
        {
            objBusinessComponent.SaveParametersSharedDocuments(objView.CurrentCompanyConfiguration.CompanyID, objView.SharedDocumentsRol,
                objView.CurrentIdentity.UserID, DateTime.Now);
        }

        public void SaveMessage(int languageId)
        {
            // Message text is HTML-decoded before it is stored; privacy texts are stored as
            // received.
            objBusinessComponent.SaveMessage(objView.CurrentCompanyConfiguration.CompanyID, HttpUtility.HtmlDecode(objView.Mensaje_Bienvenida), HttpUtility.HtmlDecode(objView.Mensaje_Instrucciones),
               HttpUtility.HtmlDecode( objView.Mensaje_Salida), languageId);
        }

        /// <summary>
        /// Same shape as SaveMessage but for one notice text, passed without decoding.
        /// </summary>
        public void SavePrivacy(int languageId)
        {
            objBusinessComponent.SavePrivacy(objView.CurrentCompanyConfiguration.CompanyID, objView.Aviso_Privacidad, languageId);
        }

        /// <summary>
        /// Works like SavePrivacy but uses the intern notice property and its own model call.
        /// </summary>
        public void SaveInternPrivacy(int languageId)
        {
            objBusinessComponent.SaveInternPrivacy(objView.CurrentCompanyConfiguration.CompanyID, objView.AvisoIntern_Privacidad, languageId);
        }

        /// <summary>
        /// Saves three groups in turn, each a separate model call keyed by the current company:
        /// notifications, then security, then evidence.
        /// </summary>
        public void SaveNotifications()
        {            
            Boolean sendNotifications = objView.SendNotifications;
            // Standard generation forces notifications on, whatever the checkbox says.
            if (objView.GenerateStandar) sendNotifications = true;
            objBusinessComponent.SaveParametersNotifications(objView.CurrentCompanyConfiguration.CompanyID, objView.GenerateStandar, sendNotifications); 

            String historico = String.Empty, vigencia = String.Empty;
            // "-1" is stored when historic or validity checks are off.
            historico = objView.ValidateHistoric ? objView.DaysHistoric : "-1";
            vigencia = objView.ValidateVigency ? objView.DaysVigency : "-1";
            // The day counts go to the model as the view's strings and are not parsed here;
            // UnificarCorreos is saved with the security settings.
            objBusinessComponent.SaveParametersSecurity(objView.CurrentCompanyConfiguration.CompanyID, historico, vigencia, objView.UnificarCorreos);
            objBusinessComponent.SaveParametersEvidence(objView.CurrentCompanyConfiguration.CompanyID, objView.GenerateEvidence,
                objView.GenerateEvidenceRequired);
        }
        #endregion
    }
}
