/*
 * Declares parameterless callbacks for updating favorites, refreshing folders and running
 * searches.
 */
namespace DORBETRA.Olympus.Views.CustomControls.Delegates
{
    public delegate void UpdateFavoritesHandler();

    public delegate void RefreshingFoldersHandler();

    public delegate void SearchHandler();
}
