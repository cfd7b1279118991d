/*
 * Resolves the current user's language from the ASP.NET session, defaulting to "es-MX", and uses
 * it to look up resource strings and cached CultureInfo objects. GetString and
 * GetCurrentCultureInfo both go through GetCurrentLanguage, so they need a current HttpContext
 * with session state. A private reader parses an app setting once and keeps the result in a static
 * field.
 */
using System.Collections;
using System.Text;
using System.Web;
using System.Resources;
using System.Globalization;
using System.Reflection;

namespace MultiLanguage.Utils
{
	public class MultiLangUtils
	{
		#region fields
		public const string WEBCONFIG_USE_CULTURE_AS_LANGUAGE = "WebConfig.MultiLanguage.UserCultureAsLanguage";
		public const string WEBCONFIG_MULTILANGUTILS_RESOURCES_FOLDER = "WebConfig.MultiLanguage.ResourcesFolder";
		public const string SESSION_MULTILANGUTILS_CULTURE_INFO = "Session.MultiLanguage.CultureInfo";
		private static readonly MultiLangUtils _instance = new MultiLangUtils();
		private static Hashtable _cultureInfos = new Hashtable();
		private static Hashtable _resources = new Hashtable();
		private static bool? _useCultureAsLanguage = null;
		#endregion fields

		#region singleton
		public static MultiLangUtils Instance
		{
			get { return _instance; }
		}
		private MultiLangUtils() { }
		#endregion

		#region metodos privados
		private static bool useCultureAsLanguage()
		{
			// Parsed once: "true"/"false" set the flag, an integer counts as true only when it is
			// 1, and a missing, empty or unparseable value gives false.
			if (!_useCultureAsLanguage.HasValue)
			{
				string config = System.Configuration.ConfigurationManager.AppSettings[WEBCONFIG_USE_CULTURE_AS_LANGUAGE];

				if (string.IsNullOrEmpty(config))
				{
					_useCultureAsLanguage = false;
				}
				else
				{
					bool result;
					if (bool.TryParse(config, out result))
					{
						_useCultureAsLanguage = result;
					}
					else
					{
						int value;
						if (int.TryParse(config, out value))
						{
							_useCultureAsLanguage = value == 1;
						}
						else
						{
							_useCultureAsLanguage = false;
						}
					}
				}
			}

			return _useCultureAsLanguage.Value;
		}
		#endregion metodos privados

		#region Methods
		public static string GetString(string name)
		{
			string culture = GetCurrentLanguage();
			// For "es-MX" the base name is "MultiLanguageControls.es-MX", so each culture has its
			// own resource set in this assembly.
			ResourceManager resman = new ResourceManager("MultiLanguageControls." + culture, Assembly.GetExecutingAssembly());

			return resman.GetString(name, new CultureInfo(culture));
		}
		public static string GetCurrentLanguage()
		{
			string culture = HttpContext.Current.Session[SESSION_MULTILANGUTILS_CULTURE_INFO] as string;

			if (culture == null)
			{
				// The default is written back, so later calls in the session return the same
				// value.
				HttpContext.Current.Session[SESSION_MULTILANGUTILS_CULTURE_INFO] = culture = "es-MX";
			}

			return culture;
		}
		public static CultureInfo GetCurrentCultureInfo()
		{
			string culture = GetCurrentLanguage();
			// A cache miss creates the specific culture and stores it under its name for reuse.
			CultureInfo info = _cultureInfos[culture] as CultureInfo;
			if (info == null)
			{
				_cultureInfos[culture] = info = CultureInfo.CreateSpecificCulture(culture);
			}
			return info;
		}
		#endregion
	}
}
