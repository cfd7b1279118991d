using System.Collections.Generic;
using System.Web.Script.Serialization;
using JaltaNor.Properties;

namespace JaltaNor {
    public class UserToken {

        // the string object of credentials
        private string tokenString;
        public string TokenString {
            get { return this.tokenString; }
            set { this.tokenString = value; }
        }
    }

    /// <summary>
    /// Every part starts null and stays null when the answer omits it, so callers must check each
    /// one before use.
    /// </summary>
    public class DomaintItemsResult {

        // the details from the user logged
        private UserDetail userDetail;

        // the groups from user logged
        private List<UserGroup> userGroups;

        // the roles from users logged
        private UserRoles userRoles;

        // the credentials from user logged
        private UserToken userToken;

        public UserDetail UserDetail
        {
            get { return this.userDetail; }
            set { this.userDetail = value; }
        }

        public List<UserGroup> UserGroups
        {
            get { return this.userGroups; }
            set { this.userGroups = value; }
        }

        public UserRoles UserRoles
        {
            get { return this.userRoles; }
            set { this.userRoles = value; }
        }

        public UserToken UserToken
        {
            get { return this.userToken; }
            set { this.userToken = value; }
        }
    }

    /// <summary>
    /// The business response (a failed login gives it as empty text, read as none)
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(BusinessResponseConverter))]
    public class BusinessResponse
    {
        private DomaintItemsResult domaintItemsResult;

        /// <summary>
        /// The misspelt name is the key the serializer matches, so keep it as it stands or the
        /// payload will not bind.
        /// </summary>
        public DomaintItemsResult DomaintItemsResult
        {
            get { return this.domaintItemsResult; }
            set { this.domaintItemsResult = value; }
        }
    }

    /// <summary>
    /// Reads a business response given as text (the failed login's empty text) as no business response.
    /// </summary>
    public class BusinessResponseConverter : System.ComponentModel.TypeConverter
    {
        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type sourceType) { return sourceType == typeof(string); }

        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) { return null; }
    }

    /// <summary>
    /// Response of the login
    /// </summary>
    public class ValidateUserCredentialsResponse
    {
        /// <summary>
        /// The private fields carry the PascalCase names and the public properties the camelCase
        /// ones, so a JavaScriptSerializer maps JSON keys headerResponse and businessResponse
        /// through the properties; renaming a property changes the expected key.
        /// </summary>
        private HeaderResponse HeaderResponse;
        private BusinessResponse BusinessResponse;

        public HeaderResponse headerResponse
        {
            get { return this.HeaderResponse; }
            set { this.HeaderResponse = value; }
        }

        public BusinessResponse businessResponse
        {
            get { return this.BusinessResponse; }
            set { this.BusinessResponse = value; }
        }

    }

    /// <summary>
    /// Represents the kind of method to be displayed
    /// </summary>
    public enum EnumMethod
    {
        /// <summary>
        /// The order fixes the values, GET as 0 and POST as 1, so add new verbs after these.
        /// </summary>
        GET,
        POST
    }
}
