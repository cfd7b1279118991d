/*
 * Defines the view contract for interview information in a person's process. It does not extend
 * IBaseView. The view holds process, vacancy, company, position, interviewer, model and competence
 * values plus status flags. It raises schedule, validate, delete-competence, interviewer-search
 * and notes events, and receives competences, interviewers, scheduled interviews and report
 * visibility through its Set and bind methods.
 */
#region Directives
using System.Collections.Generic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using SecurityManager.Security;
#endregion

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface IInformation_Interview
    {
        /// <summary>
        /// Nullable process and vacancy IDs, so either may be absent.
        /// </summary>
        int? PersonProcessID { get; set; }
        int? VacantID { get; set; }
        bool AllInterviewers { get; }
        int CompanyID { get; set; }
        int JobPositionID { get; set; }
        bool IsPublic { get; set; }
        bool IsEvent { get; set; }
        int IdEntrevista { get; set; }
        bool HasProgrammedInterviews { get; set; }
        bool HasResults { get; set; }
        /// <summary>
        /// A single competence travels as a string, while the selected set is a list of ints.
        /// </summary>
        string competenceID { get; set; }
        int interviewerID { get; set; }
        int ModelID { get; set; }

        /// <summary>
        /// Get-only, read from the view.
        /// </summary>
        int IdPersona { get; }
        bool IsOpenedProcess { get; set; }
        List<int> competenciasSeleccionadas { get; set; }
        void HideInterviewers();
        void SetCompetences(object data);
        /// <summary>
        /// Interviewers arrive as DataTables in SetInterviewers and SetInterviewersCombo, but as
        /// object in InterviewersBind.
        /// </summary>
        void SetInterviewers(System.Data.DataTable data);
        void SetInterviewersCombo(System.Data.DataTable data);
        void SetProfInterviews(object data);
        void ViewReport(bool bViewReport);
        void InterviewersBind(object data);
  
        string KeyCode { get; }
        /// <summary>
        /// All five events share the SetScheduleInterview delegate type, so a shared handler must
        /// be attached per event to know which action was requested.
        /// </summary>
        event SetScheduleInterview SetScheduleInterview;
        event SetScheduleInterview ValidateInterview;
        event SetScheduleInterview BorrarCompetenciasDeEntrevistas;
        event SetScheduleInterview SearchInterviewers;
        event SetScheduleInterview UpdateApuntes;
    }
}
