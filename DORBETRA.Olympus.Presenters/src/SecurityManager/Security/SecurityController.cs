using DORBETRA.Elrerio.Model;

namespace SecurityManager.Security
{
    /// <summary>
    /// Sign-in and session controller of the pages and presenters; the environment and product
    /// settings, sessions and user lookups it answers are those of ModelSecurityManager.
    /// </summary>
    public partial class SecurityController : ModelSecurityManager
    {
    }
}
