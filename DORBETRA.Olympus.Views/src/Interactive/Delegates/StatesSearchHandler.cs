/*
 * Callback carrying the country ID whose states are requested.
 */
namespace DORBETRA.Olympus.Views.Interactive.Delegates
{
    public delegate void StatesSearchHandler(int countryID);
}
