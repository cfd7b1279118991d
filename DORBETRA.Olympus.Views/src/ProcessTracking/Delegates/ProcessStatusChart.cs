/*
 * Declares two parameterless void delegates for registered-process and candidate charts.
 */
namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    public delegate void RegisteredProcessesChartHandler();
    public delegate void CandidatesChartHandler();
}
