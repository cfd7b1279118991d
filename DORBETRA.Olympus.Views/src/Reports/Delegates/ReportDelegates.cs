/*
 * Parameterless delegate types used for report events.
 */
namespace DORBETRA.Olympus.Views.Reports.Delegates
{
    public delegate void DeleteCandidates();
    public delegate void ResultsPerPersonHandler();
}
