/*
 * Declares two parameterless void delegates for Beta capture binding and saving.
 */
namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    public delegate void BetaCaptureBindHandler();
    public delegate void BetaCaptureSaveHandler();
}
