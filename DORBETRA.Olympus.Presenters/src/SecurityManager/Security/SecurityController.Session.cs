using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using DORBETRA.Elrerio.Model;

namespace SecurityManager.Security
{
    /// <summary>
    /// Sign-in of the main site: checks the account and its company's contract, then keeps the
    /// user (CURRENT_IDENTITY_ + session id), the company id (CURRENT_COMPANY_ID), the company's
    /// configuration (application entry CURRENT_COMPANY_CONFIGURATION_ + company id), the
    /// contract's modules (CURRENT_MODULES_ + session id) and the key code (KEYCODE) where the
    /// pages read them.
    /// </summary>
    public partial class SecurityController
    {
        private const string ACTIVE_SESSIONS = "ActiveSessions";

        /// <summary>
        /// Result: [0] "OK", "NO VALIDO" (inactive account, or contract inactive or expired),
        /// "LIMITE DE EVALUACIONES", "Ya conectado." or "USUARIO NO VALIDO"; [1] "True" when a
        /// tenth or less of the contracted evaluations is left; [2] "True" when the licence is
        /// limited by users and every active user of the company is signed in.
        /// </summary>
        public string[] LogInUser(string login, string password, Page page, int languageId, bool isInteractive)
        {
            return LogIn(login, password, page, languageId, true);
        }

        /// <summary>
        /// Sign-in handed over from another site with a one-time guid: as LogInUser, but an open
        /// session of the same user does not refuse it.
        /// </summary>
        public string[] LogInUserGuid(string login, string password, Page page, int languageId, bool isInteractive)
        {
            return LogIn(login, password, page, languageId, false);
        }

        private string[] LogIn(string login, string password, Page page, int languageId, bool refuseOpenSession)
        {
            string[] result = { "USUARIO NO VALIDO", "False", "False" };
            Usuario user;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                user = context.Usuario.AsEnumerable().FirstOrDefault(u => Decrypt(u.login) == login && Decrypt(u.password) == password);
            }
            if (user == null)
                return result;
            if (!user.bit_activo)
            {
                result[0] = "NO VALIDO";
                return result;
            }

            // Only an active contract whose term has not ended is returned.
            DataTable contract = GetContactUserInfo(user.id_empresa);
            if (contract.Rows.Count == 0)
            {
                result[0] = "NO VALIDO";
                return result;
            }
            int contracted = Convert.ToInt32(contract.Rows[0]["no_evaluaciones_contratadas"]);
            int available = Convert.ToInt32(contract.Rows[0]["no_evaluaciones_disponibles"]);
            if (available <= 0)
            {
                result[0] = "LIMITE DE EVALUACIONES";
                return result;
            }

            Dictionary<int, string> activeSessions = GetActiveSessions();
            if (refuseOpenSession && activeSessions != null && activeSessions.ContainsKey(user.id_usuario))
            {
                result[0] = "Ya conectado.";
                return result;
            }

            DorbetraIdentity identity = GetIdentity(user.id_usuario);
            page.Session["CURRENT_COMPANY_ID"] = user.id_empresa;
            page.Session["CURRENT_IDENTITY_" + page.Session.SessionID] = identity;
            page.Session["CURRENT_MODULES_" + page.Session.SessionID] = GetCurrentModules(Convert.ToInt32(contract.Rows[0]["id_contrato"]));
            page.Session["Session.LanguageID" + page.Session.SessionID] = languageId;
            page.Session["KEYCODE"] = EncryptionKeyCode;
            UpdateCompanyInfo(page, user.id_usuario, languageId);

            result[0] = "OK";
            result[1] = (available * 10 <= contracted).ToString();
            result[2] = (Convert.ToInt32(contract.Rows[0]["id_tipo_licencia"]) == 1 && activeSessions != null
                && GetActiveUsersNames(user.id_empresa).Rows.Count <= activeSessions.Count + 1).ToString();
            return result;
        }

