using DORBETRA.Elrerio.Language;
using System.Web;

namespace DORBETRA.Elrerio.Utility
{
    /// <summary>
    /// Settable counterpart of IdentityDORBETRA's user fields, with an added IsCorporate flag and
    /// no IIdentity members.
    /// </summary>
    public class IdentityPSWuser
    {
        /// <summary>
        /// Gets or sets the user identifier.
        /// </summary>
        /// <value>
        /// The user identifier.
        /// </value>
        public int UserId { get; set; }

        /// <summary>
        /// Gets or sets the company identifier.
        /// </summary>
        /// <value>
        /// The company identifier.
        /// </value>
        public int CompanyId { get; set; }

        public string UserName { get; set; }

        public IdentityEnvironment[] Environments { get; set; }

        public bool IsCorporate { get; set; }

    }
}
