/*
 * Defines the JSON body Login sends: a header with six integer settings and a date, and a business
 * part with application, domain, account, password and two flags. JavaScriptSerializer writes
 * property names unchanged as JSON keys, so renaming one changes the body the service receives.
 */
namespace JaltaNor
{
    public class UserRequest
    {

        /// <summary>
        /// Both parts start null; only the parameterless Autentication constructor fills them.
        /// </summary>
        private HeaderRequest _headerRequest;
        private BusinessRequest _businessRequest;


        public HeaderRequest headerRequest
        {
            get { return this._headerRequest; }
            set { this._headerRequest = value; }
        }

        public BusinessRequest businessRequest
        {
            get { return this._businessRequest; }
            set { this._businessRequest = value; }
        }


    }

    public class HeaderRequest
    {
        private int _service;

        private int _domain;

        private int _business;

        private int _channel;

        private int _client;

        private int _requestClient;

        /// <summary>
        /// A string rather than DateTime, so the JSON carries exactly the culture-formatted text
        /// Autentication assigns.
        /// </summary>
        private string _requestDate;
        

        public int service
        {
            get { return this._service; }
            set { this._service = value; }
        }
        

        public int domain
        {
            get { return this._domain; }
            set { this._domain = value; }
        }
       

        public int business
        {
            get { return this._business; }
            set { this._business = value; }
        }
        

        public int channel
        {
            get { return this._channel; }
            set { this._channel = value; }
        }

        public int client
        {
            get { return this._client; }
            set { this._client = value; }
        }
        

        public int requestClient
        {
            get { return this._requestClient; }
            set { this._requestClient = value; }
        }
        

        public string requestDate
        {
            get { return this._requestDate; }
            set { this._requestDate = value; }
        }

    }

    public class BusinessRequest
    {
        private string _applicationName;
        private string _userDomain;
        private string _userAccount;
        /// <summary>
        /// Written by Login on every call and not cleared afterwards.
        /// </summary>
        private string _userPassword;
        /// <summary>
        /// Both flags are strings copied from resources, so they serialize as JSON strings, not
        /// booleans.
        /// </summary>
        private string _areOperationsRequired;
        private string _arePermissionsRequired;


        public string applicationName
        {
            get { return this._applicationName; }
            set { this._applicationName = value; }
        }
        

        public string userDomain
        {
            get { return this._userDomain; }
            set { this._userDomain = value; }
        }
        

        public string userAccount
        {
            get { return this._userAccount; }
            set { this._userAccount = value; }
        }
        

        public string userPassword
        {
            get { return this._userPassword; }
            set { this._userPassword = value; }
        }
        

        public string areOperationsRequired
        {
            get { return this._areOperationsRequired; }
            set { this._areOperationsRequired = value; }
        }
        

        public string arePermissionsRequired
        {
            get { return this._arePermissionsRequired; }
            set { this._arePermissionsRequired = value; }
        }
    }


}
