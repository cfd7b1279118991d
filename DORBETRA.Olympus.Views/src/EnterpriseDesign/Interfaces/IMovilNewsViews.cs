/*
 * Defines the view contract for mobile news. The view holds one item's fields, selected news ids,
 * a search filter and paging state. It raises save, delete, get and search events and receives
 * news rows and the page list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface IMovilNewsViews : IBaseView
    {
        /// <summary>
        /// Nullable, so a news item can be without an id.
        /// </summary>
        int? ID_Noticia { get; set; }
        int[] ArrayNewsID { get; set; }
        string Titulo { get; set; }
        string Detalle { get; set; }
        /// <summary>
        /// Get-only, unlike the read-write Fecha of the events calendar view.
        /// </summary>
        DateTime Fecha { get; }
        byte[] imagen { get; set; }
        string LinksInfo { get; }
        string FiltersNewsSearched { get; set; }
        int CurrentPage { get; set; }
        int TotalRows { get; set; }
        bool ShowAllNews { get; set; }
        void BindNews(DataTable News);
        void BindPagesList(Dictionary<string, string> data);
        event SaveNewsHandler SaveNews;
        event DeleteNewsHandler DeleteNews;
        event GetNewsHandler GetNews;
        event SearchNewsHandler SearchNews;

    }
}
