/*
 * Declares delegates to get personal information, to search states by country id and to search
 * cities by state id.
 */
namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    public delegate void PersonalInformationGet();
    public delegate void StatesSearchHandler(int countryID);
    public delegate void CitiesSearchHandler(int stateID);
}
