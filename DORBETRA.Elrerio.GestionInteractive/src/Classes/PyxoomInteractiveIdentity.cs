using System.Security.Principal;
using System.Web.Security;

namespace DORBETRA.Elrerio.GestionInteractive.Classes
{
    /// <summary>
    /// Clase de tipo IIdentity, que contiene las propiedades del usuario
    /// </summary>
    /// 
    public class PyxoomInteractiveIdentity : IIdentity
    {
        /// <summary>
        /// Constructor de la clase, solicita las propiedades de la Indentidad
        /// </summary>
        /// <param name="name">Nombre de la persona</param>
        /// <param name="userId">Id del usuario</param>
        /// <param name="companyId">Id de compañia</param>
        /// <param name="rol">Rol del usuario</param>
        public PyxoomInteractiveIdentity(string name, int userId, int companyId, string rol, string userName)
        {
            // Always marks the identity as forms-authenticated; creating this object is what
            // treats the user as signed in.
            this.AuthenticationType = "Forms";
            this.IsAuthenticated = true;
            this.Name = name;
            // The ids and role are set only here; their private setters keep them fixed for the
            // life of the identity.
            this.UserId = userId;
            this.CompanyId = companyId;
            this.Rol = rol;
            this.UserName = userName;
        }
        /// <summary>
        /// Obtiene el Tipo de Autorizacion
        /// </summary>
        public string AuthenticationType {get; private set; }
        /// <summary>
        /// Obtiene el estado de la autenticación
        /// </summary>
        public bool IsAuthenticated { get; private set; }
        /// <summary>
        /// Obtiene el nombre del usuario
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// Obtiene el ID del usuario
        /// </summary>
        public int UserId { get; private set; }
        /// <summary>
        /// Obtiene el ID de Compañia
        /// </summary>
        public int CompanyId { get; private set; }
        /// <summary>
        /// Obtiene el UserName,
        /// </summary>
        public string UserName { get; private set; }
        /// <summary>
        /// Obtiene el nombre del rol del usuario
        /// </summary>
        /// 
        public string Rol { get; private set; }
        /// <summary>
        /// Public setters, so these four values can change after construction, unlike the ones
        /// above.
        /// </summary>
        public bool ShowCloseButton { get; set; }
        public int ProcessId { get; set; }
        public int LanguageId { get; set; }
        public string LanguageAbbr { get; set; }
    }
}
