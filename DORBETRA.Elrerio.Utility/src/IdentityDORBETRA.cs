/*
 * Builds a forms identity that carries a user's id, company id, user name and an array of system
 * and role entries, usable wherever an IIdentity is expected. The constructor fixes
 * AuthenticationType to "Forms" and IsAuthenticated to true. Every property has a private setter,
 * so the values can only be set at construction.
 */
using System.Security.Principal;

namespace DORBETRA.Elrerio.Utility
{
    public class IdentityDORBETRA : IIdentity
    {
        public IdentityDORBETRA(string cookieName, int userId, int companyId, string userName, IdentityEnvironment[] environments)
        {
            this.AuthenticationType = "Forms";
            this.IsAuthenticated = true;
            // Name, the IIdentity name, takes the cookie name argument rather than the user name;
            // UserName holds the user name separately.
            this.Name = cookieName;
            this.UserId = userId;
            this.CompanyId = companyId;
            this.UserName = userName;
            this.Environments = environments;
        }

        public string AuthenticationType { get; private set; }

        public bool IsAuthenticated { get; private set; }

        public string Name { get; private set; }

        public int UserId { get; private set; }

        public int CompanyId { get; private set; }

        public string UserName { get; private set; }

        public IdentityEnvironment[] Environments { get; private set; }

    }

    /// <summary>
    /// Pairs a system id and SystemEnum code with a role id and RolEnum code; IdentityDORBETRA
    /// holds an array of these.
    /// </summary>
    public class IdentityEnvironment
    {
        /// <summary>
        /// Gets or sets the system identifier.
        /// </summary>
        /// <value>
        /// The system identifier.
        /// </value>
        public int SystemId { get; set; }

        public Enums.SystemEnum SystemCode { get; set; }

        /// <summary>
        /// Gets or sets the rol identifier.
        /// </summary>
        /// <value>
        /// The rol identifier.
        /// </value>
        public int RolId { get; set; }

        public Enums.RolEnum RolCode { get; set; }
    }
}
