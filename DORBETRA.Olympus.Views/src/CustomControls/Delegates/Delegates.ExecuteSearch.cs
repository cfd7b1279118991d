/*
 * Declares a parameterless, void SaveHandler, so any data a save needs must be read from the view.
 */
namespace DORBETRA.Olympus.Views.CustomControls.Delegates
{
    public delegate void SaveHandler();
}
