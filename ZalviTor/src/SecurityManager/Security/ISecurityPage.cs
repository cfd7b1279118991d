using System;

namespace SecurityManager.Security
{
    /// <summary>
    /// A page under the security checks: the signed-in user, and where security errors go.
    /// </summary>
    public interface ISecurityPage
    {
        IDorbetraIdentity CurrentCredentials { get; }

        string ErrorPageUrl { get; }

        int PageID { get; }

        Exception LastException { get; set; }

        void ManageSecurityError(Exception lastException);
    }
}
