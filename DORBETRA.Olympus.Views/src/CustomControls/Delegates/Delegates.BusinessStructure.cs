/*
 * Declares a parameterless, void callback for a search button in custom controls.
 */
namespace DORBETRA.Olympus.Views.CustomControls.Delegates
{
    public delegate void ExecuteSearchButtonHandler();
}
