/*
 * Shared base for the application's web pages: it keeps per-user values in session state under
 * keys suffixed with the session ID, and company-wide values in application state under keys
 * suffixed with the current company ID. The identity, company configuration, language and
 * selected-company properties are all built on those two key schemes. Errors are stored as a
 * read-once session value before redirecting to the error page, which reads the value back. Client
 * scripts are registered under keys made unique by a per-request counter. After each initial load,
 * a user whose ID is missing from the active-session list is signed out.
 */
using System;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using System.ServiceModel;
using System.Linq;
using DORBETRA.Olympus.Views;
using System.Data.SqlClient;
using System.Data;
using DORBETRA.Olympus.Application.Utils;
using System.Web.Security;
using SecurityManager.Security;
using DORBETRA.Olympus.Presenters;


namespace DORBETRA.Olympus.Application
{
	public class BasePage : System.Web.UI.Page, IBaseView, ISecurityPage
	{
		#region Constantes

		public const string CONNECTION_STRING_KEY = "CONNECTION_STRING_KEY";
		/// <summary>
		/// Prefix for the session value holding the signed-in identity; like the other session
		/// prefixes, it becomes CURRENT_IDENTITY_ followed by the session ID.
		/// </summary>
		public const string CURRENT_USER = "CURRENT_IDENTITY_";
		
		protected const string ERROR_SESSION_KEY = "ERROR";
		protected const string ERROR_PAGE_URL = "~/Common/Error.aspx";
		
		public const string LANGUAGE_ID = "Session.LanguageID";

		/// <summary>
		/// Despite its name, this prefix is stored through the application-state helpers, so one
		/// configuration object is shared by every session of the same company.
		/// </summary>
		private const string CURRENT_COMPANY_SESSION_KEY = "CURRENT_COMPANY_CONFIGURATION_";
        /// <summary>
        /// Raw session key, not session-suffixed, whose value is appended to every
        /// application-state key.
        /// </summary>
        private const string CURRENT_COMPANY_ID_KEY = "CURRENT_COMPANY_ID";
        public const string INTERACTIVE_AUTO_OPEN_TASK = "Session.InteractiveAutoOpenTask";
		public const string CURRENT_MODULES = "CURRENT_MODULES_";

		public enum LicenseTypes : int
		{
            /// Limited by users
			LimitedByUsers = 1,
            /// Unlimited
			Unlimited = 2
		}

		/// <summary>
		/// The Show* properties compare these member names, such as "PSI", against the values, not
		/// the keys, of CurrentModules.
		/// </summary>
		public enum Modules : int
		{
			PSI = 1,
			COMP = 2,
			ENT = 3,
			REQ = 4,
			ADMTL = 5
		}

		public enum RequisitionsStatus : int
		{
			AC = 1, AU = 2, CR = 3, RE = 4,
		}

        public const string ID_PERFIL = "Session.PerfilID";

		public const string ID_EMPRESA = "Session.EmpresaID";

		public const string ID_PAIS = "Session.PaisID";
		
		public const string ID_REGION = "Session.RegionID";

		public const string ID_NIVEL_ORGANIZACIONAL = "Session.Nivel_OrganizacionalID";
		
		public const string GENERO = "Session.Genero";

		public const string EDAD1 = "Session.Edad1";
		
		public const string EDAD2 = "Session.Edad2";
		
		public const string PARAMETRO1 = "Session.Parametro1";
		
		public const string PARAMETRO2 = "Session.Parametro2";
		
		public const string PARAMETRO3 = "Session.Parametro3";

        public const string ID_ESCOLARIDAD = "Session.EscolaridadID";
        
		public const int DEFAULT_PAGE_SIZE = 15;

		public const string DEFAULT_FOUND_REGISTER_TEXT = " registro(s) encontrado(s).";

		public const string COMPANY_LOGO = "COMPANY_LOGO";

		public const string COMPANY_LOGO_RESIZE = "COMPANY_LOGO_RESIZE";
		
		public const string CANDIDATE_PHOTO = "CANDIDATE_PHOTO";
		
		public const string ROL_DORBETRA_SA = "SA";
		
		public const string ROL_FA = "FA";
		
		public const string ROL_SOP = "SP";
		
		public const string ROL_CON = "CN";

        public const string SELECTED_COMPANIES = "SELECTED_COMPANIES";

		#endregion

		#region Campos
		/// <summary>
		/// Counter appended to script keys so each registration in a request gets its own key.
		/// </summary>
		private int intRegisteredScripts;
		/// <summary>
		/// Holds the exception after LastException has been read, because that read removes it from
		/// session.
		/// </summary>
		private Exception objLastException;
		private BasePresenter objPresenter;
		#endregion
		
		#region Propiedades

