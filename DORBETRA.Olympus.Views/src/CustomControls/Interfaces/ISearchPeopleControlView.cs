/*
 * Declares a person-search control. Name is the read-only search input, and results return through
 * GetSearchResultsBind. PersonID and PersonProcessID hold the IDs that the control works with.
 */
using System.Data;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.CustomControls.Interfaces
{
    public interface ISearchPeopleControlView
    {
        string Name { get; }
        bool IsPagePostBack { get; set; }
        int PersonID { get; set; }
        int PersonProcessID { get; set; }

        void GetSearchResultsBind(DataTable data);

        event PersonProcessSearchHandler SearchPersonProcesses;
    }
}
