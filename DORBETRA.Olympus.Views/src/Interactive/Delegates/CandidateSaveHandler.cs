/*
 * Parameterless callback signalling a request to save a candidate.
 */
namespace DORBETRA.Olympus.Views.Interactive.Delegates
{
    public delegate void CandidateSaveHandler();
}
