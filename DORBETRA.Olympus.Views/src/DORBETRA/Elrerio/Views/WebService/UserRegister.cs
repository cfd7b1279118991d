/*
 * Defines a user-registration record with fifteen string properties. Each property is backed by a
 * private field and passes values through unchanged. Together they hold credentials, names, birth
 * day, gender, contact details, company and position data, an owner user and a company ID. The
 * class runs no validation, formatting or conversion, so every value arrives exactly as the caller
 * assigned it.
 */
namespace DORBETRA.Elrerio.Views.WebService
{
    public class UserRegister
    {
        /// <summary>
        /// Every field is a string that starts as null, and every setter accepts null, so readers
        /// must expect unset values.
        /// </summary>
        private string userName;
        private string password;
        private string firstName;
        private string middleName;
        private string firstLastName;
        private string secondLastName;
        /// <summary>
        /// Birth day is held as text, so no date format is enforced here; any parsing happens
        /// outside this class.
        /// </summary>
        private string birthDay;
        private string gender;
        private string email;
        private string phoneNumber;
        private string companyName;
        private string positionCode;
        private string positionName;
        private string ownerUser;
        /// <summary>
        /// The company ID is a string here, unlike the int company IDs used on the view interfaces.
        /// </summary>
        private string companyId;

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }

        public string MiddleName
        {
            get { return middleName; }
            set { middleName = value; }
        }

        public string FirstLastName
        {
            get { return firstLastName; }
            set { firstLastName = value; }
        }

        public string SecondLastName
        {
            get { return secondLastName; }
            set { secondLastName = value; }
        }

        /// <summary>
        /// Returns the stored text unchanged; an empty or malformed date passes through as is.
        /// </summary>
        public string BirthDay
        {
            get { return birthDay; }
            set { birthDay = value; }
        }

        public string Gender
        {
            get { return gender; }
            set { gender = value; }
        }
        public string Email
        {
            get { return email; }
            set { email = value; }
        }
        public string PhoneNumber
        {
            get { return phoneNumber; }
            set { phoneNumber = value; }
        }
        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }
        /// <summary>
        /// PositionCode and PositionName share their names and string type with the matching
        /// properties of JobPosition.
        /// </summary>
        public string PositionCode
        {
            get { return positionCode; }
            set { positionCode = value; }
        }
        public string PositionName
        {
            get { return positionName; }
            set { positionName = value; }
        }
        /// <summary>
        /// OwnerUser is stored as free text, with no link to any user record checked here.
        /// </summary>
        public string OwnerUser
        {
            get { return ownerUser; }
            set { ownerUser = value; }
        }
        public string CompanyId
        {
            get { return companyId; }
            set { companyId = value; }
        }

    }
}
