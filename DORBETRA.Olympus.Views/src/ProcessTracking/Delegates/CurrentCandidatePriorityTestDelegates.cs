/*
 * Declares five parameterless void delegates for candidate search, work-place search and save,
 * status save and generic filtering.
 */
namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    public delegate void SearchCandidateHandler();
    public delegate void WorkPlacesSearchHandler();
    public delegate void SaveWorkPlacesHandler();
    public delegate void StatusSaveHandler();
    public delegate void FilterGenericsHandler();
}
