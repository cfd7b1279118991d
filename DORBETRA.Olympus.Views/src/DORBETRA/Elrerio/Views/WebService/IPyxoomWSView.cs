/*
 * Declares a web-service view contract with no UI members. Every operation is an event whose
 * delegate returns the result, a DataTable or a ResponseWSView, straight to the raiser. The
 * service code therefore gets its answer synchronously from whatever handler subscribed.
 */
using DORBETRA.Olympus.Views;
using System.Data;

namespace DORBETRA.Elrerio.Views.WebService
{
    public interface IPyxoomWSView
    {
        event GetJobPositionsHandler GetJobPositionsEvent;
        event GetGUIDHandler GetGUIDEvent;
        event DisableGUIDHandler DisableGUIDEvent;
        event DisableUserHandler DisableUserEvent;
        event UserRegistrationHandler UserRegistrationEvent;
        /// <summary>
        /// Has both accessors, so a job-position table can be stored on the view and read back
        /// later by either side.
        /// </summary>
        DataTable DTJobPositions { set; get; }
    }

    public delegate DataTable GetJobPositionsHandler(int companyID);
    /// <summary>
    /// Like the other ResponseWSView delegates, yields a null return when an event has no
    /// subscriber, so the raiser must check the event before invoking it.
    /// </summary>
    public delegate ResponseWSView GetGUIDHandler(string username, string password);
    public delegate ResponseWSView DelGUIDHandler(string guid);
    public delegate ResponseWSView DisableGUIDHandler(string guid);
    public delegate ResponseWSView DisableUserHandler(string username, string password);
    public delegate ResponseWSView UserRegistrationHandler(UserRegister userRegister);
    
}
