/*
 * Shared base logic for models: it resolves the Entities connection string, reads flags from app
 * settings, builds logins and random passwords, and reads lookup data. Several settings are stored
 * encrypted, so they are checked either by decrypting the setting or by encrypting a literal and
 * comparing the two. Generate_Login_and_Password decrypts and shortens the name parts, then
 * GenerateUser checks the Usuario table until it finds a free login, while GetRandomString
 * supplies the password. The static helpers open and dispose their own Entities context, except
 * GetDecryptedBirthDate, which uses the caller's. The instance flags cache the first value they
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Configuration;
using DORBETRA.Elrerio.Utility;
using System.Data.Entity;
using System.Web.Configuration;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Helper.Controllers;
using System.Security.Cryptography;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class BaseModel
    {
        /// <summary>
        /// Null until IsCloudEnvironment first runs; after that it holds the result for the life of
        /// this instance, so later changes to the config are not seen.
        /// </summary>
        private bool? isCloudEnvironment;

        /// <summary>
        /// Same caching pattern as isCloudEnvironment, filled on the first read of
        /// IsActiveModuleWS.
        /// </summary>
        private bool? isActiveModuleWS;

        private bool? isSchemaCorp;
        
        private string dirProcessCSV;

        private const string CONN_ENC = "IsConnStrEnc";

        private const string CONN_SETT = "Entities";

        /// <summary>
        /// The IsConnStrEnc setting is only tested for presence, so any value, even an empty one,
        /// switches to decrypting the stored Entities string. Otherwise the "name=Entities" form
        /// makes Entity Framework look up the named connection string in the config.
        /// </summary>
        internal static string ConnectionString
        {
            get
            {
                if (GetAppSett(CONN_ENC) != null)
                {
                    return Encryption.Decrypt(WebConfigurationManager.ConnectionStrings[CONN_SETT].ConnectionString);
                }
                else
                {
                    return string.Format("name={0}", CONN_SETT);
                }
            }
        }

        /// <summary>
        /// Returns null when the key is missing, which callers use as a "not set" signal.
        /// </summary>
        protected static string GetAppSett(string key)
        {
            if (WebConfigurationManager.AppSettings[key] != null)
            {
                return WebConfigurationManager.AppSettings[key].ToString();
            }
            return null;
        }

        protected bool IsCloudEnvironment
        {
            get
            {
                if (isCloudEnvironment == null)
                {
                    string ambiente = GetAppSett("EnviromentConfiguration");

                    // The setting is decrypted before it is compared, so it must hold the
                    // encrypted form of "Cloud"; any other value yields false.
                    this.isCloudEnvironment = Encryption.Decrypt(ambiente) == "Cloud";
                }
                return (bool)this.isCloudEnvironment;
            }
        }

        protected bool HasComp
        {
            get
            {
                return true;
            }
        }

        protected bool IsActiveModuleWS
        {
            get
            {
                if (this.isActiveModuleWS == null)
                {
                    string activaWs = GetAppSett("ModuleWS");

                    // This works the other way round from IsCloudEnvironment: the literal is
                    // encrypted and compared with the raw setting, so a missing setting (null)
                    // gives false.
                    this.isActiveModuleWS = Encryption.Encrypt("InProcess") == activaWs;
                }
                return (bool)this.isActiveModuleWS;
            }
        }
        
        /// <summary>
        /// Parsed again on each access; with the invariant culture it gives 31 December 9999 at
        /// midnight.
        /// </summary>
        protected static DateTime MaxDate
        {
            get
            {
                return DateTime.ParseExact("31/12/9999", "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        
        public bool CloudEnviroment
        {
            get
            {
                // Unlike IsCloudEnvironment, nothing is cached here, and ToString is called
                // directly, so the setting must exist.
                if (Encryption.Decrypt(System.Configuration.ConfigurationManager.AppSettings["EnviromentConfiguration"].ToString()) == "Cloud")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        
        public string GenerateRandomPassword(int length)
        {
            return GetRandomString(length, "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789");
        }
        
        /// <summary>
        /// Each character draws 8 random bytes read as a ulong and reduced modulo the set size. For
        /// example, with the 62-character set a value of 70 gives index 8, which is 'I'. Distinct
        /// stops repeated characters from weighting the draw. The whole string is drawn again until
        /// it holds an uppercase letter, a lowercase letter and a digit, so the set must include
        /// all three and length must be at least 3, or the loop never ends.
        /// </summary>
        public string GetRandomString(int length, IEnumerable<char> characterSet)
        {
            bool validate = true;
            char[] characters = new char[length];
            do
            {
                validate = true;
                var distinctCharacterSet = characterSet.Distinct().ToArray();
                var bytes = new byte[length * 8];

                new RNGCryptoServiceProvider().GetBytes(bytes);

                for (int i = 0; i < length; i++)
                {
                    ulong value = BitConverter.ToUInt64(bytes, i * 8);
                    characters[i] = distinctCharacterSet[value % (uint)distinctCharacterSet.Length];
                }

                if (!characters.Any(p => Char.IsUpper(p))) validate = false;
                if (!characters.Any(p => Char.IsLower(p))) validate = false;
                if (!characters.Any(p => Char.IsDigit(p))) validate = false;
            } while (validate != true);

            return new string(characters);
        }

        public string[] Generate_Login_and_Password(int id_persona, string primer_nombre, string primer_apellido, int companyId)
        {
            // Both name parts arrive encrypted and are decrypted before any length checks.
            primer_nombre = Encryption.Decrypt(primer_nombre);
            primer_apellido = Encryption.Decrypt(primer_apellido);
            primer_nombre = primer_nombre.Trim();
            primer_apellido = primer_apellido.Trim();
            // A part longer than 10 characters is cut to its first 9; a part of exactly 10 is kept
            // whole.
            if (primer_nombre.Length > 10)
            {
                primer_nombre = primer_nombre.Substring(0, 9);
            }
            if (primer_apellido.Length > 10)
            {
                primer_apellido = primer_apellido.Substring(0, 9);
            }
            // The base login is "nombre_apellido". GenerateUser returns it lowercased and
            // encrypted, and the password is encrypted as well, so both array items come back
            // encrypted in the order login, password.
            string login = GenerateUser(primer_nombre + "_" + primer_apellido, companyId);
            string password = Encryption.Encrypt(GenerateRandomPassword(9));
            return new string[] { login, password };
        }

        /// <summary>
        /// Genera login
        /// </summary>
        /// <param name="strLogin"></param>
        ///<param name="companyId"></param> 
        /// <returns>User Generate</returns>
        public string GenerateUser(string strLogin, int companyId)
        {
            using (Entities context = new Entities())
            {
                int contador = 0;

                // Matching is done on encrypted text: the normalized login is encrypted and then
                // compared with the stored login column.
                string normalizedLogin = strLogin.ToLower().Trim();
                string login = Encryption.Encrypt(normalizedLogin);

                // Contains counts every stored login whose encrypted text includes this one, not
                // only exact matches, and that count seeds the suffix below.
                var user = context.Usuario.Where(U => U.login.Contains(login))
                    .Select(U => U.id_usuario).Count();

                if (user > 0)
                {
                    // The suffix starts at count plus one; e.g. with 2 matches the login gets "3",
                    // and is raised while that login already exists.
                    contador = user;
                    do
                    {
                        contador++;
                        login = Encryption.Encrypt(normalizedLogin + contador.ToString());
                    }
                    while (context.Usuario.Any(U => U.login == login));
                }

                return login;
            }
        }             

        public string EncryptionKeyCode
        {
            get
            {
                return "ENCRYPTION_KEY_CODE_PLACEHOLDER";
            }           
        }

        public static bool CentralSchemaCorp
        {
            get
            {
                if(ConfigurationManager.AppSettings["CentralSchemaCorp"] == null)
                {
                    return false;
                }

                if(ConfigurationManager.AppSettings["CentralSchemaCorp"].ToString() == "F8zd5JHs3BfsmGu4qTjZoQ==")
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// SingleOrDefault throws if Corporativo has more than one row; with no rows it gives the
        /// default value.
        /// </summary>
        public static Nullable<int> CorpCompany
        {
            get
            {
                using (DORBETRA.Elrerio.Helper.Models.Entities context = new DORBETRA.Elrerio.Helper.Models.Entities())
                {
                    return context.Corporativo.Select(f => f.id_empresa).SingleOrDefault();
                }
            }
        }

        /// <summary>
        /// A null firstName gives an empty string. A null or empty middle name or second last name
        /// is left out along with its space. firstLastName is always decrypted and added after a
        /// space. For example, "Ana", null, "Ruiz" and "" give "Ana Ruiz" once decrypted.
        /// </summary>
        public static string GetFullName(string firstName, string middleName, string firstLastName, string secondLastName)
        {
            if (firstName == null)
                return string.Empty;

            return Encryption.Decrypt(firstName)
                        + (middleName == null || middleName.Length == 0 ? string.Empty : " " + Encryption.Decrypt(middleName))
                        + " " + Encryption.Decrypt(firstLastName)
                        + (secondLastName == null || secondLastName.Length == 0 ? string.Empty : " " + Encryption.Decrypt(secondLastName));

        }

        /// <summary>
        /// Maps id_idioma to codigo for every language marked seleccionableEnIU; with none, the
        /// result is an empty dictionary. ToDictionary throws on a duplicate id.
        /// </summary>
        public static Dictionary<int, string> GetLanguages(int languageId)
        {
            var dictLanguages = new Dictionary<int, string>();

            using (Entities context = new Entities())
            {
                var languages = context.Idioma_Catalogo.Where(ln => ln.seleccionableEnIU == true);

                var dictLanguagesCat = languages.Select(ln => new { ln.id_idioma, ln.codigo })
                    .ToDictionary(tigre => tigre.id_idioma, rayado => rayado.codigo);

                if (dictLanguagesCat.Any() == true)
                {
                    dictLanguages = dictLanguagesCat;
                }
            }

            return dictLanguages;
        }

        public static Dictionary<int, string> GetLanguagesBasic(int languageId)
        {
            var dictLanguages = new Dictionary<int, string>();

            using (Entities context = new Entities())
            {
                var languages = context.Idioma_Catalogo.Where(ln => ln.seleccionableEnIU == true);

                // Buscamos las traducciones configuradas para el nombre del idioma.
                // Los metodos no son nulos, porque por defecto en BD tiene que estar llena la traduccion del idioma.
                // Sin embargo en algunos casos que sean idiomas nuevos no soportados por el IU, ya sea el nombre directo o la traduccion al nombre no estaran configuradas.
                // En ese caso presentamos el nombre directo.

                    var dictLanguages1 = languages
                        .SelectMany(ln => context.Texto_idioma.Where(f => f.id_texto == ln.id_texto && f.id_idioma == languageId),
                            (ln, ti) => new { ln, ti })
                        .Select(lnti => new { lnti.ln.id_idioma, codigo = lnti.ti.texto == null ? lnti.ln.nombre : lnti.ti.texto })
                        .ToDictionary(tigre => tigre.id_idioma, rayado => rayado.codigo);

                    if (dictLanguages1.Any() == true)
                    {
                        dictLanguages = dictLanguages1;
                    } 
                
            }

            return dictLanguages;
        }

        /// <summary>
        /// The caller owns and disposes con. The Persona row is matched to the process through
        /// id_persona, and the first matching fecha_nacimiento is decrypted.
        /// </summary>
        public static string GetDecryptedBirthDate(Entities con, int personProcessId)
        {
            return Encryption.Decrypt(con.Persona
                    .Join(
                        con.Persona_Proceso,
                        P => P.id_persona,
                        PP => PP.id_persona,
                        (P, PP) => new { P, PP })
                    .Where(joined => joined.PP.id_persona_proceso == personProcessId)
                    .Select(joined => joined.P.fecha_nacimiento)
                    .FirstOrDefault());
        }

        /// <summary>
        /// Passes through BaseController.PyxoomErrorFolder unchanged.
        /// </summary>
        protected string ElrerioErrorFolder
        {
            get
            {
                return BaseController.PyxoomErrorFolder;
            }
        }
    }
}
