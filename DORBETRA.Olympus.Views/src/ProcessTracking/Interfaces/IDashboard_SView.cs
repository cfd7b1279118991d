/*
 * Contract for a requisition dashboard. Callers fill candidate, vacancy, document and course lists
 * from DataTables and manage requisitions, whose fields, comments and status flags are read and
 * written through properties. Search events fetch requisitions, receivers, interviewers and
 * recruiters, while SaveRequisition, UpdateComments and UpdateActivationProcess hand edits to a
 * subscriber. Get-only flags such as AllRequisitions, GetApprovers and IsUpdateComments let a
 * subscriber read the view's choices before acting.
 */
using System;
using System.Collections.Generic;

using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IDashboard_SView:IBaseView
    {
        int PersonId { get; }
        /// <summary>
        /// The type allows a null RequisitionID, so callers must handle null before using it as a
        /// key.
        /// </summary>
        int? RequisitionID { get; set; }
        int JobPositionID { get; set; }
        int NumberOfResources { get; set; }
        int? ReceiverPersonID { get; set; }
        int? RecruitmentTypeID { get; set; }
        int CurrentStatusID { get; set; }
        bool IsAuthorized { get; set; }
        bool IsRead { get; set; }
        bool GetSentItems { get; set; }
        bool GetApprovers { get; }
        bool IsUpdateComments { get; }
        bool IsRH { get; set; }
        bool IsApprover { get; set; }
        bool AllRequisitions { get; }
        bool IsResetRequisition { get; set; }
        /// <summary>
        /// These four counters are get-only and nullable, so the view supplies them and may supply
        /// none.
        /// </summary>
        int? RequisitionActives { get; }
        int? RequisitionAuthorized { get; }
        int? RequisitionRejected { get; }
        int? RequisitionCreated { get; }
        string Benefits { get; set; }
        string Salary { get; set; }
        string Requirements { get; set; }
        string Justification { get; set; }
        string CurrentComment { get; set; }
        string JobPositionName { get; set; }
        DateTime EndDate { get; set; }
        int VacancyHeadID { get; set; }
        bool AllRecruiters { get; }
        bool AllInterviewers { get; }
        /// <summary>
        /// Interviewer and recruiter selections are exchanged as single strings for saving, while
        /// their lists are bound from dictionaries.
        /// </summary>
        string InterviewersListForSave {get;set;}
        string RecruitersListForSave { get; set; }
        string EncryptionKey { get; }


        void LoadInterviews(object data);
        void BindCandidatosPorVencer(System.Data.DataTable data);
        void BindCandidatosVencidos(System.Data.DataTable data);
        void BindCandidatosEnProceso(System.Data.DataTable data);
        void BindVacantesPorVencer(System.Data.DataTable data);
        void BindDocumentosPorVencer(System.Data.DataTable data);
        void BindContratacionesRecientes(System.Data.DataTable data);
        void BindRecommendedCourses(System.Data.DataTable data);
        /// <summary>
        /// Unlike the other binders, this one takes a plain int instead of a table.
        /// </summary>
        void BindSharedDocuments(int data);
        void UpdateNotificationDocuments();
        void BindComments(System.Data.DataTable data);
        void BindRequisitions(System.Data.DataTable data);        
        void BindRequisitionFlow(System.Data.DataTable data);
        void BindRequisitionInformation(System.Data.DataTable data);
        void BindPersonTypes(Dictionary<string, string> data);
        void BindRecruitmentTypes(Dictionary<string, string> data);
        void BindRecruiters(Dictionary<string, string> data);
        void BindInterviewers(Dictionary<string, string> data);
        void BindMenuOptions(Dictionary<string, string> data);
        void HideWarningsTitle();
        

        event SaveHandler SaveRequisition;
        event SaveHandler UpdateComments;
        event SearchHandler SearchRequisitions;
        event SearchHandler SearchReceivers;
        event SearchHandler SearchRequisitionByID;
        event VacancySaveHandler UpdateActivationProcess;
        event InterviewersSearchHandler SearchInterviewers;
        event RecruitersSearchHandler SearchRecruiters;

    }
}
