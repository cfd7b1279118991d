/*
 * Parameterless callback for a request to search candidate nationalities.
 */
namespace DORBETRA.Olympus.Views.Interactive.Delegates
{
    public delegate void CandidateNationalitiesSearchHandler();
}
