/*
 * Declares a mobile web-service view contract in which each request is an event. The subscribed
 * handler returns the data directly. News and event lists come back as DataTable values, and login
 * checks come back as ResponseWSView values.
 */
using System.Data;

namespace DORBETRA.Elrerio.Views.WebServiceMovil
{
    public interface IPyxoomWSMView
    {
        DataTable DTNewsEvent { set; get; }
        event GetNewsListHandler GetNewsList;
        event GetEventsListHandler GetEventsListevent;
        event LoginUserHandler LoginUserEvent;
        event VerifyExistUserHandler VerifyExistUserEvent;
    }

    /// <summary>
    /// Takes no parameters, so the handler alone decides which rows the list holds.
    /// </summary>
    public delegate DataTable GetNewsListHandler();
    public delegate DataTable GetEventsListHandler();
    public delegate ResponseWSView LoginUserHandler(string username, string password);
    public delegate ResponseWSView VerifyExistUserHandler(string Validate);
}
