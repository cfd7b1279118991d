namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    /// <summary>
    /// Barsit capture section delegates.
    /// </summary>
    public delegate void BarsitCaptureBindHandler();
    /// <summary>
    /// Saving takes no arguments, so the answers are read from the view.
    /// </summary>
    public delegate void BarsitCaptureSaveHandler();

}
