/*
 * Declares six event-related delegates: EventExists returns a bool, and the other five are
 * parameterless void handlers for status change, save and searches.
 */
namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    public delegate bool EventExists();
    public delegate void EventStatusChange();
    public delegate void EventsSaveHandler();
    public delegate void EventsSearchHandler();
    public delegate void EventsSearchPeopleHandler();
    public delegate void EventsSearchPeopleAssociatedHandler();
}
