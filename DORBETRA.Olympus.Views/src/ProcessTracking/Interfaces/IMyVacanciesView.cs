/*
 * Declares the contract for a vacancy-listing screen. The view exposes its search filters and
 * paging state as properties and raises SearhOrganizationalLevels when a search is needed. The
 * handler then pushes results back through the Bind methods and the indicator properties.
 */
using System;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IMyVacanciesView : IBaseView
    {
        event VacancySearchHandler SearhOrganizationalLevels;
        string VacancyAlias { get; }
        string JobPositionName { get; }
        string CandidateName { get; }
        string AdministrativesElements { set; get; }
        string FiltersSearched { set; get; }
        /// <summary>
        /// The nullable filters let the view report that no status, level or element was chosen.
        /// </summary>
        int? VacancyStatusID { get; }
        int? OrganizationalLevelID { get; }
        int? AdministrativeElementID { get; }
        /// <summary>
        /// CurrentPage and TotalRows are writable so the handler can store paging results, while
        /// MaxRows is only read from the view as the page size.
        /// </summary>
        int CurrentPage { set; get; }
        int TotalRows { set; get; }
        int MaxRows { get; }
        bool AllOrganizationalLevels { get; }
        bool UseFastTracking { get; }
        DateTime? ActivationBeginDate { get; }
        DateTime? ActivationEndDate { get; }

        void MyVacanciesBind(object data);
        void VacancyStatusBind(Dictionary<string, string> dictionary);
        void OrganizationalLevelsBind(Dictionary<string, string> dictionary);
        /// <summary>
        /// Takes a dictionary of page entries so the view can build its page selector from handler
        /// data.
        /// </summary>
        void BindPagesList(Dictionary<string, string> data);

        string SelectedCompanies { get; }

        /// <summary>
        /// The indicator strings are writable so the handler can fill them directly, alongside or
        /// instead of BindIndicators.
        /// </summary>
        string IndicatorCoveragetime { get; set; }
        string IndicatorHiringNumber { get; set; }
        string IndicatorPercentDiscarded { get; set; }
        void BindIndicators(object data);
    }
}
