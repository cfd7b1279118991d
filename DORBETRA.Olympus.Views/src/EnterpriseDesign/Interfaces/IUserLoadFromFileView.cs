namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    /// <summary>
    /// One user row loaded from a file and handed to SaveUserCA or UpdUserCA. Every field except
    /// num is text, so dates and codes stay unparsed here.
    /// </summary>
    public struct UsersRegistration
    {
        /// <summary>
        /// Numero 
        /// </summary>
        public int num;
        /// <summary>
        /// usuario para ingresar al sistema
        /// </summary>
        public string UserName;
        /// <summary>
        /// password para el usuario
        /// </summary>
        public string Password;
        /// <summary>
        /// nombre del candidato
        /// </summary>
        public string FirstName;
        /// <summary>
        /// segundo nombre del candidato
        /// </summary>
        public string MiddleName;
        /// <summary>
        /// apellido paterno 
        /// </summary>
        public string FirstLastName;
        /// <summary>
        /// apellido materno
        /// </summary>
        public string SecondLastName;
        /// <summary>
        /// fecha de nacimiento
        /// </summary>
        public string Birthday;
        public string Gender;
        public string Email;
        public string PhoneNumber;
        /// <summary>
        /// Nombre de la empresa en el evento de seleccion
        /// </summary>
        public string CompanyNameToEvent;
        public string JobPositionCode;
        public string JobPositionName;
        public string UserOwner;
        /// <summary>
        /// The Old fields hold the current credentials of an existing user, used when updating
        /// through UpdUserCA.
        /// </summary>
        public string OldUserName;
        public string OldPassword;
        public string PersonalIdentifier;
        public string Ingles;
    }

    /// <summary>
    /// Names the columns of the file. The order differs from the struct field order and has no num
    /// entry, so an enum ordinal must not be used as a struct field position.
    /// </summary>
    public enum UsersRegistrationEnum
    {
        OldUserName,
        OldPassword,
		UserName,
        Password,
        FirstName,
        MiddleName,
        FirstLastName,
        SecondLastName,
        Birthday,
        Gender,
        Email,
        PhoneNumber,
        CompanyNameToEvent,
        JobPositionCode,
        JobPositionName,
        UserOwner,
		PersonalIdentifier,
        Ingles
    }

    /// <summary>
    /// Returns a status string. daysExpiration sets how many days the new account stays valid.
    /// </summary>
    public delegate string SaveUserCAHandler(UsersRegistration ur, int daysExpiration);
    public delegate string UpdUserCAHandler(UsersRegistration ur);

    public interface IUserLoadFromFileView : IBaseView
    {
        event SaveUserCAHandler SaveUserCA;
        event UpdUserCAHandler UpdUserCA;
    }

}
