/*
 * Holds the user profile part of a successful reply as plain string properties whose names match
 * the keys of the UserDetail object in the success sample in Autentication, so
 * JavaScriptSerializer can fill them by name. Every value, whether it looks like a date, a number
 * or a code, is kept as text with no parsing or validation, and a key missing from the reply
 * leaves its property null.
 */
using System;

namespace JaltaNor
{
    /// <summary>
    /// Has no explicit constructor, so the default one lets JavaScriptSerializer create it before
    /// setting the properties.
    /// </summary>
    public class UserDetail
    {
        private string _FirstName;

        private string _MiddleName;

        private string _LastName;

        private string _LoginName;

        private string _LoginNameWithDomain;

        private string _StreetAddress;

        private string _City;

        private string _State;

        private string _PostalCode;

        private string _Country;

        private string _EmailAddress;

        private string _Title;

        private string _Manager;

        private string _ManagerName;

        private string _PrimaryDomain;

        private string _Department;

        private string _DepartmentNumber;

        private string _IdentificationNumber;

        private string _TeamName;

        private string _BusinessPhone;

        private string _PodLocation;

        private string _PreferredLanguage;

        private string _WhenCreated;

        private string _DisplayName;

        private string _AccountStatus;

        private string _BusinessUnitNumber;

        private string _BusinessUnitType;

        private string _ChargeBusinessUnitNumber;

        private string _ChargeCountryCode;

        private string _Division;

        private string _EmployeeNumber;

        private string _EmploymentStatus;

        private string _FullTimePartTimeCode;

        private string _FullTimePartTimeEffDate;

        private string _JobCode;

        private string _PositionCode;

        private string _SystemJobCodes;

        private string _Type;

        private string _UniqueIdentifier;

        private string _Shift;

        /// <summary>
        /// Each property only forwards to its backing field; none trims, checks or converts the
        /// value.
        /// </summary>
        public string FirstName
        {
            get { return this._FirstName; }
            set { this._FirstName = value; }
        }

        public string MiddleName
        {
            get { return this._MiddleName; }
            set { this._MiddleName = value; }
        }

        public string LastName
        {
            get { return this._LastName; }
            set { this._LastName = value; }
        }

        public string LoginName
        {
            get { return this._LoginName; }
            set { this._LoginName = value; }
        }

        /// <summary>
        /// In the success sample this value contains a backslash, which the C# literal escapes
        /// twice, once for C# and once for JSON.
        /// </summary>
        public string LoginNameWithDomain
        {
            get { return this._LoginNameWithDomain; }
            set { this._LoginNameWithDomain = value; }
        }

        public string StreetAddress
        {
            get { return this._StreetAddress; }
            set { this._StreetAddress = value; }
        }

        public string City
        {
            get { return this._City; }
            set { this._City = value; }
        }

        public string State
        {
            get { return this._State; }
            set { this._State = value; }
        }

        public string PostalCode
        {
            get { return this._PostalCode; }
            set { this._PostalCode = value; }
        }

        public string Country
        {
            get { return this._Country; }
            set { this._Country = value; }
        }

        public string EmailAddress
        {
            get { return this._EmailAddress; }
            set { this._EmailAddress = value; }
        }

        public string Title
        {
            get { return this._Title; }
            set { this._Title = value; }
        }

        /// <summary>
        /// Stored exactly as received; ManagerName is a separate field and nothing here keeps the
        /// two consistent.
        /// </summary>
        public string Manager
        {
            get { return this._Manager; }
            set { this._Manager = value; }
        }

        public string ManagerName
        {
            get { return this._ManagerName; }
            set { this._ManagerName = value; }
        }

        public string PrimaryDomain
        {
            get { return this._PrimaryDomain; }
            set { this._PrimaryDomain = value; }
        }

        public string Department
        {
            get { return this._Department; }
            set { this._Department = value; }
        }

        public string DepartmentNumber
        {
            get { return this._DepartmentNumber; }
            set { this._DepartmentNumber = value; }
        }

        public string IdentificationNumber
        {
            get { return this._IdentificationNumber; }
            set { this._IdentificationNumber = value; }
        }

        public string TeamName
        {
            get { return this._TeamName; }
            set { this._TeamName = value; }
        }

        public string BusinessPhone
        {
            get { return this._BusinessPhone; }
            set { this._BusinessPhone = value; }
        }

        public string PodLocation
        {
            get { return this._PodLocation; }
            set { this._PodLocation = value; }
        }

        public string PreferredLanguage
        {
            get { return this._PreferredLanguage; }
            set { this._PreferredLanguage = value; }
        }

        /// <summary>
        /// Text rather than DateTime, so its format is whatever the service sends and
        /// deserialization does no culture-dependent parsing.
        /// </summary>
        public string WhenCreated
        {
            get { return this._WhenCreated; }
            set { this._WhenCreated = value; }
        }

        public string DisplayName
        {
            get { return this._DisplayName; }
            set { this._DisplayName = value; }
        }

        public string AccountStatus
        {
            get { return this._AccountStatus; }
            set { this._AccountStatus = value; }
        }

        public string BusinessUnitNumber
        {
            get { return this._BusinessUnitNumber; }
            set { this._BusinessUnitNumber = value; }
        }

        public string BusinessUnitType
        {
            get { return this._BusinessUnitType; }
            set { this._BusinessUnitType = value; }
        }

        public string ChargeBusinessUnitNumber
        {
            get { return this._ChargeBusinessUnitNumber; }
            set { this._ChargeBusinessUnitNumber = value; }
        }

        public string ChargeCountryCode
        {
            get { return this._ChargeCountryCode; }
            set { this._ChargeCountryCode = value; }
        }

        public string Division
        {
            get { return this._Division; }
            set { this._Division = value; }
        }

        /// <summary>
        /// Kept as a string, so leading zeros and non-digit characters survive.
        /// </summary>
        public string EmployeeNumber
        {
            get { return this._EmployeeNumber; }
            set { this._EmployeeNumber = value; }
        }

        public string EmploymentStatus
        {
            get { return this._EmploymentStatus; }
            set { this._EmploymentStatus = value; }
        }

        public string FullTimePartTimeCode
        {
            get { return this._FullTimePartTimeCode; }
            set { this._FullTimePartTimeCode = value; }
        }

        /// <summary>
        /// Also plain text; no date conversion happens here.
        /// </summary>
        public string FullTimePartTimeEffDate
        {
            get { return this._FullTimePartTimeEffDate; }
            set { this._FullTimePartTimeEffDate = value; }
        }

        public string JobCode
        {
            get { return this._JobCode; }
            set { this._JobCode = value; }
        }

        public string PositionCode
        {
            get { return this._PositionCode; }
            set { this._PositionCode = value; }
        }

        public string SystemJobCodes
        {
            get { return this._SystemJobCodes; }
            set { this._SystemJobCodes = value; }
        }

        public string Type
        {
            get { return this._Type; }
            set { this._Type = value; }
        }

        public string UniqueIdentifier
        {
            get { return this._UniqueIdentifier; }
            set { this._UniqueIdentifier = value; }
        }

        public string Shift
        {
            get { return this._Shift; }
            set { this._Shift = value; }
        }
    }
}
