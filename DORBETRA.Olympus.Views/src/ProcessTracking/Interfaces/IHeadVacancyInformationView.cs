/*
 * Contract for a vacancy-head panel. It supplies the selected group and head vacancy ids, fills
 * the head vacancy list and a data list, and raises SearchHeadVacancy and
 * SearchProcessResponsibles for a subscriber to answer.
 */
using System.Collections.Generic;

using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IHeadVacancyInformationView : IBaseView
    {
        int AssessmentGroupHistoryID { get; }
        int CurrentHeadVacancyID { get; }
        object ProcessResponsiblesDataSource { get; set; }

        void DataListBind(object data);
        void HeadVacanciesBind(Dictionary<string, string> data);

        event HeadsVacancySearchHandler SearchHeadVacancy;
        event ProcessResponsiblesSearchHandler SearchProcessResponsibles;
    }
}