		/// <summary>
		/// A new item is built on each read, with the value "0" as the no-selection marker.
		/// </summary>
		protected ListItem SelectListItem
		{
			get
			{
				return new ListItem("Seleccione...", "0");
			}
		}
		#endregion

		#region Metodos

		public BasePage()
		{
			// The presenter gets this page as its view; the Error handler is attached so unhandled
			// page errors reach the error page.
			objPresenter = new BasePresenter(this);
			this.Error += new EventHandler(BasePage_Error);
			intRegisteredScripts = 0;
		}

		/// <summary>
		/// For example, the prefix "ERROR" with session ID "abc" gives the key "ERRORabc".
		/// </summary>
		protected string GetSessionKey(string prefix)
		{
			return prefix + Session.SessionID;
		}

		public object GetSessionValue(string key)
		{
			return Session[GetSessionKey(key)];
		}

		public void RemoveSessionValue(string key)
		{
			// Removes the value only if it exists.
			if (GetSessionValue(key) != null)
				Session.Remove(GetSessionKey(key));
		}

		public void AddSessionValue(string key, object value)
		{
			Session[GetSessionKey(key)] = value;
		}

        #region Application cache and session management
        /// <summary>
        /// If the company ID is not in session, concatenating null adds nothing, so the key is the
        /// bare prefix.
        /// </summary>
        protected string GetApplicationKey(string prefix)
        {
            return prefix + Session[CURRENT_COMPANY_ID_KEY];
        }

        protected object GetApplicationValue(string key)
        {
            return Application[GetApplicationKey(key)];
        }

        protected void RemoveApplicationValue(string key)
        {
            if (GetApplicationValue(key) != null)
                Application.Remove(GetApplicationKey(key));
        }

        protected void AddApplicationValue(string key, object value)
        {
            Application[GetApplicationKey(key)] = value;
        }
        #endregion

		public void LoadMonthsList(ListControl listControl)
		{
			Dictionary<string, string> months = new Dictionary<string, string>();

			// Only 1 (Spanish, also the LanguageID default) and 2 (English) are filled; any other
			// value leaves the list with just the selection option.
			switch (this.LanguageID)
			{
				case 1:
					months.Add("1", "Enero");
					months.Add("2", "Febrero");
					months.Add("3", "Marzo");
					months.Add("4", "Abril");
					months.Add("5", "Mayo");
					months.Add("6", "Junio");
					months.Add("7", "Julio");
					months.Add("8", "Agosto");
					months.Add("9", "Septiembre");
					months.Add("10", "Octubre");
					months.Add("11", "Noviembre");
					months.Add("12", "Diciembre");
					break;
				case 2:
					months.Add("1", "January");
					months.Add("2", "February");
					months.Add("3", "March");
					months.Add("4", "April");
					months.Add("5", "May");
					months.Add("6", "June");
					months.Add("7", "July");
					months.Add("8", "Augost");
					months.Add("9", "September");
					months.Add("10", "Octuber");
					months.Add("11", "November");
					months.Add("12", "December");
					break;
			}
			
			this.SetDictionaryInList(listControl, months, SelectionOptions.Seleccione);
		}

		public void LoadYearsList(ListControl listControl)
		{
			// Years run from 1990 to the current year inclusive; in 1992 this gives 1990, 1991 and
			// 1992.
			int intYear = 1990;
			int intCurrentYear = DateTime.Now.Year;
			Dictionary<string, string> years = new Dictionary<string, string>();

			while (intYear <= intCurrentYear)
			{
				years.Add(intYear.ToString(), intYear.ToString());
				intYear++;
			}

			this.SetDictionaryInList(listControl, years, SelectionOptions.Seleccione);
		}

		public void SetDictionaryInList(ListControl listControl, Dictionary<string, string> dictionary)
		{
			UIUtils.SetDictionaryInList(listControl, dictionary);
		}

		public void SetDictionaryInList(ListControl listControl, Dictionary<string, string> dictionary, SelectionOptions option)
		{
			UIUtils.SetDictionaryInList(listControl, dictionary, option);
		}

		protected void RenderScript(string script)
		{
			// RegisterStartupScript ignores a second script with the same type and key, so the
			// counter yields scr0, scr1, … and keeps later scripts from being dropped.
			this.ClientScript.RegisterStartupScript(typeof(string), "scr" + this.intRegisteredScripts.ToString(), "<script>" + script + "</script>");
			this.intRegisteredScripts++;
		}

		protected void BindDropDownWithSelectOption(DropDownList control)
		{
			// Binding first and then inserting keeps the placeholder at index 0; otherwise binding
			// would replace the item list.
			control.DataBind();
			control.Items.Insert(0, SelectListItem);
		}
		public void ShowMessage(string message)
		{
			// Shares the counter with RenderScript through a post-increment; the message is
			// JavaScript-encoded so quotes and line breaks can't end the alert string.
			ScriptManager.RegisterStartupScript(this, this.GetType(), "msg" + (this.intRegisteredScripts++).ToString(), "alert('" + HttpUtility.JavaScriptStringEncode(message) + "');", true);
		}

