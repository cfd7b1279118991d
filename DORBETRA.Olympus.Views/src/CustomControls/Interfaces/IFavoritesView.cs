/*
 * Declares a favorites view with folder selection and the names and URL for a new folder or link.
 * Three parameterless events request an update, a folder refresh and a link search.
 * SelectedFolderID is nullable, so null can report no selection.
 */
using System;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.CustomControls.Delegates;

namespace DORBETRA.Olympus.Views.CustomControls.Interfaces
{
    public interface IFavoritesView : IBaseView
    {
        Nullable<int> SelectedFolderID { get; }
        int CurrentFavoritesNumber { get; }
        int BoundFavoriteID { get; set; }
        int CurrentActionType { get; set; }
        string NewFolderName { get; }
        string NewFavoriteName { get; }
        string NewFavoriteURL { get; }

        void FavoritesListBind(Dictionary<string, string> data);
        /// <summary>
        /// Takes an untyped object, so the shape of the link data is not checked at compile time.
        /// </summary>
        void FavoritesLinksBind(object data);

        event UpdateFavoritesHandler UpdateFavorites;
        event RefreshingFoldersHandler RefreshingFolders;
        event SearchHandler SearchFavoritesLinks;
    }
}
