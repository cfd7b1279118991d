/*
 * Dashboard contract in which each chart reads its own month and year from get-only properties. A
 * subscriber to RegisteredProcessesChart, ActiveProcessessChart or CandidatesChart can query those
 * values and push data back through the chart Bind methods. Notifications and favourites are
 * write-only inputs, while AssessmentGroupResponsibles can be both set and read.
 */
using System.Collections.Generic;

using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IDashboardView : IBaseView
    {
        string CurrentNotifications { set; }
        int BoundAssessmentGroupHistoryID { get; set; }
        int RegisteredProcessChart_Month { get; }
        int RegisteredProcessChart_Year { get; }
        int ActiveProcessChart_Month { get; }
        int ActiveProcessChart_Year { get; }
        int CandidatesChart_Month { get; }
        int CandidatesChart_Year { get; }
        object FavoritesLinksDataSource { set; }
        Dictionary<string, string> AssessmentGroupResponsibles { get; set; }
        void AssessmentGroupsByStatusChartBind(object data);        
        void CandidatesByStatusChartBind(object data);        
        void AssessmentGroupsProgressCharBind(object data);
        void UserFavoritesFoldersBind(object data);
        void ScheduleInterviewsBind(object data);
        void AssessmentGroupsSummaryBind(object data);
        
        event RegisteredProcessesChartHandler RegisteredProcessesChart;
        event ActiveProcessesChartHandler ActiveProcessessChart;
        /// <summary>
        /// CandidatesChart reuses CandidateSaveHandler, the same delegate type as the candidate
        /// form's SaveCandidate event.
        /// </summary>
        event CandidateSaveHandler CandidatesChart;
        event GeneralResponsiblesSearchHandler SearchResponsibles;        
    }
}
