/*
 * Instructions page contract whose text members are write-only, with NextSectionPage and
 * DisplayInstructions read-write and SetAutoCloseScript as a command that takes no arguments and
 * returns nothing.
 */
using System;
using DORBETRA.Olympus.Views.Interactive.Delegates;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    /// <summary>
    /// Propiedades aplicables a la interfaz de instrucciones generales
    /// </summary>
    public interface ITestInstructionsView : InteractiveBaseView
    {
        string CandidateName { set; }
        String TestNofX { set; }
        String TestName { set; }
        String TestInstructions { set; }

        string NextSectionPage { get; set; }
        Boolean DisplayInstructions { get; set; }

        void SetAutoCloseScript();

    }
}
