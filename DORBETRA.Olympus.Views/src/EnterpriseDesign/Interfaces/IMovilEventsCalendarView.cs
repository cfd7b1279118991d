/*
 * Defines the view contract for a mobile events calendar. The view holds one event's fields, the
 * selected event ids, a search filter and paging state. It raises save, delete, search and get
 * events and receives event rows and the page list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface IMovilEventsCalendarView : IBaseView
    {
        /// <summary>
        /// One event id is a string while the selected ids are an int array, so they need
        /// converting to be compared.
        /// </summary>
        string ID_Evento { get; set; }
        int[] Events_ID { get; set; }
        string Titulo { get; set; }
        string Detalle { get; set; }
        /// <summary>
        /// Date and time are kept apart as a DateTime and a TimeSpan.
        /// </summary>
        DateTime Fecha { get; set; }
        string Lugar { get; set; }
        TimeSpan Hora { get; set; }
        byte[] imagen { get; set; }
        /// <summary>
        /// Get-only, read from the view.
        /// </summary>
        string LinksInfo { get; }
        bool ShowAllEvents { get; set; }
        string FiltersECSearched { get; set; }
        int CurrentPage { get; set; }
        int TotalRows { get; set; }
        void BindEventsCalendar(DataTable Events);
        void BindPagesList(Dictionary<string, string> data);
        event SaveEventsHandler SaveEvents;
        event DeleteEventsHandler DeleteEvents;
        event SearchEventsHandler SearchEvents;
        event GetEventsHandler GetEvents;
    }


}
