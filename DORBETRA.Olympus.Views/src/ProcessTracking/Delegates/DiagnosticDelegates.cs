/*
 * Declares one parameterless void delegate for searching candidates.
 */
namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    public delegate void CandidatesSearchHandler();
}
