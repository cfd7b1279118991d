/*
 * Defines the view contract for event management tied to vacancies. It does not extend IBaseView
 * and declares its own postback, user and company members. The view keeps event fields, sort
 * order, a search filter and paging state. It raises events to save, search, page, change status,
 * look up people and check existence, and receives associated people, events and pages through
 * Bind methods.
 */
using System.Collections.Generic;
using System.Data;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using SecurityManager.Security;
    

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface IEventsControlView
    {
       #region Atributos
         bool IsPagePostBack { get; set; }
         IDorbetraIdentity CurrentUser { get; set; }
         ICompanyConfiguration CurrentCompany { get; set; }
         int VacancyID { get; set; }
         bool IsPublic { get; set; }
         string EventName { get; set; }
         int ActionType { get; set; }
         /// <summary>
         /// Associated people to save are passed as a single string, so its format is decided by
         /// the implementation.
         /// </summary>
         string AssociatedPeopleForSave { get; set; }
         bool ShowEvents { get; set; }
         /// <summary>
         /// Sort direction and column are separate strings, both read-write.
         /// </summary>
         string Order { get; set; }
         string OrderBy { get; set; }
         /// <summary>
         /// Paging values are read-write so either side can move pages or report totals.
         /// </summary>
         int MaxRowsByPage { get; set; }
         int CurrentPage { get; set; }
         int TotalRows { get; set; }
         string FilterEventSearch { get; set; }
        #endregion

        #region Metodos
        void AssociatedPeopleByCompanyIdBind(Dictionary<string, string> data);
        /// <summary>
        /// Associated people by company arrive as string pairs, while those by vacancy arrive as a
        /// DataTable.
        /// </summary>
        void AssociatedPeopleByVacancyIdBind(DataTable data);
        void EventsBind(object data);
        void BindPagesList(Dictionary<string, string> data);
        #endregion

        #region Delegados
        event EventsSaveHandler SaveEvent;
        /// <summary>
        /// SearchEvents and SearchEventsByPage share EventsSearchHandler, so a handler attached to
        /// both cannot tell them apart from the delegate type alone.
        /// </summary>
        event EventsSearchHandler SearchEvents;
        event EventsSearchHandler SearchEventsByPage;
        event EventsSearchPeopleAssociatedHandler SearchPeopleAssociated;
        event EventStatusChange StatusChangeEvent;
        event EventsSearchPeopleHandler SearchPeople;
        event EventExists ExistsEvent;
        /// <summary>
        /// A get-only list of company ids, declared among the events but a property.
        /// </summary>
        List<int> SelectedCompaniesCorp { get; }

        #endregion
    }

}
