/*
 * Declares three parameterless void delegates for ALLPORT capture save, autosave and test
 * activation.
 */
namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    public delegate void ALLPORTCaptureSaveHandler();
    public delegate void ALLPORTICaptureAutoSaveHandler();
    public delegate void ALLPORTIActivateTestHandler();
}
