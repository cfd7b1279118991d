/*
 * Declares three parameterless void delegates for Abstracta capture binding and saving and for an
 * active-processes chart.
 */
namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    public delegate void AbstractaCaptureBindHandler();
    public delegate void AbstractaCaptureSaveHandler();
    public delegate void ActiveProcessesChartHandler();
}
