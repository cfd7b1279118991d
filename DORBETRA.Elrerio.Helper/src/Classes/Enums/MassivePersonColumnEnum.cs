namespace DORBETRA.Elrerio.Helper.Classes.Enums
{
    /// <summary>
    /// Column name
    /// </summary>
    public enum MassivePersonColumnEnum
    {
        /// <summary>
        /// Old user name
        /// </summary>
        OldUserName = 0,
        /// <summary>
        /// Old password
        /// </summary>
        OldPassword = 1,
        /// <summary>
        /// User name
        /// </summary>
        UserName = 2,
        /// <summary>
        /// Password
        /// </summary>
        Password = 3,
        /// <summary>
        /// First name
        /// </summary>
        FirstName = 4,
        /// <summary>
        /// Second name
        /// </summary>
        MiddleName = 5,
        /// <summary>
        /// First last name
        /// </summary>
        FirstLastName = 6,
        /// <summary>
        /// Second last name
        /// </summary>
        SecondLastName = 7,
        /// <summary>
        ///  Birthday
        /// </summary>
        Birthday = 8,
        /// <summary>
        /// Gender
        /// </summary>
        Gender = 9,
        /// <summary>
        /// Email
        /// </summary>
        Email = 10,
        /// <summary>
        /// Phone number
        /// </summary>
        PhoneNumber = 11,
        /// <summary>
        /// Campaign
        /// </summary>
        CompanyNameToEvent = 12,
        /// <summary>
        /// Job position code
        /// </summary>
        JobPositionCode = 13,
        /// <summary>
        /// Job position name
        /// </summary>
        JobPositionName = 14,
        /// <summary>
        /// User owner
        /// </summary>
        UserOwner = 15,
        /// <summary>
        /// Persona identifier
        /// </summary>
        PersonalIdentifier = 16,
        /// <summary>
        /// English
        /// </summary>
        English = 17,
        /// <summary>
        /// Evidence
        /// </summary>
        Evidence = 18,
        /// <summary>
        /// Evidence required
        /// </summary>
        EvidenceRequired = 19
    }
}
