/*
 * Sends a user's account and password as a JSON request to an authentication service and reports
 * whether the service accepted them. The parameterless constructor builds the request header and
 * business part from project resources, while the other constructor takes a ready request, URL and
 * HTTP method. Login writes the credentials into that stored request, posts it, keeps the reply as
 * a UserResponse and accepts it only if the reply's responseCode is OK; Login records failures in
 * Errors instead of throwing them. The outcome stays in IsLoginOK, ItWasInformationSentCorrectly
 * and UserResponse until the next Login, CorrectResult or IncorrectResult call overwrites it.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Net;
using System.IO;
using System.Web;
using JaltaNor.Properties;

namespace JaltaNor
{
    /// <summary>
    /// All per-call state lives in plain fields with no locking, so concurrent calls on one
    /// instance share and overwrite the same request and results.
    /// </summary>
    public class Autentication
    {

        /// <summary>
        /// The request Login sends; its businessRequest receives the account and password on every
        /// call, and they stay in it afterwards.
        /// </summary>
        private UserRequest userRequest;

        /// <summary>
        /// Comes from resources or from the second constructor and is passed unchanged to
        /// WebRequest.Create.
        /// </summary>
        private string urlAccess;

        /// <summary>
        /// Starts as an empty UserResponse rather than null; each successful deserialization
        /// replaces it, and so do the two sample methods.
        /// </summary>
        private UserResponse userResponse;

        /// <summary>
        /// Entries are only ever added here, so messages from earlier calls on the same instance
        /// remain in the list.
        /// </summary>
        private List<string> errorList;

        /// <summary>
        /// Holds the result of the last Login, or the value set directly by CorrectResult or
        /// IncorrectResult.
        /// </summary>
        private bool isLoginOK = false;

        /// <summary>
        /// True when a request was written and a reply body read without an exception; it does not
        /// mean the credentials were accepted.
        /// </summary>
        private bool isConnectionSuccessfully = false;

        /// <summary>
        /// ToString turns the enum member name into the HTTP verb; POST unless the second
        /// constructor sets another.
        /// </summary>
        private EnumMethod MethodRequest = EnumMethod.POST;

        /// <summary>
        /// int.Parse throws FormatException if any of the six numeric resource entries is not an
        /// integer, and nothing here catches it, so construction fails.
        /// </summary>
        public Autentication()
        {
            urlAccess = Resources.urlAccess;
            userRequest = new UserRequest();
            errorList = new List<string>();
            userResponse = new UserResponse();
            HeaderRequest tmpHeaderRequest = new HeaderRequest();
            BusinessRequest tmpbusinessRequest = new BusinessRequest();

            tmpHeaderRequest.service = int.Parse(Resources.service.ToString());
            tmpHeaderRequest.domain = int.Parse(Resources.domain.ToString());
            tmpHeaderRequest.business = int.Parse(Resources.business.ToString());
            tmpHeaderRequest.channel = int.Parse(Resources.channel.ToString());
            tmpHeaderRequest.client = int.Parse(Resources.client.ToString());
            tmpHeaderRequest.requestClient = int.Parse(Resources.requestClient.ToString());
            // Stamped once, in the current culture's format, so every Login on this instance sends
            // the same date text.
            tmpHeaderRequest.requestDate = DateTime.Now.ToString();
            
            tmpbusinessRequest.applicationName = Resources.applicationName.ToString();
            tmpbusinessRequest.userDomain = Resources.userDomain.ToString();
            tmpbusinessRequest.areOperationsRequired = Resources.areOperationsRequired.ToString();
            tmpbusinessRequest.arePermissionsRequired = Resources.arePermissionsRequired.ToString();
            
            // userAccount and userPassword are left unset here; Login fills them on each call.
            userRequest.headerRequest = tmpHeaderRequest;
            userRequest.businessRequest = tmpbusinessRequest;
            

        }

        /// <summary>
        /// Keeps the caller's own request object, so the caller later sees the credentials Login
        /// writes into it; a request whose businessRequest is null makes Login fail with two Errors
        /// entries.
        /// </summary>
        public Autentication(UserRequest pUserRequest, string pUrlAcces, EnumMethod pMethodRequest)
        {
            urlAccess = pUrlAcces;
            MethodRequest = pMethodRequest;
            errorList = new List<string>();
            userResponse = new UserResponse();
            userRequest = pUserRequest;
        }

        #region Public Method


        /// <summary>
        /// Este metodo valida las credenciales del usuario contra el servicio de autenticacion
        /// </summary>
        /// <param name="pUser">Usuario</param>
        /// <param name="pPassword">Contraseña</param>
        public bool Login(string pUser, string pPassword)
        {
            // Stays empty when the exchange fails; it is only parsed when isSuccessful is true.
            string result = string.Empty;
            bool isSuccessful = false;

            try
            {
                
                // A malformed URL makes Create throw, which also ends in the catch below and is
                // recorded as a send error.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(urlAccess);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = MethodRequest.ToString();

                // This is the same object as userRequest, not a copy, so the account and password
                // written next persist in the field and show through CurrentUserRequest.
                UserRequest tmpUserRequest = userRequest; 
                tmpUserRequest.businessRequest.userAccount = pUser;
                tmpUserRequest.businessRequest.userPassword = pPassword;

                // Property names become JSON keys unchanged, so the body has the shape
                // {"headerRequest":{...},"businessRequest":{...}}.
                string jsonRequest = new JavaScriptSerializer().Serialize(tmpUserRequest);

                // The body has to be fully written and the stream closed before GetResponse, which
                // sends the request and waits for the reply.
                using (StreamWriter streamWriterNotify = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriterNotify.Write(jsonRequest);
                    streamWriterNotify.Flush();
                    streamWriterNotify.Close();
                }

                // GetResponse throws WebException for a failed connection or an error HTTP status,
                // so only successful replies reach the reader below.
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                using (StreamReader streamReaderNotify = new StreamReader(httpWebResponse.GetResponseStream()))
                {

                    result = streamReaderNotify.ReadToEnd();
                }

                isSuccessful = true;
                isConnectionSuccessfully = true;
            }
            catch(Exception e)
            {
                isSuccessful = false;
                isConnectionSuccessfully = false;

                // The generic message is added first and the exception text second, so each
                // failure here adds two entries.
                Errors.Add("Ocurrio un error al intentar enviar informacion al cliente");
                Errors.Add(e.Message);
            }

            // The && stops early, so a reply that fails to deserialize is never checked for its
            // code; the body is parsed twice, once into UserResponse and once as loose
            // dictionaries. A reply that deserializes but carries responseCode RE makes Login
            // return false without adding anything to Errors.
            if(isSuccessful)
                isSuccessful = DeserializeUserResponse(result) && IsResponseCodeOK(result);

            // Assigned on every path, so a failed call clears an earlier success.
            isLoginOK = isSuccessful;
            return isSuccessful;
        }

        /// <summary>
        /// Works on untyped dictionaries, independent of the UserResponse classes; a missing level,
        /// a value of the wrong type or invalid JSON all give false.
        /// </summary>
        private static bool IsResponseCodeOK(string jsonResponse)
        {
            try
            {
                IDictionary<string, object> root = new JavaScriptSerializer().DeserializeObject(jsonResponse) as IDictionary<string, object>;
                object validateResponse;
                object headerResponse;
                object responseCode;
                // The path followed is ValidateUserCredentialsResponse, then headerResponse, then
                // responseCode.
                if (root == null || !root.TryGetValue("ValidateUserCredentialsResponse", out validateResponse))
                    return false;
                IDictionary<string, object> validate = validateResponse as IDictionary<string, object>;
                if (validate == null || !validate.TryGetValue("headerResponse", out headerResponse))
                    return false;
                IDictionary<string, object> header = headerResponse as IDictionary<string, object>;
                if (header == null || !header.TryGetValue("responseCode", out responseCode))
                    return false;
                // Ordinal and case-sensitive: "OK" passes, while "ok" or a non-string value such
                // as a number fails because the as cast yields null.
                return string.Equals(responseCode as string, "OK", StringComparison.Ordinal);
            }
            catch (Exception)
            {
                // Unlike DeserializeUserResponse, this adds nothing to Errors.
                return false;
            }
        }

        /// <summary>
        /// Maps the reply onto the typed classes; on failure it returns false and adds two entries
        /// to Errors, the second holding the raw reply text.
        /// </summary>
        private bool DeserializeUserResponse(string jsonResponse)
        {
            bool isSuccessful = false;

            try
            {
                userResponse = new JavaScriptSerializer().Deserialize<UserResponse>(jsonResponse);
                isSuccessful = true;
            }
            catch (Exception e)
            {
                isSuccessful = false;
                Errors.Add("Ocurrio un error al intentar deserializar la respuesta del cliente");
                Errors.Add(string.Format("Error: {0} | jsonrResult: {1} ", e.Message,jsonResponse));
            }

            return isSuccessful;
        }

        #endregion
        #region Methods and Propiedades


        /// <summary>
        /// False until a Login succeeds or CorrectResult runs.
        /// </summary>
        public bool IsLoginOK 
        {
            get { return isLoginOK; }
        }

        /// <summary>
        /// Can be true while IsLoginOK is false, when a reply arrived but was rejected or could not
        /// be parsed.
        /// </summary>
        public bool ItWasInformationSentCorrectly
        {
            get { return isConnectionSuccessfully; }
        }


        /// <summary>
        /// Returns the stored instance itself, so changes made through it affect later reads.
        /// </summary>
        public UserResponse UserResponse 
        {
            get { return userResponse; }
        }

        /// <summary>
        /// Returns the live list, so callers can read, add to or clear the messages this class
        /// collects.
        /// </summary>
        public List<string> Errors 
        {
            get { return errorList; }
        }        

        /// <summary>
        /// After a Login call this object also holds the account and password last used.
        /// </summary>
        public UserRequest CurrentUserRequest
        {
            get { return userRequest; }
        }

        /// <summary>
        /// Parsed from resources on every read, so a non-integer entry throws FormatException here
        /// each time; Login does not use it.
        /// </summary>
        public int DefaultCompany 
        {
            get {
                    return int.Parse(Resources.defaultCompany.ToString());
                }
        }

        #endregion


        /// <summary>
        /// Simula un resultado correcto de ejecucion
        /// </summary>
        public UserResponse CorrectResult() 
        {
            // Canned success reply with responseCode OK; no request is sent, and it never goes
            // through IsResponseCodeOK or Errors.
            string data = "{ \"ValidateUserCredentialsResponse\":{ \"headerResponse\":{ \"operationCode\":\"0\", \"responseCode\":\"OK\", \"responseDescription\":\"Servicio ejecutado correctamente!\", \"reasons\":\"\", \"responseTime\":\"0\", \"responseDateTime\":\"2017-10-24T17:01:02.445496+00:00\" }, \"businessResponse\":{ \"DomaintItemsResult\":{ \"UserDetail\":{ \"FirstName\":\"Juan\", \"MiddleName\":\"M\", \"LastName\":\"Perez Garcia\", \"LoginName\":\"usr0001\", \"LoginNameWithDomain\":\"mx\\\\usr0001\", \"StreetAddress\":\"\", \"City\":\"\", \"State\":\"\", \"PostalCode\":\"\", \"Country\":\"\", \"EmailAddress\":\"Juan.Perez@corp.example\", \"Title\":\"\", \"Manager\":\"CN=Carlos Ruiz Diaz,OU=MEXICO CITY,OU=Exchange Managed Objects,DC=mx,DC=corp,DC=example\", \"ManagerName\":\"Carlos Ruiz Diaz\", \"PrimaryDomain\":\"OU=Exchange Managed Objects\", \"Department\":\"\", \"DepartmentNumber\":\"\", \"IdentificationNumber\":\"\", \"TeamName\":\"\", \"BusinessPhone\":\"\", \"PodLocation\":\"SISTEMAS\", \"PreferredLanguage\":\"es_MX\", \"WhenCreated\":\"10/23/2017 1:36:18 PM\", \"DisplayName\":\"Juan Perez Garcia  (Vendor)\", \"AccountStatus\":\"\", \"BusinessUnitNumber\":\"\", \"BusinessUnitType\":\"\", \"ChargeBusinessUnitNumber\":\"\", \"ChargeCountryCode\":\"\", \"Division\":\"\", \"EmployeeNumber\":\"\", \"EmploymentStatus\":\"\", \"FullTimePartTimeCode\":\"\", \"FullTimePartTimeEffDate\":\"\", \"JobCode\":\"\", \"PositionCode\":\"\", \"SystemJobCodes\":\"\", \"Type\":\"Y\", \"UniqueIdentifier\":\"\", \"Shift\":\"\" }, \"UserGroups\":[ { \"ActiveDirectoryGroup\":\"MX PWD Complexity\" }, { \"ActiveDirectoryGroup\":\"TOKEN_RADIUS_MX\" }, { \"ActiveDirectoryGroup\":\"BET’s MX\" } ], \"NavigationItems\":[ { \"Id\":\"1\", \"Name\":\"Home\", \"Description\":\"Pagina de inicio\", \"NavigationPath\":\"https://portal.mx.corp.example/Common/Login.aspx?ReturnUrl=%2fProcessTracking%2fGeneral%2fDashboard_S.aspx\", \"MenuId\":\"1\", \"Order\":\"1\", \"ParentId\":{ \"xsi:nil\":\"true\" }, \"ChildItems\":{ \"xsi:nil\":\"true\" } }, { \"Id\":\"2\", \"Name\":\"Configuraciones\", \"Description\":\"Configuraciones generales\\t\\n\", \"NavigationPath\":\"https://portal.mx.corp.example/EnterpriseDesign/Configurations/GeneralSettings.aspx\", \"MenuId\":\"2\", \"Order\":\"2\", \"ParentId\":{ \"xsi:nil\":\"true\" }, \"ChildItems\":{ \"xsi:nil\":\"true\" } }, { \"Id\":\"3\", \"Name\":\"Diseño de puestos\", \"Description\":\"Consulta y creación de puestos\\t\\n\", \"NavigationPath\":\"https://portal.mx.corp.example/JobDesign/JobPosition_List.aspx\", \"MenuId\":\"3\", \"Order\":\"3\", \"ParentId\":{ \"xsi:nil\":\"true\" }, \"ChildItems\":{ \"xsi:nil\":\"true\" } }, { \"Id\":\"4\", \"Name\":\"Eventos\", \"Description\":\"Carpetas Creadas para mayor organización de los evaluados\\t\\n\", \"NavigationPath\":\"https://portal.mx.corp.example/EnterpriseDesign/Catalogs/Events.aspx\", \"MenuId\":\"4\", \"Order\":\"4\", \"ParentId\":{ \"xsi:nil\":\"true\" }, \"ChildItems\":{ \"xsi:nil\":\"true\" } }, { \"Id\":\"5\", \"Name\":\"Tracking\", \"Description\":\"Administracion de los procesos de reclutamiento\\t\\n\", \"NavigationPath\":\"https://portal.mx.corp.example/ProcessTracking/TrackingManagement/MyVacancies.aspx\", \"MenuId\":\"5\", \"Order\":\"5\", \"ParentId\":{ \"xsi:nil\":\"true\" }, \"ChildItems\":{ \"xsi:nil\":\"true\" } }, { \"Id\":\"6\", \"Name\":\"Procesos\", \"Description\":\"Consulta de resultados , análisis y edición\\t\\n\", \"NavigationPath\":\"https://portal.mx.corp.example/PeopleSearch/Search.aspx\", \"MenuId\":\"6\", \"Order\":\"6\", \"ParentId\":{ \"xsi:nil\":\"true\" }, \"ChildItems\":{ \"xsi:nil\":\"true\" } }, { \"Id\":\"7\", \"Name\":\"Acerca de\", \"Description\":\"Consulta información sobre el sistema\\t\\n\", \"NavigationPath\":\"https://portal.mx.corp.example/Common/LicenseInfo.aspx\", \"MenuId\":\"7\", \"Order\":\"7\", \"ParentId\":{ \"xsi:nil\":\"true\" }, \"ChildItems\":{ \"xsi:nil\":\"true\" } } ], \"UserRoles\":{ \"RoleItem\":{ \"RoleId\":\"1\", \"Name\":\"Administrador\", \"Description\":\"Administrador del sistema\" } }, \"UserToken\":{ \"TokenString\":\"TOKEN_PLACEHOLDER\" } } } } }";

            // The flags are set before deserializing, and this method has no try block, so a throw
            // from Deserialize reaches the caller and leaves both flags true.
            isConnectionSuccessfully = true;
            isLoginOK = true;

            userResponse = new JavaScriptSerializer().Deserialize<UserResponse>(data);

            return userResponse;
        
        }

        /// <summary>
        /// Simula un resultado incorrecto de ejecucion
        /// </summary>
        public UserResponse IncorrectResult()
        {
            // Canned failure reply with responseCode RE and an array under reasons, which
            // HeaderResponse keeps in an object-typed property.
            string data = "{ \"ValidateUserCredentialsResponse\":{ \"headerResponse\":{ \"operationCode\":\"0\", \"responseCode\":\"RE\", \"responseDescription\":\"DataException: Sucedio un error al llamar al methodo\", \"reasons\":[ { \"reasonId\":\"00\", \"description\":\"Error in ValidateUserPassword\" } ], \"responseTime\":\"0\", \"responseDateTime\":\"2017-10-18T18:27:24.8510066+00:00\" }, \"businessResponse\":\"\" } }";
            userResponse = new JavaScriptSerializer().Deserialize<UserResponse>(data);
            // Here the flags are set after deserializing, the reverse of CorrectResult.
            isConnectionSuccessfully = false;
            isLoginOK = false;
            return userResponse;

        }

    }

    

}
