/*
 * Declares a three-level country, state and city picker. SearchStates and SearchCities take no
 * arguments, so any input must come from the view's Current ID properties. Each level arrives
 * through its own key/value bind method. Three flags mark which of a person's cities is updated.
 */
using System.Collections.Generic;
using DORBETRA.Olympus.Views.CustomControls.Delegates;

namespace DORBETRA.Olympus.Views.CustomControls.Interfaces
{
    public interface ILocationControlView
    {
        int CurrentCityID { get; set; }
        int CurrentStateID { get; set; }
        int CurrentCountryID { get; set; }
        int CurrentPersonID { get; set; }
        bool UpdateBirthCity { get; set; }
        bool UpdateSchoolCity { get; set; }
        bool UpdateLocationCity { get; set; }
        string LocationPathIDs { get; set; }
        string CurrentLocationPath { get; set; }
        void BindCountries(Dictionary<string, string> data);
        void BindStates(Dictionary<string, string> data);
        void BindCities(Dictionary<string, string> data);

        event SearchHandler SearchStates;
        event SearchHandler SearchCities;
    }
}
