/*
 * Defines the view contract for a company's general settings. It covers name, logo, codes, review
 * date, messages, privacy notices, expiration values, validation flags with day counts, URLs and
 * evidence flags. The view receives settings data with roles and languages and message data, and
 * raises save events for parameters, messages, privacy notices, intern privacy and the
 * shared-documents role.
 */
#region Using Section

using System;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Elrerio.Model.Classes;
using SecurityManager.Security;

#endregion "Using Section"

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface IGeneralSettingsView : IBaseView
    {
        #region Metodos

        /// <summary>
        /// Receives untyped data plus a roles string and a language parameter list, so the view
        /// fills its fields from all three.
        /// </summary>
        void SetInformation(object dtData, string Roles, List<Lista_Parametros> languages);
        void SetInformationMessages(object dtData);
        #endregion Metodos

        #region Propiedades

        string CompanyName { get; set; }
        /// <summary>
        /// Get-only, so the logo can be read from the view but not pushed back through this
        /// interface.
        /// </summary>
        byte[] CompanyLogo { get; }
        bool Descriptors { get; set; }
        bool AutomaticCode { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so the view must always supply a date.
        /// </summary>
        DateTime NextReview { get; set; }
        string PrefixCode { get; set; }
        string SharedDocumentsRol { get; set; }
        string Mensaje_Bienvenida { get; set; }
        string Mensaje_Instrucciones { get; set; }
        string Mensaje_Salida { get; set; }
        string Aviso_Privacidad { get; set; }
        string AvisoIntern_Privacidad { get; set; }
        int SelectedCompanies { get; }
        int InteractiveExpiration { get; set; }
        int InteractiveReactivate { get; set; }
        bool BasicCompetence { get; set; }
        bool GenerateStandar { get; set; }
        bool SendNotifications { get; set; }
        bool ValidateHistoric { get; set; }
        /// <summary>
        /// Day counts for history and vigency are strings, so a consumer must parse them to use
        /// them as numbers.
        /// </summary>
        string DaysHistoric { get; set; }
        bool ValidateVigency { get; set; }
        string DaysVigency { get; set; }
        bool UnificarCorreos { get; set; }
        string urlPyxoom { get; set; }
        string urlPyxoomHelper { get; set; }
        bool ShowPrivacyMessage { get; set; }
        bool AskForPersonalInfo { get; set; }
        bool GenerateEvidence { get; set; }
        bool GenerateEvidenceRequired { get; set; }
        #endregion Propiedades

        #region Delegados

        /// <summary>
        /// Five separate save events, so each group of settings can be saved without the others.
        /// </summary>
        event GeneralParametersSaveHandler ParametersSave;
        event ParameterMessageSaveHandler SaveMessage;
        event ParameterPrivacySaveHandler SavePrivacy;
        event ParameterInternPrivacySaveHandler SaveInternPrivacy;
        event ParameterSharedDocumentsRolSaveHandler SaveSharedDocumentosRol;
        #endregion Delegados
    }
}
