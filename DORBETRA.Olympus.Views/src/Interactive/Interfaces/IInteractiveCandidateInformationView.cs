/*
 * Adds a read-write BlockInformation flag and also requires IDisposable, so whoever owns an
 * implementation can release it through Dispose.
 */
using System;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    /// <summary>
    /// Propiedades clase CandidateInformation
    /// </summary>
    public interface IInteractiveCandidateInformationView : InteractiveBaseView, IDisposable
    {              
        bool BlockInformation { get; set; }
    }
}
