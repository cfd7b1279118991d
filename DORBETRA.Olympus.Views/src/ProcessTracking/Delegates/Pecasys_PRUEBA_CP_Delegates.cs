/*
 * Declares three parameterless void delegates for CP capture save, autosave and test activation.
 */
namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    public delegate void CPCaptureSaveHandler();
    public delegate void CPCaptureAutoSaveHandler();
    public delegate void CPActivateTestHandler();
}
