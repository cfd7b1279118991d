/*
 * Keeps per-user and per-company settings for the current web request in ASP.NET state. User
 * values (language, culture, identity, enabled modules, key code) live in Session. The company
 * configuration lives in Application state, so every session of the same company shares it.
 * Session keys are built by appending the session ID to a constant prefix. Application keys append
 * the company ID that must already be in Session under CURRENT_COMPANY_ID. The identity and
 * company configuration getters send the user to the forms login page when nothing is stored, and
 * the module flags test the stored module dictionary.
 */
using System;
using System.Web;
using MultiLanguage.Utils;
using SecurityManager.Security;

namespace ZalviTor.Common
{

    /// <summary>
    /// Retorna los datos de la compañia actual.
    /// 
    /// Si no encuentra algunos de los datos, entonces asume un valor por default
    /// 
    /// </summary>
    public static class CompanyConfiguration
    {
        /* Constantes para uso de los datos en la sesión */
        private const String LanguageIdKey = "Session.LanguageID";
        private const string CurrentUserKey = "CURRENT_IDENTITY_";
        private const string CurrentCompanySessionKey = "CURRENT_COMPANY_CONFIGURATION_";
        /// <summary>
        /// Read directly from Session without a suffix; its value is appended to every application
        /// key, so it must be set before the company configuration is stored or read.
        /// </summary>
        private const string CurrentCompanyIdKey = "CURRENT_COMPANY_ID";
        private const String CurrentModulesKey = "CURRENT_MODULES_";

        /// <summary>
        /// Returns null without redirecting when no configuration is stored for the session's
        /// company, unlike CurrentCompanyConfiguration.
        /// </summary>
        public static ICompanyConfiguration Current
        {
            get { return GetApplicationValue(CurrentCompanySessionKey) as ICompanyConfiguration; }
        }

        public static int LanguageID
        {
            get
            {
                object languageId = GetSessionValue(LanguageIdKey);
                // Defaults to language 1 when the session holds nothing; a stored value must be a
                // boxed int, as the setter writes.
                return languageId == null ? 1 : ((int)languageId);
            }
            set { AddSessionValue(LanguageIdKey, value); }
        }

        private static object GetSessionValue(string key)
        {
            return HttpContext.Current.Session[GetSessionKey(key)];
        }

        private static void AddSessionValue(string key, object value)
        {
            HttpContext.Current.Session[GetSessionKey(key)] = value;
        }

        private static string GetSessionKey(string prefix)
        {
            // Example: prefix "Session.LanguageID" with session ID "abc" gives the key
            // "Session.LanguageIDabc".
            return prefix + HttpContext.Current.Session.SessionID;
        }

        public static string CultureName
        {
            get
            {
                // Uses a fixed key without the session ID suffix, and falls back to "es-MX" when
                // unset.
                object cultureName = HttpContext.Current.Session["Session.MultiLanguage.CultureInfo"];
                return cultureName == null ? "es-MX" : cultureName.ToString();
            }
            set { HttpContext.Current.Session["Session.MultiLanguage.CultureInfo"] = value; }
        }

        public static IDorbetraIdentity CurrentIdentity
        {
            get
            {
                IDorbetraIdentity identity = (IDorbetraIdentity)GetSessionValue(CurrentUserKey);
                if (identity == null)
                {
                    // With no stored identity the user is sent to the forms login page and
                    // Response.End stops further processing of the request, so callers are not
                    // meant to continue with null.
                    System.Web.Security.FormsAuthentication.RedirectToLoginPage();
                    HttpContext.Current.Response.End();
                }

                return identity;
            }
            set { AddSessionValue(CurrentUserKey, value); }
        }

        public static ICompanyConfiguration CurrentCompanyConfiguration
        {
            get
            {
                ICompanyConfiguration currentIdentity = (ICompanyConfiguration)GetApplicationValue(CurrentCompanySessionKey);

                if (currentIdentity == null)
                {
                    // Same guard as CurrentIdentity: a missing configuration for this company ends
                    // the request with a login redirect.
                    System.Web.Security.FormsAuthentication.RedirectToLoginPage();
                    HttpContext.Current.Response.End();
                }

                return currentIdentity;
            }
            set { AddApplicationValue(CurrentCompanySessionKey, value); }
        }

        private static object GetApplicationValue(string key)
        {
            return HttpContext.Current.Application[GetApplicationKey(key)];
        }

        private static string GetApplicationKey(string prefix)
        {
            // If Session has no company ID, the concatenation adds nothing and the bare prefix
            // becomes the key, shared by every session without a company ID.
            return prefix + HttpContext.Current.Session[CurrentCompanyIdKey];
        }

        private static void AddApplicationValue(string key, object value)
        {
            HttpContext.Current.Application[GetApplicationKey(key)] = value;
        }

        public static System.Collections.Generic.Dictionary<string,string> CurrentModules
        {
            // Returns null when nothing is stored; the cast requires a Dictionary<string,string>
            // under this session key.
            get { return (System.Collections.Generic.Dictionary<string, string>)GetSessionValue(CurrentModulesKey); }

        }


        public static bool ShowPsychometrics
        {
            get
            {
                // Module codes are matched against the dictionary's values, not its keys, using
                // the enum member name from ToString; a null dictionary means the module is not
                // shown.
                return CurrentModules != null && CurrentModules.ContainsValue(DORBETRA.Olympus.Application.BasePage.Modules.PSI.ToString());
            }
        }

        public static bool ShowCompetences
        {
            get
            {
                return CurrentModules != null && CurrentModules.ContainsValue(DORBETRA.Olympus.Application.BasePage.Modules.COMP.ToString());
            }
        }

        public static bool ShowInterview
        {
            get
            {
                return CurrentModules != null && CurrentModules.ContainsValue(DORBETRA.Olympus.Application.BasePage.Modules.ENT.ToString());
            }
        }

        public static bool ShowRequisition
        {
            get
            {
                return CurrentModules != null && CurrentModules.ContainsValue(DORBETRA.Olympus.Application.BasePage.Modules.REQ.ToString());
            }
        }

        public static String KeyCode
        {
            // Requires KEYCODE to be in Session, because a missing value makes ToString throw
            // NullReferenceException; like CultureName, the key has no session ID suffix.
            get { return HttpContext.Current.Session["KEYCODE"].ToString(); }

            set { HttpContext.Current.Session["KEYCODE"] = value; }
        }
    }
}
