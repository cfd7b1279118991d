/*
 * Declares the contract for a vacancy-details screen. Every search event shares the
 * VacancySearchHandler type, and the handler answers each one through the matching Bind method.
 * Interviewer deletion is a two-step exchange: the view raises InterviewerCanBeDeletedEvent, and
 * the handler replies through InterviewerCanBeDeleted. SaveHandler is raised to persist the
 * vacancy read from the get-only properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IVacancyInformationView : IBaseView
    {
        event VacancySaveHandler SaveHandler;
        event VacancySearchHandler SearchRecruiters;
        event VacancySearchHandler SearchGeneralResponsibles;
        event VacancySearchHandler SearchVacancyHeads;
        event VacancySearchHandler SearchInterviewersHeads;
        event VacancySearchHandler SearchInterviewers;
        /// <summary>
        /// Request half of the deletion check; the answer returns through InterviewerCanBeDeleted.
        /// </summary>
        event VacancySearchHandler InterviewerCanBeDeletedEvent; 

        void VacancyStatusBind(Dictionary<string,string> data);
        void VacancyHeadsBind(Dictionary<string, string> data);
        void GeneralResponsiblesBind(Dictionary<string, string> data);
        void RecruitersInformationBind(object data);
        void InterviewersInformationBind(DataTable data);
        void InterviewersBind(Dictionary<string, string> data);
        /// <summary>
        /// Reply half of the deletion check; the view acts on the Boolean it receives.
        /// </summary>
        void InterviewerCanBeDeleted(Boolean SePuedeBorrar); 

        string VacancyAlias { get; }
        int VacancyStatusID { get; }
        int VacancyID { get; }
        int? VacancyHeadID { get; }
        int GeneralResponsibleID { get; }
        int JobPositionID { get; }
        bool AllVacancyHeads { get; }
        bool AllResponsibles { get; }
        bool AllInterviewers { get; }

        /// <summary>
        /// Both tables are get/set so the handler can fill them and read them back on later
        /// postbacks.
        /// </summary>
        DataTable VacancyInformationSource { set; get; }
        DataTable InterviewersDataSource { set; get; }

        /// <summary>
        /// Get/set, so either side can write or read this value.
        /// </summary>
        int Entrevistador { get; set; }
            
    }
}
