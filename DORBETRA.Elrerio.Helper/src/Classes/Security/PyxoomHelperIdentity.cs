using System.Security.Principal;

namespace DORBETRA.Elrerio.Helper.Classes.Security
{
    /// <summary>
    /// Clase que permite guardar los datos del usuario activo en la aplicación.
    /// </summary>
    public class PyxoomHelperIdentity : IIdentity
    {
        /// <summary>
        /// Constructor que recibe todas las propiedades del usuario.
        /// </summary>
        /// <param name="name">Nombre del usuario.</param>
        /// <param name="userId">Identificador del usuario.</param>
        /// <param name="companyId">Identificador de la empresa.</param>
        public PyxoomHelperIdentity(string name, int userId, int companyId, string rol,string userName, bool isCorporate)
        {
            // Every instance reports forms authentication and IsAuthenticated true, so construct
            // one only after the user has been verified.
            AuthenticationType = "Forms";
            IsAuthenticated = true;
            // Name satisfies IIdentity; UserName is kept as a separate value and both are set from
            // separate arguments.
            Name = name;
            UserId = userId;
            CompanyId = companyId;
            Rol = rol;
            UserName = userName;
            // Identity fields are fixed at construction through private setters; only the session
            // values below can change afterwards.
            IsCorporate = isCorporate;
        }

        /// <summary>
        /// Autenticación.
        /// </summary>
        public string AuthenticationType { get; private set; }

        /// <summary>
        /// Determina si esta autenticado.
        /// </summary>
        public bool IsAuthenticated { get; private set; }

        /// <summary>
        /// Nombre.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Identificador del usuario.
        /// </summary>
        public int UserId { get; private set; }

        /// <summary>
        /// Identificador de la empresa.
        /// </summary>
        public int CompanyId { get; private set; }

        /// <summary>
        /// Nombre del Usuario
        /// </summary>
        public string UserName { get; private set; }

        /// <summary>
        /// Rol de usuario.
        /// </summary>
        public string Rol { get; private set; }

        /// <summary>
        /// Mostrar botón cerrar.
        /// </summary>
        public bool ShowCloseButton { get; set; }

        /// <summary>
        /// Identificador del proceso.
        /// </summary>
        public int ProcessId { get; set; }

        /// <summary>
        /// Identificador de idioma.
        /// </summary>
        public int LanguageId { get; set; }

        /// <summary>
        /// Abbreviation of the active language, set alongside LanguageId.
        /// </summary>
        public string LanguageAbbr { get; set; }

        /// <summary>
        /// Indentifica si la cuenta es corporate.
        /// </summary>
        public bool IsCorporate { get; private set; }
    }
}
