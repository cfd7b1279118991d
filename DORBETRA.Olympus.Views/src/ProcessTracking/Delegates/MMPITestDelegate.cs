/*
 * Declares three parameterless void delegates for MMPI capture autosave, test activation and
 * saving.
 */
namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    public delegate void MMPICaptureAutoSaveHandler();
    public delegate void MMPIActivateTestHandler();
    public delegate void MMPICaptureSaveHandler();
}