		public void ExecuteScriptInUpdatePanel(string script)
		{
			Random i = new Random(0);
			// The key is fixed, so only the first block registered with it in a request is
			// emitted.
			ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "scrShowMessageInUpdatePanel", script, true);
		}

		protected void BasePage_Error(Object sender, EventArgs e)
		{
			// If LastException was already read in this request, the cached exception is written
			// back; otherwise the server error is taken and cleared so ASP.NET does not show its
			// own error page.
			if (this.objLastException == null)
			{
				this.LastException = Server.GetLastError();
				Server.ClearError();
			}
			else
				LastException = this.objLastException;

			Response.Redirect(ERROR_PAGE_URL);
		}

		protected byte[] ConvertImageToBytes(string strImagePath)
		{
			// The whole file is read into one buffer sized from the stream length.
			FileStream fs = new FileStream(strImagePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			byte[] MyData = new byte[fs.Length];

			fs.Read(MyData, 0, System.Convert.ToInt32(MyData.Length));
			fs.Close();

			return MyData;
		}
		#endregion

		#region ISecurityPage Members
		public string ErrorPageUrl
		{
			get { return ERROR_PAGE_URL; }
		}

		public void ManageSecurityError(Exception lastException)
		{
			this.LastException = lastException;
			this.Context.Response.Redirect(this.ErrorPageUrl, true);
		}

		/// <summary>
		/// The name comes from the page's base type: a base type named "CandidatePage" gives
		/// "CANDIDATE_PAGE_ID", which is then looked up as a static property by reflection.
		/// </summary>
		public int PageID
		{
			get
			{
				string strPropertyName = this.GetType().BaseType.Name.Replace("Page", "_PAGE_ID").ToUpper();
				Type typePage = typeof(Page);
				PropertyInfo pInfo = typePage.GetProperty(strPropertyName);
				return (int)pInfo.GetValue(null, null);
			}
		}

		public Exception LastException
		{
			// Reading returns the exception once and removes it from session, so a second read in
			// a later request returns null.
			get
			{
				if (this.GetSessionValue(ERROR_SESSION_KEY) == null)
					return null;

				this.objLastException = (Exception)this.GetSessionValue(ERROR_SESSION_KEY);
				this.RemoveSessionValue(ERROR_SESSION_KEY);

				return this.objLastException;
			}
			set { this.AddSessionValue(ERROR_SESSION_KEY, value); }
		}
		#endregion

		#region IBaseView Members
		public IDorbetraIdentity CurrentCredentials
		{
			get
			{
                return (IDorbetraIdentity)GetSessionValue(CURRENT_USER);
			}
		}

		public bool IsCloud
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// The getter and setter both require an identity in session. The setter also needs the
		/// stored object to be the concrete DorbetraIdentity type.
		/// </summary>
		public int CurrentUserID
		{
			get
			{
				return ((IDorbetraIdentity)this.GetSessionValue(CURRENT_USER)).Id_Persona;
			}
			set
			{
				((DorbetraIdentity)this.GetSessionValue(CURRENT_USER)).Id_Persona = value;
			}
		}

		/// <summary>
		/// Defaults to 1 when no language was stored.
		/// </summary>
		public int LanguageID
		{
			get
			{
				object objValue = GetSessionValue(LANGUAGE_ID);
				return objValue == null ? 1 : (int)objValue;
			}
			set
			{
				AddSessionValue(LANGUAGE_ID, value);
			}
		}

		public bool ViewIsPostBack
		{
			get
			{
				return this.IsPostBack;
			}
		}

		/// <summary>
		/// Uses a raw session key with no session-ID suffix and defaults to "es-MX".
		/// </summary>
		public string CultureName
		{
			get
			{
				object objValue = Session["Session.MultiLanguage.CultureInfo"];
				return objValue == null ? "es-MX" : objValue.ToString();
			}
			set
			{
				Session["Session.MultiLanguage.CultureInfo"] = value;
			}
		}

		public bool ShowPsychometrics
		{
			get { return this.CurrentModules != null ? this.CurrentModules.ContainsValue(Modules.PSI.ToString()) : false; }
		}

		public bool ShowCompetences
		{
			get { return this.CurrentModules != null ? this.CurrentModules.ContainsValue(Modules.COMP.ToString()) : false; }
		}

		public bool ShowInterview
		{
			get { return this.CurrentModules != null ? this.CurrentModules.ContainsValue(Modules.ENT.ToString()) : false; }
		}

		public bool ShowRequisition
		{
			get { return this.CurrentModules != null ? this.CurrentModules.ContainsValue(Modules.REQ.ToString()) : false; }
		}

        public IDorbetraIdentity CurrentIdentity
        {
            get
            {
                // When no identity is stored, the request goes to the login page, and Response.End
                // stops this request before null would be returned.
                IDorbetraIdentity User = (IDorbetraIdentity)GetSessionValue(CURRENT_USER);
                if (User == null)
                {
                    FormsAuthentication.RedirectToLoginPage();
                    Response.End();
                }
                return User;

            }
            set { AddSessionValue(CURRENT_USER, value); }
        }

		public ICompanyConfiguration CurrentCompanyConfiguration
		{
			get 
			{
				// Read from application state for the company in session. When it is missing, the
				// request ends with a redirect to login, like CurrentIdentity.
				ICompanyConfiguration CompanyConfiguration = (ICompanyConfiguration)GetApplicationValue(CURRENT_COMPANY_SESSION_KEY);
				if (CompanyConfiguration == null)
				{
					FormsAuthentication.RedirectToLoginPage();
					Response.End();
				}
				return CompanyConfiguration;
            }
			set { AddApplicationValue(CURRENT_COMPANY_SESSION_KEY, value); }
		}

        public object GetCurrentCompanyParameter(string strKey)
        {
            // Unlike the property, this read has no null check, so it needs the configuration to
            // be present. A key that is not found gives an empty string.
            ICompanyConfiguration CurrentCompanyConfiguration = (ICompanyConfiguration)GetApplicationValue(CURRENT_COMPANY_SESSION_KEY);

            if (CurrentCompanyConfiguration.ConfigurationParameters.Count > 0)
                if(CurrentCompanyConfiguration.ConfigurationParameters.ContainsKey(strKey))
                    return CurrentCompanyConfiguration.ConfigurationParameters[strKey];

            return string.Empty; 
        }

        public Dictionary<string, string> CurrentModules
        {
            get
            {
                return (Dictionary<string, string>)GetSessionValue(CURRENT_MODULES);
            }
        }

        /// <summary>
        /// The getter calls ToString on the stored value, so KEYCODE must have been set first.
        /// </summary>
        public string KeyCode
        {
            get { return Session["KEYCODE"].ToString(); }
            set { Session["KEYCODE"] = value.ToString(); }
        }
        #endregion

        #region IBaseView Members: Corporative

        public List<int> SelectedCompaniesCorporation()
        {
            List<int> CompanyIDs = new List<int>();
            object SelectedCompaniesSession = GetSessionValue(SELECTED_COMPANIES);
            // Parses a semicolon-separated list, e.g. "3;7" gives [3, 7]. An empty string gives an
            // empty list, and any non-numeric entry, including an empty one from a trailing ';',
            // makes Int32.Parse throw.
            if (SelectedCompaniesSession != null && SelectedCompaniesSession.ToString().Count() > 0)
            {
                string[] values = SelectedCompaniesSession.ToString().Split(';');
                CompanyIDs = values.Select(n => Int32.Parse(n)).ToList();
            }

            return CompanyIDs;
        }

        public bool EsCorporativo()
        {
            List<int> CompanyIDs = new List<int>();
            object SelectedCompaniesSession = GetSessionValue(SELECTED_COMPANIES);
            // True whenever the key is set, even to an empty string.
            if (SelectedCompaniesSession != null)
                return true;
            return false;
        }

        public string SelectedCompaniesCorporationString()
        {
            string SelectedCompaniesSession = "";
            object SelCompanies = GetSessionValue(SELECTED_COMPANIES);

            if (SelCompanies != null)
                SelectedCompaniesSession = SelCompanies.ToString();
            return SelectedCompaniesSession;
        }

        public string SingleCompanySelected()
        {
            string EmpresaSeleccionada =  SelectedCompaniesCorporationString();
            // Returns the first entry: "3;7" gives "3", "5" gives "5", and no selection gives "".
            if (EmpresaSeleccionada.Length > 0 && 
                EmpresaSeleccionada.IndexOf(';') != -1)
                EmpresaSeleccionada = EmpresaSeleccionada.Substring(0, EmpresaSeleccionada.IndexOf(';'));
            return EmpresaSeleccionada;
        }
        #endregion

        protected override void OnLoadComplete(EventArgs e)
        {
            // Checked only on the initial GET: a signed-in user whose UserID is not among the
            // active sessions, and whose role is not "PA", loses the session and is sent to login.
            // Requests with no credentials are not checked.
            if (!IsPostBack)
            {
                Dictionary<int, string> result = new SecurityController().GetActiveSessions();
                if(CurrentCredentials != null)
                    if (!result.ContainsKey(this.CurrentCredentials.UserID) && CurrentCredentials.Codigo_Rol != "PA")
                    {
                        Session.Abandon();
                        FormsAuthentication.SignOut();
                        FormsAuthentication.RedirectToLoginPage();
                    }
            }
        }
    }
}
