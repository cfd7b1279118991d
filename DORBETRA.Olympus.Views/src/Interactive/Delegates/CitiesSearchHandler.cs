/*
 * Callback carrying the ID of the state whose cities are requested.
 */
namespace DORBETRA.Olympus.Views.Interactive.Delegates
{
    public delegate void CitiesSearchHandler(int stateID);
}
