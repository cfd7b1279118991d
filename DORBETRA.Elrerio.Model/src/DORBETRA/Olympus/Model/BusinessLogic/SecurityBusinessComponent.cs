namespace DORBETRA.Olympus.Model.BusinessLogic
{
    #region Using Statements
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;
    using System.Xml;
    using System.Xml.Linq;
    using System.Data;
    using System.Security.Cryptography;
    using DORBETRA.Elrerio.Model;
    using DORBETRA.Olympus.Model.Utils;
    using Microsoft.WindowsAzure.MediaServices.Client;
    using System.Xml.XPath;
    using global::Model.Interfaces;
    using System.ServiceModel;
    #endregion

    /// <summary>
    /// Data access for login, accounts, permissions and configuration, built on the parameter list
    /// and stored procedures of BaseBusinessComponent; HASP calls go through a WCF channel made
    /// from the "IHaspApiService" endpoint configuration.
    /// </summary>
    public class SecurityBusinessComponent : BaseBusinessComponent
    {
        #region Data Members

        /// <summary>
        /// Permite iniciar una sesión con un login y contraseña dados.
        /// </summary>
        /// <param name="LoginName">Nombre de usuario (login)</param>
        /// <param name="Password">Contraseña</param>
        /// <param name="IsInteractive">Identificador de si la conexión se realiza desde interfaz</param>
        /// <returns>Conjunto de datos con la informaciòn de logueo. Si el logueo falla, contiene un 
        /// estatus con un diagnóstico del error.</returns>
        public DataTable BeginSession(string LoginName, string password, bool IsInteractive, string strKey)
        {
            // KEY is assigned before the Encrypt calls below; keep that order.
            KEY = strKey;
            // Clears parameters left from any earlier call on this instance before this call adds
            // its own.
            this.ResetParameters();
            // Login and password reach the stored procedure only in encrypted form.
            this.AddParameter("LOGIN ", Encrypt(LoginName), false);
            this.AddParameter("PASSWORD", Encrypt(password), false);
            this.AddParameter("IS_INTERACTIVE", IsInteractive, false);
            this.AddParameter("AUTH", true, false);
            return this.GetData("Usuario_Get_SP");
        }

        ///<summary>
        /// Obtiene un conjunto de datos para identificar los usuarios activos en los sistemas Pyxoom y Fyctorum por detrás
        ///</summary>
        ///<returns>Conjunto de datos con la informaciòn de los usuarios activos</returns>
        public DataTable GetActiveUsers(int CompanyID)
        {
            this.ResetParameters();
            this.AddParameter("id_empresa", CompanyID, false);
             return this.GetData("Get_Active_Users");
        }
    
        /// <summary>
        /// Obtiene los valores activos de un usuario del XML enviado
        /// </summary>
        public DataTable GetActiveSessionsInfo(XDocument XmlSessionsObject, int CompanyID)
        {
            this.ResetParameters();
            // The XDocument is serialized to a string and reread as a whole document so it can be
            // passed as an SqlXml parameter.
            SqlXml sqlXML = new SqlXml(new XmlTextReader(XmlSessionsObject.ToString(), XmlNodeType.Document, null));
            this.AddParameter("XML_SESSIONS", sqlXML, false);
            this.AddParameter("COMPANY_ID", CompanyID, false);
            return this.GetData("Get_ActiveSessions_Users"); 
        }

        ///<summary>
        /// Obtiene la informacion del contacto de un usuario para enviar un recordatorio de renovación
        ///</summary>
        ///<returns>Conjunto de datos con la informaciòn de el contacto del usuario</returns>
        public DataTable GetContactUserInfo(int CompanyID)
        {
            this.ResetParameters();
            this.AddParameter("id_empresa", CompanyID, false);
            return this.GetData("Get_Contact_User_Info");
        }

        /// <summary>
        /// Obtiene la credencial de un usuario determinado
        /// </summary>
        /// <param name="UserID">Identificador del usuario</param>
        /// <returns>Conjunto de datos con la informaciòn de la credencial del usuario</returns>
        public DataTable GetIdentity(int UserID)
        {

            this.ResetParameters();
            this.AddParameter("id_usuario", UserID, false);
            return this.GetData("Credencial_Usuario_Get_SP");

        }

        /// <summary>
        /// Obtiene la lista de perfiles asignados a un usuario para el control de acceso a páginas.
        /// </summary>
        /// <param name="UserID">Identificador del usuario</param>
        /// <returns>Una lista de cadenas que representan los tipos de reportes a los que el usuario tiene acceso</returns>
        public List<string> GetAcceptedProfilesByPage(int UserID)
        {
            this.ResetParameters();
            this.AddParameter("USER_ID", UserID ,false);
            DataTable table = this.GetData("Permisos_GetByUserID_SP");
            List<string> lstPermittedProfiles = new List<string>();
            // Keeps only rows with accesible = 1 and a positive id_pagina. An empty table gives an
            // empty list, not null.
            foreach (DataRow row in table.Select("accesible=1 and id_pagina>0")) {
                lstPermittedProfiles.Add(row["descripcion"].ToString());
            }
            return lstPermittedProfiles; 
        }

        /// <summary>
        /// Obtiene los datos de cuenta de un candidato para el envío de correo.
        /// </summary>
        /// <param name="idperson">Identificador de la persona</param>
        /// <returns>Conjunto de datos de con la proyección de los campos de la cuenta</returns>
        public string[] GetCandidateMail(int idperson, string user, bool IsInteractive)
        {
            // The key comes from the HASP service here, not from the caller, and is also returned
            // in the last slot of the result.
            KEY = GetKey();
            AddParameter("IDPERSON", idperson, false);
            AddParameter("ISINTERACTIVE", IsInteractive, false);
            // With a null user the USRMAIL parameter is not sent at all.
            if (user != null)
            {
                AddParameter("USRMAIL", user, false);
            }
            DataTable candidate = this.GetData("Mail_User_Get_SP");
            // Login and password are decrypted in place in every row, so the copied values are
            // plain text.
            foreach (DataRow row in candidate.Rows)
            {
                row["password"] = Decrypt(row["password"].ToString());
                row["login"] = Decrypt(row["login"].ToString());
            }
            // Slots 0 to 6 take the first seven columns of the first row only; slot 7 is KEY. With
            // no rows, slots 0 to 6 stay null and only slot 7 is set.
            string[] datos = new string[8];
            if (candidate.Rows.Count > 0) {
                datos[0] = candidate.Rows[0][0].ToString();
                datos[1] = candidate.Rows[0][1].ToString();
                datos[2] = candidate.Rows[0][2].ToString();
                datos[3] = candidate.Rows[0][3].ToString();
                datos[4] = candidate.Rows[0][4].ToString();
                datos[5] = candidate.Rows[0][5].ToString();
                datos[6] = candidate.Rows[0][6].ToString();
            }
            datos[7] = KEY;
            return datos;
        }

        /// <summary>
        /// Obtiene la cuenta asociada a un usuario de Fyctorum
        /// </summary>
        /// <param name="UserID">Identificador del usuario</param>
        /// <param name="login">Nombre del usuario</param>
        /// <returns>Conjunto de datos con la proyección de los campos de la cuenta</returns>
        public DataTable GetSettings(object UserID, string login, string strKey)
        {
            KEY = strKey;
            this.ResetParameters();
            // A null UserID is passed as is. Otherwise it is unboxed to int, which throws
            // InvalidCastException unless the object is a boxed int (a boxed long also throws).
            if (UserID == null)
                this.AddParameter("USER_ID", UserID, true);
            else
                this.AddParameter("USER_ID", (int)UserID, true);
            // The login is encrypted to match the stored value; the columns read back are
            // decrypted below.
            this.AddParameter("LOGIN", Encrypt(login), true);
            DataTable table = this.GetData("Usuario_Settings_Get_SP");
            // Every row must have login and password columns, or the DataRow indexer throws
            // ArgumentException.
            foreach (DataRow row in table.Rows)
            {
                row["login"] = Decrypt(row["login"].ToString());
                row["password"] = Decrypt(row["password"].ToString());
            }
            return table;
        }

        /// <summary>
        /// Actualiza la cuenta de un usuario de Fyctorum
        /// </summary>
        /// <param name="UserID">Identificador del usuario</param>
        /// <param name="StrLogin">Nombre del usuario</param>
        /// <param name="StrDorbetra">Contraseña del usuario</param>
        public void ChangeUserAccount(int UserID, string StrLogin, string StrDorbetra, string strKey)
        {
            KEY = strKey;
            this.ResetParameters();
            this.AddParameter("id_usuario", UserID, false);
            // Both values are encrypted before they are added as "login" and "dorbetra"; KEY is
            // set first for that reason.
            StrLogin = Encrypt(StrLogin);
            StrDorbetra = Encrypt(StrDorbetra);
            this.AddParameter("login", StrLogin, false);
            this.AddParameter("dorbetra", StrDorbetra, false);
            this.ExecuteAction("Usuario_Settings_Update_SP");
        }

        /// <summary>
        /// Guarda la asociación entre usuarios y tipos de reporte para notificaciones
        /// </summary>
        /// <param name="UserID">Identificador del usuario</param>
        /// <param name="WarningTypesAssociated">Cadena que representa los tipos de reporte asociados al usuario</param>
        public void SaveWarningTypes(int UserID, string WarningTypesAssociated)
        {
            this.ResetParameters();
            this.AddParameter("USER_ID", UserID, false);
            // The string is passed as given, not wrapped in SqlXml as in GetActiveSessionsInfo.
            this.AddParameter("XML_WARNING_TYPES", WarningTypesAssociated, false);
            this.ExecuteAction("Usuario_Save_WarningTypes_SP");
        }

        /// <summary>
        /// Obtiene los tipos de reporte de notificación asociados a un usuario específico
        /// </summary>
        /// <param name="UserID">Identificador del usuario</param>
        /// <returns>Conjunto de datos con los tipos de reporte asociados</returns>
        public DataTable GetWarningTypesByUser(int UserID)
        {
            this.ResetParameters();
            this.AddParameter("USER_ID", UserID, false);
            return this.GetData("Usuario_GetWarningTypesByUser_SP");
        }

        /// <summary>
        /// Obtiene todos los tipos de reporte de notificación
        /// </summary>
        /// <returns>Conjunto de datos con los tipos de reporte de notificación</returns>
        public DataTable GetWarningTypes()
        {
            this.ResetParameters();
            return this.GetData("Usuario_GetWarningTypes_SP");
        }

        /// <summary>
        /// Obtiene las credenciales del usuario administrador de una empresa dada
        /// </summary>
        /// <param name="CompanyID">Identificador de la empresa</param>
        /// <returns>Conjunto de datos con las credenciales del administrador de la empresa</returns>
        public DataTable GetAdminAccount(int CompanyID, string strKey)
        {
            KEY = strKey;
            this.ResetParameters();
            this.AddParameter("COMPANY_ID", CompanyID, false);
            // Rows are decrypted after the read, so callers get plain login and password values.
            DataTable table = this.GetData("Empresa_GetAdminUserLogin_SP");
            foreach (DataRow row in table.Rows)
            {
                row["login"] = Decrypt(row["login"].ToString());
                row["password"] = Decrypt(row["password"].ToString());
            }
            return table;
        }

        /// <summary>
        /// Obtiene los módulos licenciados en Fyctorum
        /// </summary>
        /// <returns>Conjunto de datos con el estatus de la licencia de cada módulo</returns>
        public Dictionary<string, string> GetModules()
        {
            // Each call builds a new factory and channel from the "IHaspApiService" endpoint
            // configuration.
            ChannelFactory<IHaspApiService> hspFactory = new ChannelFactory<IHaspApiService>("IHaspApiService");
            IHaspApiService proxy = hspFactory.CreateChannel();

            Dictionary<string, string> modules = proxy.GetModules();
            return modules;
        }

        /// <summary>
        /// Obtiene los datos específicos de la empresa
        /// </summary>
        /// <param name="UserID">Identificador del usuario</param>
        /// <param name="LanguageID">Identificador del idioma en el que el sistema se está ejecutando</param>
        /// <returns>Conjunto de datos con los identificadores y nombres de la empresa</returns>
        public DataTable GetCompanyInfo(int UserID, int LanguageID)
        {
            this.ResetParameters();
            this.AddParameter("id_usuario", UserID, false);
            return this.GetData("Info_Empresa_Usuario_Get_SP");
        }

        /// <summary>
        /// Obtiene los parámetros de configuración definidos en el sistema
        /// </summary>
        /// <param name="CompanyID">Identificador de la empresa</param>
        /// <param name="LanguageID">Identificador del idioma inicial</param>
        /// <returns>Una diccionario con el nombre y el valor de cada parámetro</returns>
        public Dictionary<string, object> GetConfigurationParameters(int CompanyID, int LanguageID)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            this.ResetParameters();
            this.AddParameter("id_empresa", CompanyID, false);
            this.AddParameter("id_idioma", LanguageID, false);
            DataTable table= this.GetData("Parametros_Get_SP");
            // Only the first row is read: each column name becomes a key holding that row's value,
            // and database nulls stay as DBNull.Value. No rows gives an empty dictionary. Column
            // names in a DataTable are unique, so Add never meets a duplicate key.
            if (table.Rows.Count > 0) {
                for(int i=0; i < table.Columns.Count; i++){
                    dictionary.Add(table.Columns[i].ColumnName, table.Rows[0].ItemArray[i]);
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Llama al servicio para obtener la key de Encriptacion 
        /// </summary>
        /// <returns>Retorna la llave a 8 bytes en una cadena</returns>
        public string GetKey()
        {
            // Channel and factory are closed once the key has been read.
            ChannelFactory<IHaspApiService> hspFactory = new ChannelFactory<IHaspApiService>("IHaspApiService");
            IHaspApiService proxy = hspFactory.CreateChannel();
            string key = proxy.GetEncriptionKey();
            ((IClientChannel)proxy).Close();
            hspFactory.Close();
            return key;
        }

        /// <summary>
        /// Llama al servicio para validar que este el hasp key conectado.
        /// </summary>
        public bool CheckHaspKey()
        {
            ChannelFactory<IHaspApiService> hspFactory = new ChannelFactory<IHaspApiService>("IHaspApiService");
            IHaspApiService proxy = hspFactory.CreateChannel();
            return proxy.CheckHaspKey();
        }
        #endregion

    }
}