        private DorbetraIdentity GetIdentity(int userId)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                CurrentUser_View view = context.CurrentUser_View.Single(u => u.id_usuario == userId);
                string role = (from ur in context.Usuario_Roles
                               join r in context.GetTable<Rol>() on ur.id_rol equals r.id_rol
                               where ur.id_usuario == userId
                               select r.codigo).FirstOrDefault();
                return new DorbetraIdentity
                {
                    UserID = view.id_usuario,
                    Id_Persona = view.id_persona,
                    UserName = Decrypt(view.nombre),
                    SecondUserName = Decrypt(view.Snombre),
                    Lastname = Decrypt(view.Apaterno),
                    SecondLastName = Decrypt(view.Amaterno),
                    Codigo_Rol = role,
                    DefaultPage = view.PaginaDefault
                };
            }
        }

        /// <summary>
        /// Reads the company of the user again (name, corporate group, parameters and actions) into
        /// the application entry that every session of that company shares.
        /// </summary>
        public void UpdateCompanyInfo(Page page, int userId, int languageId)
        {
            DataTable info = GetCompanyInfo(userId, languageId);
            if (info.Rows.Count == 0)
                return;
            int companyId = Convert.ToInt32(info.Rows[0]["id_empresa"]);
            int corporativeId = Convert.ToInt32(info.Rows[0]["id_corporativo"]);
            bool centralSchema = CentralSchemaCorp;
            page.Application["CURRENT_COMPANY_CONFIGURATION_" + companyId] = new CompanyConfigurationData
            {
                CompanyID = companyId,
                CompanyIdCalculate = centralSchema && corporativeId != 0 ? corporativeId : companyId,
                CompanyName = info.Rows[0]["nombre"].ToString(),
                IsCorporative = corporativeId == companyId,
                CorporativeId = corporativeId,
                SchemaCentralCorp = centralSchema,
                ConfigurationParameters = GetConfigurationParameters(companyId, languageId),
                ActionsCompany = GetActionsCompany(companyId)
            };
        }

        /// <summary>The signed-in users of the application, by user id.</summary>
        public Dictionary<int, string> GetActiveSessions()
        {
            return HttpContext.Current == null ? new Dictionary<int, string>()
                : (HttpContext.Current.Application[ACTIVE_SESSIONS] as Dictionary<int, string>) ?? new Dictionary<int, string>();
        }

        /// <summary>
        /// Puts the signed-in user in the application's active sessions (or renames the entry),
        /// under the dictionary's own lock, which every change to it takes.
        /// </summary>
        public static void AddActiveSession(HttpApplicationState application, int userId, string userName)
        {
            Dictionary<int, string> activeSessions = (Dictionary<int, string>)application[ACTIVE_SESSIONS];
            lock (activeSessions)
                activeSessions[userId] = userName;
        }

        /// <summary>
        /// Takes the user out of the application's active sessions, under the dictionary's own
        /// lock; a user not in them is no change. Returns the dictionary.
        /// </summary>
        public static Dictionary<int, string> RemoveActiveSession(HttpApplicationState application, int userId)
        {
            Dictionary<int, string> activeSessions = (Dictionary<int, string>)application[ACTIVE_SESSIONS];
            lock (activeSessions)
                activeSessions.Remove(userId);
            return activeSessions;
        }

        /// <summary>Ends the main-site session of the user: out of the active sessions, and its end recorded.</summary>
        public bool DeteleActiveSessions(int userId)
        {
            Dictionary<int, string> activeSessions = GetActiveSessions();
            bool removed;
            lock (activeSessions)
                removed = activeSessions.Remove(userId);
            if (removed)
                SessionEnd(userId);
            return removed;
        }

        /// <summary>The signed-in users of the company (id, person, company, name).</summary>
        public DataTable GetInfoActiveSessions(int companyId)
        {
            return GetActiveSessionsInfo(GetActiveSessions(), companyId);
        }

        /// <summary>The users of the company with a session open on the interactive site.</summary>
        public DataTable GetActiveSessionsInteractive(int companyId)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Dictionary<int, string> users = new Dictionary<int, string>();
                foreach (string value in context.Sesiones.Select(s => s.Valor).ToList())
                {
                    int userId;
                    if (int.TryParse(value, out userId) && !users.ContainsKey(userId))
                        users.Add(userId, value);
                }
                return GetActiveSessionsInfo(users, companyId);
            }
        }

        public bool DeleteSessionsInteractive(int userId)
        {
            return DeleteInteractiveSessions(userId);
        }

        public bool DeleteSessionsNewInteractive(int userId)
        {
            return DeleteNewInteractiveSessions(userId);
        }

        public DataTable GetContactInfo(int companyId)
        {
            return GetContactUserInfo(companyId);
        }

        public string GetErrorLoginMessage(bool isInteractive, StreamReader xml)
        {
            return ErrorLoginMessage(isInteractive, xml);
        }

        public string[] ValidateVigencyPassword(int companyId, int userId)
        {
            return ValidateVigencyPassUser(companyId, userId);
        }

        public bool SaveNewPassword(int userId, string password, bool isRecovery)
        {
            return SaveNewPasswordWithHistoric(userId, password, isRecovery);
        }

        /// <summary>A new one-time token of the user for the helper site, by the helper's url.</summary>
        public Dictionary<string, string> GetGuidToUser(int userId)
        {
            return GetToken(userId);
        }

        public string GetCorporativoControlOpcion(string page, int userId)
        {
            return GetOpcionEmpresa(page, userId);
        }
    }

    [Serializable]
    public class DorbetraIdentity : IDorbetraIdentity
    {
        public int UserID { get; set; }
        public int Id_Persona { get; set; }
        public string UserName { get; set; }
        public string SecondUserName { get; set; }
        public string Lastname { get; set; }
        public string SecondLastName { get; set; }
        public string Codigo_Rol { get; set; }
        public string DefaultPage { get; set; }
    }

    [Serializable]
    public class CompanyConfigurationData : ICompanyConfiguration
    {
        public int CompanyID { get; set; }
        public int CompanyIdCalculate { get; set; }
        public string CompanyName { get; set; }
        public bool IsCorporative { get; set; }
        public int CorporativeId { get; set; }
        public bool SchemaCentralCorp { get; set; }
        public Dictionary<string, string> ConfigurationParameters { get; set; }
        public Dictionary<string, string> ActionsCompany { get; set; }

        public int GetCompanyCalculate(int companySelected)
        {
            return companySelected > 0 ? companySelected : CompanyIdCalculate;
        }
    }
}
