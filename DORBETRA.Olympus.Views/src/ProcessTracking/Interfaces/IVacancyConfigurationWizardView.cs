/*
 * Declares the contract for a vacancy-activation wizard. Its events ask the handler for
 * responsibles, recruiters, heads and interviewers, which come back as id/text dictionaries
 * through the Bind methods. The final selections, dates and the serialized ForSave strings are
 * then read when UpdateActivationProcess is raised.
 */
using System;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IVacancyConfigurationWizardView : IBaseView
    {
        event VacancySaveHandler UpdateActivationProcess;
        event HeadsVacancySearchHandler SearchHeadsVacancy;
        event GeneralResponsiblesSearchHandler SearchResponsibles;
        event InterviewersSearchHandler SearchInterviewers;
        event RecruitersSearchHandler SearchRecruiters;
        
        void GeneralResponsiblesBind(Dictionary<string, string> data);
        void RecruitersBind(Dictionary<string, string> data);
        void HeadsVacancyBind(Dictionary<string, string> data);
        void InterviewersBind(Dictionary<string, string> data);
        int JobPositionID { get; }
        int WorkplacesTotal { get; }
        int GeneralResponsibleID { get; }
        /// <summary>
        /// Nullable, so the wizard can submit no vacancy head, unlike GeneralResponsibleID, which
        /// is always an int.
        /// </summary>
        int? VacancyHeadID { get; }
        /// <summary>
        /// The ForSave strings pack list selections into one string each; the handler and the view
        /// must agree on the format.
        /// </summary>
        string WorkplacesSet { set; get; }
        string InterviewersListForSave { set; get; }
        string WorkplacesRecruitersForSave { set; get; }
        DateTime GlobalBeginDate { get; }
        DateTime GlobalEndDate { get; }
        bool UseFastTracking { get; }
        /// <summary>
        /// The All flags tell the handler to list every candidate rather than a filtered subset.
        /// </summary>
        bool AllGeneralResponsibles { get; }
        bool AllRecruiters { get; }
        bool AllInterviewers { get; }
        string VacancyAlias { get; }
    }
}
