/*
 * Declares a filterable, paged view of assessed people. Most filters are Nullable, so an
 * implementation can report a filter as unset. CurrentPage and TotalRows hold the paging state.
 * The Bind methods take key/value dictionaries that fill lists of pages, events, job positions and
 * levels. PeopleSource and BindPeople carry the result rows.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.Consultancy
{
    public interface IAssessmentsView : IBaseView
    {
        Nullable<int> EventID { get; set; }

        Nullable<int> LevelID { get; set; }

        Nullable<int> JobPositionID { get; set; }

        /// <summary>
        /// Lower bound of the age filter, paired with EndAge.
        /// </summary>
        Nullable<int> BeginAge { get; set; }

        Nullable<int> EndAge { get; set; }

        int CurrentPage { get; set; }

        int TotalRows { get; set; }

        /// <summary>
        /// Lower bound of the yield filter, paired with EndYieldRange; it is a double, unlike the
        /// integer age bounds.
        /// </summary>
        Nullable<double> BeginYieldRange { get; set; }

        Nullable<double> EndYieldRange { get; set; }

        string PersonName { get; set; }

        bool ViewAllLevels { get; }

        bool IsComparativeReport { get; set; }

        /// <summary>
        /// Selected job positions, returned to the caller as one string rather than a list.
        /// </summary>
        string JobPositionsSelected { get; }

        string FitersSearched { get; set; }

        /// <summary>
        /// Start of the registration-date filter, paired with RegisterEndDate.
        /// </summary>
        Nullable<DateTime> RegisterBeginDate { get; set; }

        Nullable<DateTime> RegisterEndDate { get; set; }

        DataTable JobPositionsSource { get; set; }

        DataTable PeopleSource { get; set; }

        void BindPeople(DataTable data);

        void BindPagesList(Dictionary<string, string> data);

        void BindEvents(Dictionary<string, string> data);

        void BindJobPositions(Dictionary<string, string> data);

        void BindOrganizationalLevels(Dictionary<string, string> data);

        event SaveHandler CalculateResults;
    }
}
