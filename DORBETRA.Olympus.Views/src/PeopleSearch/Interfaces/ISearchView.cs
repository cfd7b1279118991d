/*
 * Declares the contract for a people-search screen built on IBaseView. Nullable id filters, yield
 * and date ranges, and text criteria carry the search; paging members hold the page state;
 * DataTable properties hold people, positions, bulk edits, user columns and company tests. Bind
 * methods load dictionaries of events, vacancies, positions, statuses, levels, careers,
 * universities and pages, plus DataTables of results. BindPermission receives permission codes
 * with a recruiter and an optional responsible. Events ask for searches to be saved, run, deleted
 * or recalculated and for related data to be loaded. Only DeleteSearch carries an argument, an int
 * id.
 */
using System;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using System.Data;

namespace DORBETRA.Olympus.Views.PeopleSearch.Interfaces {
    /// <summary>
    /// Search Interface.
    /// </summary>
    public interface ISearchView:IBaseView {

        #region Properties

        #region Company Properties
        int CompanyID { get; }
        #endregion

        #region ID Elements

        /// <summary>
        /// Business event ID.
        /// </summary>
        int? EventID { get; set; }
        /// <summary>
        /// Each of these ids is nullable, so a consumer has to treat null as an unset filter rather
        /// than as zero.
        /// </summary>
        int? LevelID { get; set; }
        int? VacancyID { get; set; }
        int? ElementID { get; set; }
        int? PersonStatusID { get; set; }
        int? VacancyStatusID { get; set; }
        int? JobPositionID { get; set; }
        int? CareerID { get; set; }
        int? UniversityID { get; set; }

        /// <summary>
        /// Item page. Propety to search page by page
        /// </summary>
        int CurrentPage { get; set; }
        /// <summary>
        /// CurrentPage and TotalRows can be set, while MaxRows is read-only, so the page size can
        /// only be read through this interface.
        /// </summary>
        int TotalRows { get; set; }
        int MaxRows { get; }
        #endregion

        #region Search values
        string SearchFilters { get; set; }
        string Alias { get; set; }
        /// <summary>
        /// Both yield bounds are nullable doubles, so either end may be null, and nothing here
        /// requires Begin to be at most End.
        /// </summary>
        double? BeginYieldRange { get; set; }
        double? EndYieldRange { get; set; }
        string PersonName { get; set; }
        string SearchName { get; set; }
        /// <summary>
        /// SearchCode is read-only, unlike SearchName, so only the name can be set through the
        /// interface.
        /// </summary>
        string SearchCode { get; }
        #endregion

        #region controls
        string Elements { get; set; }
        String CurrentDataForUpdate { get; set; }
        string JobPositionsSelected { get; }
        string FitersSearched { get; set; }
        string SelectedCompaniesCorp { get; }
        bool IsUpdatePeopleInformation { get; set; }
        bool ChangeProcessStatus { get; set; }
        bool ViewAllLevels { get; }
        bool IsComparativeReport { get; set; }
        bool ViewReportEspecial { get; set; }
        bool ShowTestColumns { get; }
        /// <summary>
        /// Both register dates are nullable, so the date range may be open at either end.
        /// </summary>
        Nullable<DateTime> RegisterBeginDate { get; set; }
        Nullable<DateTime> RegisterEndDate { get; set; }	
        #endregion

        #region data
        /// <summary>
        /// These DataTable properties are read-write, so a caller can replace a whole table, not
        /// just its rows.
        /// </summary>
        DataTable PeopleSource { get; set; }
        DataTable JobPositionsSource { get; set; }
        DataTable BulkEditSource { get; set; }
        DataTable UserColumnsSource { get; set; }
        DataTable CompanyTest { get; set; }
        #endregion
        #endregion

        #region Methods

            /// <summary>
            /// Every mail field is a separate parameter, and all but isForwarding are strings, dias
            /// included. Argument order matters because the compiler cannot catch a swap between
            /// them.
            /// </summary>
            void SendMailAccountTemplate(string candidate, string email, string jobPosition, string login, string password, string manager, bool isForwarding, string dias, string mainMessage);

            void BindSearch(DataTable data);

            /// <summary>
            /// Fills the list "PeopleSource" wiith all people associated to people already registered.
            /// </summary>
            void BindPeople(DataTable data);

            void BindPeopleForEdit(DataTable data);

            void BindEvents(Dictionary<string, string> data);
            void BindVacancies(Dictionary<string, string> data);
            void BindJobPositions(Dictionary<string, string> data);
            void BindPersonStatus(Dictionary<string, string> data);
            void BindVacancyStatus(Dictionary<string, string> data);
            void BindOrganizationalLevels(Dictionary<string, string> data);
            void BindColumns(DataTable data);
            void BindPagesList(Dictionary<string, string> data);

            /// <summary>
            /// BindPermission takes the permission codes as one string, a recruiter as an int and a
            /// responsible as a nullable int, which may be null.
            /// </summary>
            void BindPermission(string codes, int recruiter, int? responsible);
            void BindCareers(Dictionary<string, string> data);
            void BindUniversity(Dictionary<string, string> data);

        #endregion

        #region Events

        /// <summary>
        /// SaveSearch, SaveStatus and CalculateResults share the parameterless SaveHandler, so
        /// their handlers read what to act on from the properties.
        /// </summary>
        event SaveHandler SaveSearch;
        event SaveHandler SaveStatus;
        /// <summary>
        /// DeleteSearch is the only event with an argument: an int id of the item to delete.
        /// </summary>
        event DeleteHandler DeleteSearch;
        event SearchHandler SearchSearch;
        event SearchHandler SearchPeopleForEdit;
        event SaveHandler CalculateResults;
        event SearchHandler SearchVacancies;
        event SearchHandler SearchElementsRelations;
        event SearchHandler SearchUserColumns;
        event SearchHandler SearchOrganizationalLevels;

        #endregion
    }
}
