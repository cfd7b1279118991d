using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using DORBETRA.Elrerio.Model;
using DORBETRA.Elrerio.Model.LINQExtensions;
using DORBETRA.Elrerio.Utility;
using Model.Interfaces;
using System.ServiceModel;
using System.Data.Linq.SqlClient;
using System.Web.UI;
using System.Data;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelBase
    {
        /// <summary>
        /// Represents person status.
        /// </summary>
        public enum PersonStatusCode
        {
            DIA = 1,
            CON = 2,
            DES = 3,
            BOL = 4
        };

        /// <summary>
        /// Represents process status.
        /// </summary>
        public enum ProcessStatusCode
        {
            ABT = 1,
            CER = 2
        };

        /// <summary>
        /// Represents vacancy status.
        /// </summary>
        public enum VacancyStatusCode
        {
            ACT = 1,
            PEN = 2,
            CON = 3,
            CAN = 4
        };

        /// <summary>
        /// Variable que almacena el número de la empresa corporativo.
        /// </summary>
        private int corporativo = 2;

        /// <summary>
        /// Property used in the encryption/decryption mechanism.
        /// </summary>
        public string EncryptionKeyCode
        {
            get
            {
                string sEncryptionKeyCode = string.Empty;

                sEncryptionKeyCode = "ENCRYPTION_KEY_PLACEHOLDER";

                return sEncryptionKeyCode;
            }
        }

        /// <summary>
        /// Static version of the EncryptionKeyCode property.
        /// </summary>
        public static string sEncryptionKeyCode
        {
            get
            {
                string sEncryptionKeyCode = string.Empty;

                sEncryptionKeyCode = "ENCRYPTION_KEY_PLACEHOLDER";

                return sEncryptionKeyCode;
            }
        }

        /// <summary>
        /// Retorna la fecha máxima en que es válida la relación entre una Empresa y Entidad.
        /// </summary>
        public DateTime MaxDate { get { return DateTime.ParseExact("31/12/9999", "dd/MM/yyyy", null); } }

        /// <summary>
        /// Verifica que tipo de entorno se ha configurado.
        /// </summary>
        public bool CloudEnviroment
        {
            get
            {
                // The key must be present, because a missing key makes ToString throw. Since
                // Decrypt returns its input when decryption fails, a plain "Cloud" value matches
                // too. The comparison is case-sensitive.
                string enviromentConfiguration = Decrypt(ConfigurationManager.AppSettings["EnviromentConfiguration"].ToString());

                return enviromentConfiguration == "Cloud" ? true : false;
            }
        }

        /// <summary>
        /// Verifica que se trata del producto Elrerio Lite.
        /// </summary>
        public bool ProductLite
        {
            get
            {
                // A missing key means false. Otherwise the raw setting is compared with a fixed
                // encrypted literal, without decrypting it.
                if (ConfigurationManager.AppSettings["ProductLite"] == null)
                {
                    return false;
                }

                string productLite = ConfigurationManager.AppSettings["ProductLite"].ToString();

                return productLite == "F8zd5JHs3BfsmGu4qTjZoQ==" ? true : false;
            }
        }

        /// <summary>
        /// Logs the exceptions raised as SQL errors.
        /// </summary>
        /// <param name="ex"></param>
        public static void LogSQLExceptions(Exception ex)
        {
            // The data context is used only to read its connection string. The insert runs on a
            // separate SqlConnection. Nothing here catches errors, so a failure to open or insert
            // reaches the caller.
            string sConnectionString = "";

            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                sConnectionString = context.Connection.ConnectionString;
            }

            if (sConnectionString != string.Empty)
            {
                using (System.Data.SqlClient.SqlConnection strCn = new System.Data.SqlClient.SqlConnection(sConnectionString))
                {
                    try
                    {
                        strCn.Open();

                        using (System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand())
                        {
                            // The mensaje column gets the full text of the inner exception when
                            // there is one. The excepcion column always gets the outer exception's
                            // Message. The log type is always 0.
                            var Logger = new
                            {
                                logtypeId = 0,
                                date = DateTime.Now,
                                message = ex.InnerException != null ? ex.InnerException.ToString() : ex.ToString(),
                                exception = ex.Message
                            };

                            sqlCmd.Parameters.Clear();
                            sqlCmd.Connection = strCn;
                            sqlCmd.CommandText = "insert into ElrerioUser.Logueo(id_tipo_log,fecha,mensaje,excepcion) values(@id_tipo_log,@fecha,@mensaje,@excepcion)";
                            sqlCmd.Parameters.AddWithValue("@id_tipo_log", Logger.logtypeId);
                            sqlCmd.Parameters.AddWithValue("@fecha", Logger.date);
                            sqlCmd.Parameters.AddWithValue("@mensaje", Logger.message);
                            sqlCmd.Parameters.AddWithValue("@excepcion", Logger.exception);

                            sqlCmd.ExecuteNonQuery();
                        }
                    }
                    finally
                    {
                        strCn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Logs the exceptions raised as SQL errors.
        /// </summary>
        /// <param name="messageException"></param>
        /// <param name="TipoError"></param>
        public static void LogSQLExceptions(string messageException, int TipoError = 4)
        {
            string sConnectionString = "";

            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                sConnectionString = context.Connection.ConnectionString;
            }

            if (sConnectionString != string.Empty)
            {
                using (System.Data.SqlClient.SqlConnection strCn = new System.Data.SqlClient.SqlConnection(sConnectionString))
                {
                    try
                    {
                        strCn.Open();

                        using (System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand())
                        {
                            // The same text goes into both mensaje and excepcion. The log type
                            // defaults to 4.
                            var Logger = new
                            {
                                logtypeId = TipoError,
                                date = DateTime.Now,
                                message = messageException,
                                exception = messageException
                            };

                            sqlCmd.Parameters.Clear();
                            sqlCmd.Connection = strCn;
                            sqlCmd.CommandText = "insert into ElrerioUser.Logueo(id_tipo_log,fecha,mensaje,excepcion) values(@id_tipo_log,@fecha,@mensaje,@excepcion)";
                            sqlCmd.Parameters.AddWithValue("@id_tipo_log", Logger.logtypeId);
                            sqlCmd.Parameters.AddWithValue("@fecha", Logger.date);
                            sqlCmd.Parameters.AddWithValue("@mensaje", Logger.message);
                            sqlCmd.Parameters.AddWithValue("@excepcion", Logger.exception);

                            sqlCmd.ExecuteNonQuery();
                        }
                    }
                    finally
                    {
                        strCn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Verifica que el proyecto este realizando los procesos sobre unicamente la empresa id numero 2 (Corporativo)
        /// </summary>
        public bool CentralSchemaCorp
        {
            get
            {
                // Same rule as ProductLite: a missing key gives false, and the raw value is
                // compared with the same fixed literal.
                if (ConfigurationManager.AppSettings["CentralSchemaCorp"] == null)
                {
                    return false;
                }

                string centralSchemaCorp = ConfigurationManager.AppSettings["CentralSchemaCorp"].ToString();

                return centralSchemaCorp == "F8zd5JHs3BfsmGu4qTjZoQ==" ? true : false;
            }
        }

        /// <summary>
        /// Verifica si el modulo de webservice a sistemas externos esta activado o no
        /// </summary>
        /// <returns>Booleano representando el modulo activo o no</returns>
        public bool IsActiveModuleWS()
        {
            // The setting must hold the encrypted form of "InProcess". A plain "InProcess" does
            // not match.
            if (ConfigurationManager.AppSettings["ModuleWS"] == null)
            {
                return false;
            }

            string getDcWsStatus = ConfigurationManager.AppSettings["ModuleWS"].ToString();

            return Encrypt("InProcess") == getDcWsStatus;
        }

        /// <summary>
        /// Verifica si la notificación al sistema externo esta activada o no
        /// </summary>
        /// <returns>Booleano representando el modulo activo o no</returns>
        public bool NotificateValriNorModuleWS()
        {
            // The setting must hold the encrypted form of "Active". A missing key gives false.
            string getValriNorNotificate = ConfigurationManager.AppSettings["ValriNorNotificate"];

            if (getValriNorNotificate == null)
            {
                return false;
            }

            string getDcWsStatus = getValriNorNotificate.ToString();

            return Encrypt("Active") == getDcWsStatus;
        }

        /// <summary>
        /// Get the company ID of the corporativo schema if the configuration settings is on.
        /// </summary>
        /// <param name="companyOrig"></param>
        /// <returns></returns>
        public int GetCompanyIDCorp(int companyOrig)
        {
            //if CentalSchemaCorp es verdadero, entonces se envía el 2 de empresa corporativo.
            if (CentralSchemaCorp)
                return corporativo;
            else
                return companyOrig;
        }

        #region Encrypt/Decrypt Functions

        /// <summary>
        /// Encrypts a given text.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string Encrypt(string text)
        {
            // Null and empty strings are returned unchanged instead of being encrypted.
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            return AES.Encrypt(text);
        }

        /// <summary>
        /// Decrypts a given encrypted text.
        /// </summary>
        /// <param name="decryptedText"></param>
        /// <returns></returns>
        public string Decrypt(string decryptedText)
        {
            // Any failure returns the input unchanged, so values stored as plain text pass through
            // as they are.
            try
            {
                return AES.Decrypt(decryptedText);
            }
            catch
            {
                //This exception handling mechanism is necessary while the database doesn't have encrypt information.
                return decryptedText;
            }
        }

        /// <summary>
        /// Static version of the Encrypt function.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string sEncrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            return AES.Encrypt(text);
        }

        /// <summary>
        /// Static version of the Decrypt function.
        /// </summary>
        /// <param name="decryptedText"></param>
        /// <returns></returns>
        public static string sDecrypt(string decryptedText)
        {
            try
            {
                return AES.Decrypt(decryptedText);
            }
            catch
            {
                //This exception handling mechanism is necessary while the database doesn't have encrypt information.
                return decryptedText;
            }
        }

        /// <summary>
        /// Gets the full name given a first name, middle name, first last name and second last name.
        /// </summary>
        /// <param name="firstName"></param>
        /// <param name="middleName"></param>
        /// <param name="firstLastName"></param>
        /// <param name="secondLastName"></param>
        /// <returns></returns>
        protected string GetFullName(string firstName, string middleName, string firstLastName, string secondLastName)
        {
            // A null firstName gives an empty string. Middle and second last names are skipped
            // when null or empty, but firstLastName is always added after a space. For "Ana", "",
            // "López", "Ruiz" the result is "Ana López Ruiz".
            if (firstName != null)
            {
                return Decrypt(firstName) +
                    ((middleName != null && middleName.Length > 0) ? " " + Decrypt(middleName) : string.Empty) +
                    " " + Decrypt(firstLastName) +
                    ((secondLastName != null && secondLastName.Length > 0) ? " " + Decrypt(secondLastName) : string.Empty);
            }
            else
            {
                return string.Empty;
            }


        }

        /// <summary>
        /// Gets the decryption desencryption so that appears well in SQL query
        /// </summary>
        /// <param name="sTexto"></param>
        /// <returns></returns>
        public static string DecryptSql(string sTexto)
        {
            DESCryptoServiceProvider cryptic = new DESCryptoServiceProvider();
            MemoryStream MStream = new MemoryStream();
            ModelBase mBase = new ModelBase();

            // Null or empty input is returned as is. Any other input must be Base64, or
            // Convert.FromBase64String throws. Unlike Decrypt, no failure here is caught.
            if (string.IsNullOrEmpty(sTexto))
                return sTexto;

            cryptic = new DESCryptoServiceProvider();
            MStream.Position = 0;
            MStream = new MemoryStream(Convert.FromBase64String(sTexto));

            CryptoStream myCryptoStream = null;

            // The ASCII bytes of EncryptionKeyCode are passed to CreateDecryptor in both the key
            // and IV positions.
            myCryptoStream = new CryptoStream(MStream, cryptic.CreateDecryptor(ASCIIEncoding.ASCII.GetBytes(mBase.EncryptionKeyCode), ASCIIEncoding.ASCII.GetBytes(mBase.EncryptionKeyCode)), CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(myCryptoStream);

            return sr.ReadToEnd();
        }

        /// <summary>
        /// Gets the decryption desencryption so that appears well in SQL query
        /// </summary>
        /// <param name="fullName"></param>
        /// <returns></returns>
        public string GetDecryptFullName(string fullName)
        {
            string FullName = string.Empty;

            if (fullName == null)
                return FullName;

            // Splits on single spaces and decrypts each part separately. The result always ends
            // with one trailing space, so "a b" becomes "A B ".
            string[] encryptedName = fullName.Split(' ');

            foreach (string name in encryptedName)
            {
                FullName = FullName + Decrypt(name);
                FullName = FullName + " ";
            }

            return FullName;
        }

        /// <summary>
        /// Gets the fullname decrypted so that appears well in SQL query
        /// </summary>
        /// <param name="firstName"></param>
        /// <param name="middleName"></param>
        /// <param name="firstLastName"></param>
        /// <param name="secondLastName"></param>
        /// <returns></returns>
        public static string GetFullNameSql(string firstName, string middleName, string firstLastName, string secondLastName)
        {
            if (firstName != null)
            {
                // Uses DecryptSql, so any non-Base64 part throws instead of being returned
                // unchanged.
                return DecryptSql(firstName) +
                    ((middleName != null && middleName.Length > 0) ? " " + DecryptSql(middleName) : string.Empty) +
                    " " + DecryptSql(firstLastName) +
                    ((secondLastName != null && secondLastName.Length > 0) ? " " + DecryptSql(secondLastName) : string.Empty);
            }
            else
            {
                return string.Empty;
            }
        }

        #endregion

        #region Account Generation

        /// <summary>
        /// Genera un login y password random basado en el nombre de la persona.
        /// </summary>
        /// <param name="currentPerson">Persona</param>
        /// <returns>String[]</returns>
        public string[] GenerateAccount(Persona currentPerson)
        {
            string[] sAccount = new string[2];
            string sPassword = string.Empty;

            // The stored name parts are decrypted before building "first_last"; GenerateUser then
            // encrypts the result again.
            string sUser = Decrypt(currentPerson.primer_nombre) + "_" + Decrypt(currentPerson.apellido_paterno);

            //Generación del Login.
            sUser = GenerateUser(sUser, currentPerson.id_empresa);

            //Generación del password.
            sPassword = Encrypt(GenerateRandomPassword(9));

            // Slot 0 holds the encrypted login and slot 1 the encrypted 9-character password.
            // Callers rely on this order.
            sAccount[0] = sUser;
            sAccount[1] = sPassword;

            return sAccount;
        }

        /// <summary>
        /// Genera un nombre de usuario a partir del parámetro que recibe.
        /// </summary>
        /// <param name="strLogin">String</param>
        /// <returns>LOGIN : String</returns>
        public string GenerateUser(string strLogin, int companyId)
        {
            // Returns the encrypted login, not the plain one. When no stored login contains the
            // encrypted lowercase form, that form is returned unchanged. Otherwise a number is
            // appended to strLogin, starting at the match count plus one and rising until no user
            // has exactly that login. With two matches, the first candidate is strLogin followed
            // by 3.
            int counter = 0;
            int total;

            using (ElrerioDataContext dc = new ElrerioDataContext())
            {

                var login = Encrypt(strLogin.ToLower());

                total = (from U in dc.Usuario
                         where U.login.Contains(login)
                         select U.id_usuario).Count();

                if (total > 0)
                {
                    counter = total + 1;
                    login = Encrypt(strLogin + counter.ToString());
                    // Each candidate is checked for an exact match, so the counter rises past
                    // numbers that are already taken.
                    while (dc.Usuario.Any(U => U.login == login))
                    {
                        counter++;
                        login = Encrypt(strLogin + counter.ToString());
                    }
                }

                return login;
            }

        }

        /// <summary>
        /// Genera un password random, mediante el número de caracteres que se indique con el primer parámetro.
        /// Genera un password aleatorio, este método cumple con todos los requisitos de seguridad especificados en la política de password's, ya que se asegura
        /// que siempre contiene mayúsculas y números.
        /// </summary>
        /// <param name="length">Longitud del password a generar.</param>
        /// <returns></returns>
        public string GenerateRandomPassword(int length)
        {
            return GetRandomString(length, "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789");

        }

        /// <summary>
        /// Genera un arreglo de caracteres random.
        /// </summary>
        /// <param name="length">Entero</param>
        /// <param name="characterSet">IEnumerable<char></param>
        /// <returns>String</returns>
        public string GetRandomString(int length, IEnumerable<char> characterSet)
        {
            // Draws the whole string again until it holds at least one uppercase letter, one
            // lowercase letter and one digit. A length below 3, or a character set lacking any of
            // those three classes, can never pass, so the loop would never end.
            bool strongPassword = true;

            var characterArray = new char[length];

            do
            {
                strongPassword = true;

                // Distinct drops repeated characters, so a character listed twice is not drawn
                // more often than the others.
                var distinctCharacterArray = characterSet.Distinct().ToArray();
                var bytes = new byte[length * 8];

                new RNGCryptoServiceProvider().GetBytes(bytes);

                for (var i = 0; i < length; i++)
                {
                    // Each position uses its own 8 random bytes read as an unsigned 64-bit number
                    // and reduced modulo the set size. With the 62-character password set, a value
                    // of 125 picks index 1.
                    var value = BitConverter.ToUInt64(bytes, i * 8);
                    characterArray[i] = distinctCharacterArray[value % (uint)distinctCharacterArray.Length];
                }

                //El password se regenerará si no se cumple con alguna de las tres siguientes condiciones:
                //1. El pass contiene mayúsculas
                //2. El pass contiene minúsculas
                //3. El pass contiene números

                if (!characterArray.Any(p => Char.IsUpper(p)))
                    strongPassword = false;

                if (!characterArray.Any(p => Char.IsLower(p)))
                    strongPassword = false;

                if (!characterArray.Any(p => Char.IsDigit(p)))
                    strongPassword = false;

            } while (!strongPassword);

            return new string(characterArray);
        }
        #endregion

        #region Estructure
        /// <summary>
        /// Obtiene la ruta de la Unidad Administrativa a partir de un ID específico.
        /// </summary>
        /// <param name="elementID">Número de ID que el usuario desea buscar.</param>
        /// <returns></returns>
        public string GetEstructurePath(int elementID)
        {
            // Builds the path from the top ancestor down to the element, joined by "»". For an
            // element Ventas under Comercial under Corporativo, the result is
            // "Corporativo»Comercial»Ventas". It returns an empty string when elementID is 0 or
            // does not match exactly one row.
            using (ElrerioDataContext dc = new ElrerioDataContext())
            {
                string myResult = string.Empty;
              
                    var parentID = elementID;
                    var index = 1;
                    var loop = false;
                    var Path = string.Empty;

                    if (parentID != 0)
                    {
                        var inputQuery = (from EOR in dc.Elemento_Unidad_Administrativa
                                          where EOR.id_elemento_ua == parentID
                                          select new
                                          {
                                              index = index,
                                              id_children_element = EOR.id_elemento_ua,
                                              children_name = EOR.nombre,
                                              parent_element_id = EOR.id_elemento_ua_padre
                                          }).ToList();

                        if (inputQuery.ToList().Count() == 1)
                        {
                            var intCurrentParentID = inputQuery.ToList()[0].parent_element_id == null ? 0 : inputQuery.ToList()[0].parent_element_id.Value;

                            // Walks up one parent per pass and stops at the first id with no row.
                            // A null parent is mapped to 0 first. A cycle in the parent chain
                            // would make this loop forever.
                            for (loop = true; loop == true; )
                            {
                                // index grows with each ancestor, so sorting by it in descending
                                // order puts the top ancestor first.
                                index++;

                                var query = (from EOZ in dc.Elemento_Unidad_Administrativa
                                             where EOZ.id_elemento_ua == intCurrentParentID
                                             select new
                                             {
                                                 index = index,
                                                 id_children_element = EOZ.id_elemento_ua,
                                                 children_name = EOZ.nombre,
                                                 parent_element_id = EOZ.id_elemento_ua_padre
                                             }).ToList();

                                if (query.Count > 0)
                                {
                                    inputQuery.Add(new
                                    {
                                        index = query[0].index,
                                        id_children_element = query[0].id_children_element,
                                        children_name = query[0].children_name,
                                        parent_element_id = query[0].parent_element_id
                                    });

                                    intCurrentParentID = query[0].parent_element_id == null ? 0 : query[0].parent_element_id.Value;
                                    loop = true;
                                }
                                else
                                {
                                    loop = false;
                                }
                            }

                            var ordered = inputQuery.OrderByDescending(Q => Q.index).Select(Q => new
                            {
                                index = Q.index,
                                id_children_element = Q.id_children_element,
                                children_name = Q.children_name,
                                parent_element_id = Q.parent_element_id
                            });

                            foreach (var oQuery in ordered)
                            {
                                Path = Path + oQuery.children_name + "»";
                            }
                            // Removes the trailing separator. Path is never empty here because at
                            // least the starting element was added.
                            Path = Path.Substring(0, Path.Length - 1);
                        }
                    }
                    myResult = Path;
         
                return myResult;
            }
        }
        #endregion

        #region Utility Functions

        /// <summary>
        /// Calculates the percentage given a total value and a current value.
        /// </summary>
        /// <param name="totalValue"></param>
        /// <param name="currentValue"></param>
        /// <returns></returns>
        public double CalculatePercentage(int totalValue, int currentValue, bool getExcedent)
        {
            double resultValue = 0;

            if (totalValue != 0)
            {
                // The excedent branch uses integer arithmetic, so it yields whole numbers only.
                // Current 4 of total 3 gives 400 / 3 = 133, minus 100 = 33. currentValue * 100
                // overflows int above 21,474,836. The other branch converts to double first and
                // gives 75.0 for 3 of 4. A total of 0 always returns 0.
                if (getExcedent)
                    resultValue = ((currentValue * 100) / totalValue) - 100; // Get Excedent (Formuala)
                else
                    resultValue = ((double)currentValue * 100) / (double)totalValue;  // Get Normal (Formula)
            }

            return resultValue;
        }

        /// <summary>
        /// Gets the full name given a PersonID
        /// </summary>
        /// <param name="PersonID"></param>
        /// <returns></returns>
        protected string GetFullNameByPersonID(int PersonID)
        {
            using (ElrerioDataContext dc = new ElrerioDataContext())
            {
                var query = (from P in dc.Persona
                             where P.id_persona == PersonID
                             select new
                             {
                                 // GetFullName cannot be translated to SQL, so LINQ to SQL runs it
                                 // in memory on each row read.
                                 nombre_completo = GetFullName(P.primer_nombre, P.segundo_nombre, P.apellido_paterno, P.apellido_materno)

                             });
                if (query.ToList().Count() > 0)
                    return query.ToList()[0].nombre_completo;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Verifies is the current data is an empty string
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        protected object VerifyEmptyString(string data)
        {
            // Null and "" both become null. Whitespace-only text is kept.
            if (data == null || data.Equals(""))
                return null;
            else
                return data;
        }

        /// <summary>
        /// Gets the amount of workplaces given a vacancy ID and a boolean value which tells if we want workplace for
        /// a specific vacancy or for a vacancy and recruiter.
        /// </summary>
        /// <param name="VacancyID"></param>
        /// <param name="GetForRecruiter"></param>
        /// <returns></returns>
        protected int CountWorkplacesByVacancy(int WorkplaceType, int VacancyID, int RecruiterID, bool GetForRecruiter)
        {
            using (ElrerioDataContext dc = new ElrerioDataContext())
            {
                int workplaces = 0;

                // When GetForRecruiter is false, the recruiter column is compared with itself, so
                // every recruiter of the vacancy is summed.
                var workplaceCount = (from R in dc.Reclutador
                                      join V in dc.Vacante
                                      on R.id_vacante equals V.id_vacante
                                      where V.id_vacante == VacancyID && R.id_reclutador == (GetForRecruiter == false ? R.id_reclutador : RecruiterID)
                                      select new { R.recursos_asignados, R.recursos_contratados });

                // Type 0 returns assigned minus hired, and 0 when the assigned sum is null or 0.
                // With 5 assigned and 2 hired it returns 3. Type 1 returns hired, type 2 returns
                // assigned, and any other type returns 0.
                switch (WorkplaceType)
                {
                    //Asignados
                    case 0:
                        workplaces = (workplaceCount.Sum(c => c.recursos_asignados) == null || workplaceCount.Sum(c => c.recursos_asignados) == 0 ? 0 :
                            (workplaceCount.Sum(c => c.recursos_asignados).Value - workplaceCount.Sum(c => c.recursos_contratados).Value));
                        break;
                    //Contratados
                    case 1:
                        workplaces = (workplaceCount.Sum(c => c.recursos_contratados) == null ? 0 : workplaceCount.Sum(c => c.recursos_contratados).Value);
                        break;
                    //Disponibles
                    case 2:
                        workplaces = (workplaceCount.Sum(c => c.recursos_asignados) == null ? 0 : workplaceCount.Sum(c => c.recursos_asignados).Value);
                        break;
                }

                return workplaces;
            }
        }

        /// <summary>
        /// Counts how many processes with an active status a person has, given a PersonID.
        /// </summary>
        /// <param name="personID"></param>
        /// <returns></returns>
        protected int CountOpenedProcesses(int personID)
        {
            using (ElrerioDataContext dc = new ElrerioDataContext())
            {
                int count = 0;

                // Only processes whose status has bit_activo set are counted.
                var processes = (from PP in dc.Persona_Proceso
                                 join EP in dc.Estatus_Proceso
                                 on PP.id_estatus_proceso equals EP.id_estatus_proceso
                                 where PP.id_persona == personID && EP.bit_activo == true
                                 select PP.id_persona_proceso).Count();

                count = processes;

                return count;
            }
        }

        /// <summary>
        /// Gets the last detail of a requisition where the requisition has not yet been assigned.
        /// </summary>
        /// <param name="requisitionID"></param>
        /// <returns></returns>
        protected int? GetLastRequisitionDetail(int? requisitionID, int? receiverID, bool sentItems)
        {
            using (ElrerioDataContext dc = new ElrerioDataContext())
            {
                int? id_requisicion_flujo = 0;
                // is_rh stays null when receiverID matches no person. The CR/RE branch then never
                // applies.
                bool? is_rh = (from P in dc.Persona
                               where (int?)P.id_persona == receiverID
                               select P.bit_RH).FirstOrDefault(); //cast necesario.

                // When sentItems is false, the recipient must equal receiverID; a null recipient
                // counts as 0. When sentItems is true, the sender must equal receiverID. If the
                // receiver is an RH person and the status code is CR or RE, only rows with no
                // recipient (or recipient 0) match. In every other case the recipient is compared
                // with itself, so the row passes.
                var query = (from RF in dc.Requisicion_Flujo
                             join ER in dc.Estatus_Requisicion
                             on RF.id_estatus equals ER.id_estatus
                             where
                             (RF.id_requisicion == requisitionID) &&
                             ((RF.id_persona_destinatario ?? 0) ==
                                 ((sentItems == false ? receiverID :
                                     (((ER.codigo == "CR" && is_rh == true) || (ER.codigo == "RE" && is_rh == true)) ? 0 : RF.id_persona_destinatario))
                                 ?? RF.id_persona_destinatario)) &&
                             (RF.id_persona_remitente == (sentItems == false ? RF.id_persona_remitente : receiverID))

                             select RF.id_requisicion_flujo);

                // The cast to int? lets Max return null over an empty set instead of throwing.
                // That null becomes 0, so the method returns 0 rather than null when no flow row
                // matches.
                id_requisicion_flujo = query.Max(f => (int?)f) ?? 0;

                return id_requisicion_flujo;
            }
        }

        /// <summary>
        /// Gets a dictionary list with countries, with the "ID_PAIS" as key and the "NOMBRE" as value.
        /// </summary>        
        /// <returns></returns>
        public Dictionary<string, string> GetCountries()
        {
            ElrerioDataContext dc = new ElrerioDataContext();


            var query = from p in dc.Pais
                        select new { id_pais = p.id_pais, nombre = p.nombre };

            return query.ToDictionary(p => p.id_pais.ToString(), q => q.nombre);
        }

        /// <summary>
        /// Gets a dictionary list with states, with the "ID_ESTADO" as key and the "NOMBRE" as value.
        /// This method is overloaded, the second option gets all the states, because a country was not selected.
        /// </summary>
        /// <param name="countryID"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetStates(int countryID)
        {
            using (ElrerioDataContext dc = new ElrerioDataContext())
            {
                var query = from est in dc.Estado
                            where est.id_pais == countryID
                            orderby est.nombre 
                            select new { id_estado = est.id_estado, nombre = est.nombre };

                return query.ToDictionary(p => p.id_estado.ToString(), q => q.nombre);
            }
        }

        /// <summary>
        /// Gets a dictionary list with states, with the "ID_ESTADO" as key and the "NOMBRE" as value.
        /// This method is overloaded, the second option gets all the states, because a country was not selected.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetStates()
        {
            ElrerioDataContext dc = new ElrerioDataContext();

            var query = from est in dc.Estado
                        select new { id_estado = est.id_estado, nombre = est.nombre };

            return query.ToDictionary(p => p.id_estado.ToString(), q => q.nombre);
        }

        /// <summary>
        /// Gets a dictionary list with the cities, with the "ID" of the city as key,
        /// and the "NOMBRE" as value.
        /// This method is overloaded, second option is used when a state has not been selected, and gets all
        /// the cities.
        /// </summary>
        /// <param name="stateID"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetCities(int stateID)
        {
            using (ElrerioDataContext dc = new ElrerioDataContext())
            {
                var query = from ciu in dc.Ciudad
                            where ciu.id_estado == stateID
                            orderby ciu.nombre
                            select new { id_ciudad = ciu.id_ciudad, nombre = ciu.nombre };

                // A state with no cities returns a single "-1" / "Sin Registros" entry instead of
                // an empty dictionary. Callers must treat "-1" as "no selection".
                if (query.Count() == 0)
                {
                    return new Dictionary<string, string> {
                        { "-1", "Sin Registros"}, 
                    };
                }
                else
                {
                    return query.ToDictionary(p => p.id_ciudad.ToString(), q => q.nombre);
                }
            }
        }

        /// <summary>
        /// Gets a dictionary list with the cities, with the "ID" of the city as key,
        /// and the "NOMBRE" as value.
        /// This method is overloaded, second option is used when a state has not been selected, and gets all
        /// the cities.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetCities()
        {
            ElrerioDataContext dc = new ElrerioDataContext();


            var query = from ciu in dc.Ciudad
                        select new { id_ciudad = ciu.id_ciudad, nombre = ciu.nombre };

            return query.ToDictionary(p => p.id_ciudad.ToString(), q => q.nombre);
        }

        /// <summary>
        /// Gets a dictionary list with marital status, with the "EC.ID_ESTADO_CIVIL" as key
        /// and the "TI.TEXTO" as value.
        /// </summary>        
        /// <param name="languageId"></param>
        /// <param name="personID"></param>
        /// <param name="all"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetMaritalStatus(int languageId, int? personID, bool all)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                if (all)
                {
                    // ToDictionary throws on a duplicate key, so each marital status may have only
                    // one text per language.
                    var query = from ec in context.Estado_Civil
                                join ti in context.Texto_idioma
                                on ec.id_texto_descripcion equals ti.id_texto
                                where ti.id_idioma == languageId
                                select new
                                {
                                    id_estado_civil = ec.id_estado_civil,
                                    texto = ti.texto
                                };

                    return query.ToDictionary(p => p.id_estado_civil.ToString(), q => q.texto);
                }
                else
                {
                    // Left join: the person row is kept even when its marital status has no text
                    // in this language. A personID that matches no person gives an empty
                    // dictionary.
                    var query = from per in context.Persona
                                from lj in (from ec in context.Estado_Civil
                                            join ti in context.Texto_idioma
                                            on ec.id_texto_descripcion equals ti.id_texto
                                            where ti.id_idioma == languageId
                                            select new
                                            {
                                                id_estado_civil = ec.id_estado_civil,
                                                texto = ti.texto
                                            }).Where(e => e.id_estado_civil == per.id_estado_civil).DefaultIfEmpty()
                                where per.id_persona == personID
                                select new
                                {
                                    id_estado_civil = lj.id_estado_civil,
                                    id_persona = per.id_persona,
                                    texto = lj.texto
                                };

                    return query.ToDictionary(p => p.id_estado_civil.ToString(), q => q.texto);
                }
            }
        }

        /// <summary>
        /// Gets a dictionary list with schooling levels, with the "ID_ESCOLARIDAD" as key
        /// and the "ID_TEXTO" as value.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetSchoolingLevels()
        {
            ElrerioDataContext dc = new ElrerioDataContext();


            var query = from esc in dc.Escolaridad
                        select new { id_escolaridad = esc.id_escolaridad, id_texto = esc.id_texto };

            // The value is the stored id_texto, not a translated text.
            return query.ToDictionary(p => p.id_escolaridad.ToString(), q => q.id_texto);
        }

        /// <summary>
        /// Gets a dictionary list with professional careers, with the "ID_CARRERA" as key, and the "DESCRIPCION"
        /// as value.
        /// </summary>
        /// <param name="allCareers"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetProfessionalCareers(bool allCareers)
        {
            using (ElrerioDataContext dc = new ElrerioDataContext())
            {
                // The filter uses only the allCareers flag, so false returns an empty dictionary
                // and true returns every career.
                var query = from car in dc.Carreras
                            where allCareers
                            orderby car.descripcion
                            select new { id_carrera = car.id_carrera, descripcion = car.descripcion };

                return query.ToDictionary(p => p.id_carrera.ToString(), q => q.descripcion);
            }
        }

        /// <summary>
        /// Gets a dictionary list with languages, with the "ID_IDIOMA" as key and the "NOMBRE"
        /// as value.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetLanguages()
        {
            ElrerioDataContext dc = new ElrerioDataContext();


            var query = from LAN in dc.Idioma_Catalogo
                        select new { id_idioma = LAN.id_idioma, nombre = LAN.nombre };

            return query.ToDictionary(p => p.id_idioma.ToString(), q => q.nombre);
        }

        /// <summary>
        /// Gets a dictionary list with language domain levels, with the "ID_EVALUACIÓN"
        /// as key and the "DESCRIPCIÓN" as value.
        /// </summary>
        /// <param name="languadeID"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetLanguageDomainLevels(int languadeID)
        {
            using (ElrerioDataContext dc = new ElrerioDataContext())
            {
                var query = from LAN in dc.Idioma_Evaluaciones
                            where LAN.id_idioma == languadeID
                            select new { id_evaluacion = LAN.id_evaluacion, descripcion = LAN.descripcion };

                return query.ToDictionary(p => p.id_evaluacion.ToString(), q => q.descripcion);
            }
        }

        /// <summary>
        /// Gets a dictionary list with nationalities, with the "ID_NACIONALIDAD" as key and the "TEXTO"
        /// as value.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetNationalities(int languageID)
        {
            using (ElrerioDataContext dc = new ElrerioDataContext())
            {
                var query = from NAT in dc.Nacionalidad
                            join TID in dc.Texto_idioma
                            on NAT.id_texto_nacionalidad equals TID.id_texto.Value.ToString()
                            where TID.id_idioma == languageID
                            select new { NAT, TID };

                return query.Select(p => new { Id_Nacionalidad = p.NAT.Id_Nacionalidad, texto = p.TID.texto }).ToDictionary(p => p.Id_Nacionalidad.ToString(), q => q.texto);
            }
        }
        /// <summary>
        /// Obtiene la ruta completa de las unidades administrativas
        /// </summary>
        /// <param name="elementID"></param>
        /// <returns></returns>
        public string GetAdministrativeElementPath(int elementID)
        {
            // Same upward walk as GetEstructurePath, but the separator is " » " and the result is
            // "---" when nothing is found. Unlike GetEstructurePath, a null parent ends the walk
            // directly. SingleOrDefault throws if two rows share an id, and a cycle would loop
            // forever.
            ElrerioDataContext dc = new ElrerioDataContext();
            string Path = string.Empty;
            var lstAdmin = new List<Elemento_Unidad_Administrativa>();


            if (elementID != 0)
            {
                Elemento_Unidad_Administrativa dato;
                int? currentElementID = elementID;
                while (currentElementID != null)
                {
                    dato = dc.Elemento_Unidad_Administrativa.Where(EUA => EUA.id_elemento_ua == currentElementID).SingleOrDefault();
                    if (dato != null)
                    {
                        lstAdmin.Add(dato);
                        currentElementID = dato.id_elemento_ua_padre;
                    }
                    else
                    {
                        currentElementID = null;
                    }
                }
            }


            if (lstAdmin.Count > 0)
            {
                // The list runs from the element up to the top ancestor, so it is read backwards.
                // The separator is skipped after the last name (i == 0).
                for (int i = (lstAdmin.Count) - 1; i >= 0; --i)
                {
                    Path = Path + lstAdmin[i].nombre;
                    if (i != 0)
                        Path = Path + " » ";
                }
            }
            else
                Path = "---";

            return Path;

        }

        /// <summary>
        /// Genera usuario y password
        /// </summary>
        /// <param name="id_persona">estring:</param>
        /// <param name="primer_nombre">Primer nombre para usuario</param>
        /// <param name="primer_apellido">Primer apellido para usuario:</param>
        /// <returns></returns>
        protected string[] Generate_Login_and_Password(int id_persona, string primer_nombre, string primer_apellido, int companyId)
        {
            string sPassword = string.Empty;
            // Unlike GenerateAccount, the names are joined exactly as given, with no decryption.
            string sUser = primer_nombre + "_" + primer_apellido;
            sUser = GenerateUser(sUser, companyId);

            sPassword = Encrypt(GenerateRandomPassword(9));

            return new string[] { sUser, sPassword };
        }

        /// <summary>
        /// Calcula Edad apartir de una fecha
        /// </summary>
        /// <param name="birthDay">Fecha de referencia</param>
        /// <returns>Int : Edad</returns>
        public int GetAge(string birthDay)
        {
            if (birthDay == null)
            {
                return 0;
            }


            birthDay = Decrypt(birthDay);

            DateTime birthDt;
            try
            {
                // Only the first ten characters are parsed. Day-first Spanish format is tried
                // first, so an ambiguous value like 03/04/2000 is read as 3 April. Only if that
                // fails is month-first US format tried. A value shorter than ten characters, or
                // invalid in both formats, throws.
                birthDt = DateTime.ParseExact(birthDay.Substring(0, 10), "dd/MM/yyyy", CultureInfo.CreateSpecificCulture("es-ES"));
            }
            catch
            {
                birthDt = DateTime.ParseExact(birthDay.Substring(0, 10), "MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
            }


            int iAge = 0;
            int differenceAge = 0;
            DateTime now;

            int dayB = 0;
            int monthB = 0;
            int yearB = 0;

            int dayN = 0;
            int monthN = 0;
            int yearN = 0;

            dayB = birthDt.Day;
            monthB = birthDt.Month;
            yearB = birthDt.Year;

            now = DateTime.Now;

            dayN = now.Day;
            monthN = now.Month;
            yearN = now.Year;

            differenceAge = yearN - yearB;
            iAge = differenceAge;

            // Subtracts one year when this year's birthday has not arrived yet. Born 15/08/1990
            // and checked on 10/08/2024: 2024 − 1990 = 34, same month with an earlier day, so the
            // age is 33. A birth month earlier than the current month keeps the full difference.
            if (monthB == monthN && dayB == dayN)
                iAge = differenceAge;
            else if (monthB > monthN)
                iAge--;
            else if (yearB < now.Year && monthB == monthN && dayN < dayB)
                iAge--;
            else
                iAge = differenceAge;

            return iAge;
        }

        /// <summary>
        /// Calcula Edad apartir de una fecha
        /// </summary>
        /// <param name="birthDay">Fecha de referencia</param>
        /// <returns>Int : Edad</returns>
        public static int sGetAge(string birthDay)
        {
            if (birthDay == null)
            {
                return 0;
            }

            birthDay = sDecrypt(birthDay);

            // This static version parses with the current thread culture, so the same stored text
            // can give a different date than GetAge does.
            DateTime birthDt = DateTime.Parse(birthDay);


            int iAge = 0;
            int differenceAge = 0;
            DateTime now;

            int dayB = 0;
            int monthB = 0;
            int yearB = 0;

            int dayN = 0;
            int monthN = 0;
            int yearN = 0;

            dayB = birthDt.Day;
            monthB = birthDt.Month;
            yearB = birthDt.Year;

            now = DateTime.Now;

            dayN = now.Day;
            monthN = now.Month;
            yearN = now.Year;

            differenceAge = yearN - yearB;
            iAge = differenceAge;

            // Same birthday rule as GetAge: one year less when the birthday falls later this year.
            if (monthB == monthN && dayB == dayN)
                iAge = differenceAge;
            else if (monthB > monthN)
                iAge--;
            else if (yearB < now.Year && monthB == monthN && dayN < dayB)
                iAge--;
            else
                iAge = differenceAge;

            return iAge;
        }

        /// <summary>
        /// Obtiene el catálogo de carreras de una empresa.
        /// </summary>
        /// <param name="companyID">ID de la Empresa.</param>
        /// <returns></returns>
        public Dictionary<string, string> GetCurrentCareers(int companyID)
        {
            using (ElrerioDataContext dc = new ElrerioDataContext())
            {
                var ordered = (from EC in dc.Empresa_Carreras
                               join C in dc.Carreras
                               on EC.id_carrera equals C.id_carrera
                               where EC.id_empresa == companyID
                               select new
                               {
                                   id_carrera = C.id_carrera,
                                   descripcion = C.descripcion
                               }).OrderBy(c => c.descripcion);

                return ordered.ToDictionary(c => c.id_carrera.ToString(), d => d.descripcion);
            }
        }

        /// <summary>
        /// Verify the Hasp Key connection for activate modules.
        /// <returns>Indicate if there have connection with the code hasp on a machine.</returns>
        /// </summary>
        public bool CheckHaspKey()
        {
            // The channel is built from the client endpoint configured under the name
            // "IHaspApiService".
            IHaspApiService client = new ChannelFactory<IHaspApiService>("IHaspApiService").CreateChannel();
            return client.CheckHaspKey();
        }

        /// <summary>
        /// Verify the Status Hasp Key connection for activate modules.
        /// <returns>Retun status or message the status hasp connection</returns>
        /// </summary>
        public string CheckHaspKeyStatus()
        {
            // Uses the same endpoint configuration name as CheckHaspKey.
            IHaspApiService client = new ChannelFactory<IHaspApiService>("IHaspApiService").CreateChannel();
            return client.HaspStatus();
        }

        /// <summary>
        /// Utilidades de texto
        /// </summary>
        /// <param name="decrypt">Desencripta</param>
        /// <param name="texto">Texto a desencriptar</param>
        /// <returns>Texto desencriptado</returns>
        public string TxtUtility(bool decrypt, string texto)
        {
            // When decrypt is true, Decrypt returns texto unchanged if it cannot be decrypted.
            if (decrypt)
                return Decrypt(texto);
            else
                return texto;
        }

        /// <summary>
        /// Recorta cadenas de texto a 5000 caracteres
        /// </summary>
        /// <param name="text">Texto a recortar</param>
        /// <returns></returns>
        public string SubstrText(string text)
        {
            // text must not be null. Anything longer than 5000 characters is cut to its first
            // 5000.
            if (text.Length > 5000)
                return text.Substring(0, 5000);
            else
                return text;
        }

        /// <summary>
        /// Define si el evento publicado visualiza el puesto o evento.
        /// </summary>
        /// <param name="langText">Contenido evento</param>
        /// <param name="posText">Contenido puesto</param>
        /// <param name="isEvent">Es evento / True : False</param>
        /// <returns></returns>
        public string Position(string langText, string posText, bool isEvent)
        {
            // The event text wins only when isEvent is set and that text is not empty. Otherwise
            // the position text is used.
            if (isEvent && !string.IsNullOrEmpty(langText))
                return langText;
            else
                return posText;
        }

        /// <summary>
        /// Obtiene los datos de las funciones del menú de sistema
        /// </summary>
        /// <param name="mnuID">Identificador del menú</param>
        /// <param name="url">Url de la función menú de sistema</param>
        /// <param name="complement">Si la función tiene complemento</param>
        /// <param name="drNew">DataRow que se retorna</param>
        /// <returns></returns>
        public DataRow GetMenuSystem(int mnuID, string url, string complement, DataRow drNew, int userId)
        {
            ElrerioDataContext context = new ElrerioDataContext();

            // SingleOrDefault throws if the user has more than one role row.
            var userRol = context.Usuario_Roles.Where(f => f.id_usuario == userId).SingleOrDefault();

            var query = (from mnu in context.Menu
                         from mr in context.Menu_Rol.Where(f => f.id_menu == mnu.id_menu && f.id_rol == userRol.id_rol).DefaultIfEmpty()
                         where mnu.id_menu == mnuID
                         select new
                         {
                             id_menu = mnu.id_menu,
                             id_menu_padre = mnu.id_menu_padre,
                             title = mnu.titulo,
                             description = mnu.descripcion,
                             posicion = mnu.posicion,
                             complemento_url = complement,
                             url = url,
                             orden = mr.orden != null ? mr.orden : 99
                         });

            var dtData = query.AsDataTable();

            if (dtData.Rows.Count > 0)
            {
                // Copying the ItemArray requires drNew to have the same columns, in the same
                // order, as the query's projection. When the menu id is not found, only id_menu is
                // set, to 0.
                drNew.ItemArray = dtData.Rows[0].ItemArray;
            }
            else
            {
                drNew["id_menu"] = 0;
            }

            return drNew;
        }
        #endregion
    }
}
