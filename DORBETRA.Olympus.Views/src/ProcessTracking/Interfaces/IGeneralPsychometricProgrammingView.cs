/*
 * Contract for assigning tests to one or more people in process; it does not extend IBaseView. The
 * view carries the target ids and options, binds assigned tests, and exposes the current user and
 * company. A subscriber to SaveProgramming or GenerateLoginAccount can act on these values, and
 * the two SendMail methods take the account details.
 */
using System.Data;

using SecurityManager.Security;

using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IGeneralPsychometricProgrammingView
    {
        int? PersonProcessID { get; set; }
        int JobPositionID { get; set; }
        int? OrganizationalLevelID { get; set; }        
        bool IsPagePostBack { get; }
        bool UseCleaverOp   { get; set; }
        bool? IsOpenProcess { get; set; }
        bool IsMultipleProgramming { get; set; }
        int CurrentPersonProcessID { get; set; }
        int ItemsNumber { set; }
        bool GenerateLogin { get; }
        bool ForConsultancy { get; set; }

        IDorbetraIdentity CurrentUser { get; }
        ICompanyConfiguration CurrentCompany { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        /// <summary>
        /// PeopleProcesses is an array of process ids, while the single PersonProcessID may be
        /// null.
        /// </summary>
        int[] PeopleProcesses { get; set; }
        DataTable TestScheduleSource { get; set; }

        void SendMailAccount(string candidate, string email, string jobPosition, string login, string password, string manager, bool isForwarding, string dias);        
        void SendMailAccountTemplate(string candidate, string email, string jobPosition, string login, string password, string manager, bool isForwarding, string dias, string mainMessage);        
        void AssignedTestsBind(object data);

        event SaveHandler SaveProgramming;
        event SaveHandler GenerateLoginAccount;

        string KeyCode { get; }
        bool IsBilingue { get; }
    }
}
