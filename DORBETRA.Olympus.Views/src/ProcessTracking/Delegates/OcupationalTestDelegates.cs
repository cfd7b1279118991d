/*
 * Declares delegates for occupational test captures. Terman and Wonderlic have parameterless bind
 * and save handlers, while the Gordon, Lifo and Valores save handlers each take a Boolean named
 * calculateResults.
 */
using System;

namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    public delegate void TermanCaptureBindHandler();
    public delegate void TermanCaptureSaveHandler();
    /// <summary>
    /// Baterías ocupacionales
    /// </summary>
    public delegate void WonderlicCaptureBindHandler();
    public delegate void WonderlicCaptureSaveHandler();
    /// <summary>
    /// Logra test
    /// </summary>
    public delegate void GordonCaptureSaveHandler(Boolean calculateResults);
    public delegate void LifoCaptureSaveHandler(Boolean calculateResults);
    public delegate void ValoresCaptureSaveHandler(Boolean calculateResults);
}
