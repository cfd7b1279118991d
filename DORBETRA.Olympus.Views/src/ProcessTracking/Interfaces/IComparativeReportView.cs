/*
 * Contract for a comparative results page. Filter criteria such as vacancy, statuses, levels, a
 * yield range and an evaluation date range are read from the view as nullable values, and
 * dropdowns are filled through the Bind methods. SearchCandidates, SearchVacancies and
 * CalculateResults are raised for a subscriber to process.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IComparativeReportView : IBaseView
    {
        int JobPositionID { get; set; }
        int? VacancyID { get; }
        int? VacancyStatusID { get; }        
        int? CandidateStatusID { get; }
        int? OrganizationalLevelID { get; }
        int? AdministrativeElementID { get; }
        bool IsComparative { get; }
        string AdministrativesElements { set; }
        /// <summary>
        /// A null bound means that end of the range was not given. The interface does not require
        /// BeginYieldRange to be below EndYieldRange.
        /// </summary>
        double? BeginYieldRange { get; }
        double? EndYieldRange { get; }
        DateTime? EvaluationBeginDate { get; }
        DateTime? EvaluationEndDate { get; }
        DataTable JobPositionsSource { get; set; }
        DataTable CandidatesSource { get; set; }
        void VacanciesBind(Dictionary<string, string> dictionary);
        void VacanciesSatatusBind(Dictionary<string, string> dictionary);
        void CandidateStatusBind(Dictionary<string, string> dictionary);
        void OrganizationalLevelsBind(Dictionary<string, string> dictionary);
        void CandidatesBind(DataTable data);

        event SearchCandidateHandler SearchCandidates;
        event SearchHandler SearchVacancies;
        event SaveHandler CalculateResults;
    }
}
