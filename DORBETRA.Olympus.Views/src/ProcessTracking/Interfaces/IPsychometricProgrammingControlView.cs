/*
 * Declares the contract for a control that schedules tests for a candidate in a process. Unlike
 * most views here it does not extend IBaseView, so it declares its own postback flag, user and
 * company context. The handler reads state such as PersonProcessID, VacancyID and the candidate
 * status flags. It fills the schedule tables and toggles the report and access switches. The view
 * raises events to generate a login, save or delete programming and search test data. It then
 * calls back through the mail and notification methods.
 */
using System.Collections.Generic;
using System.Data;
using SecurityManager.Security;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IPsychometricProgrammingControlView
    {
        /// <summary>
        /// Has a setter, unlike the read-only postback flags in other views, so it can be assigned
        /// from outside the page.
        /// </summary>
        bool IsPagePostBack { get; set; }
        bool IsOpenedProcess { get; set; }

        IDorbetraIdentity  CurrentUser { get; set; }
        ICompanyConfiguration  CurrentCompany { get; set; }
        
        int PersonProcessID { get; set; }
        int PersonStatusID { get; set; }
        int VacancyID { get; set; }
        /// <summary>
        /// Write-only, so the handler can push this value but cannot read it back through the
        /// interface.
        /// </summary>
        int SendData { set; }
        int CurrentTestID { get; set; }
        bool IsActiveVacancy { get; set; }
        bool IsHiredCandidate { get; set; }
        bool haveHistoricalCtrl { get; set; }
        bool IsRejectedCandidate { get; set; }
        bool IsScoreReportVisible { get; set; }
       
        bool CheckModelByLevel { set; }
        bool ShowCalculateComp { get; set; }	
        bool ShowCompExamFinish { get; set; }

        string User { get; set; }
        string Password { get; set; }
        bool EnviarCorreo { get; set; }
        bool IsBilingue { get; set; }
        string LogoImageURL { get; }
        string TestData { get; set; }

        /// <summary>
        /// Read-only map of the modules available to the current session.
        /// </summary>
        Dictionary<string, string> CurrentModules { get; }

        /// <summary>
        /// The schedule, profile, additional, process and retaken-test tables are all get/set, so
        /// one handler can fill them and later read them back on postback.
        /// </summary>
        DataTable TestScheduleSource { get; set; }
        DataTable ScheduleProfileTests { get; set; }
        DataTable ScheduleAdditionalTests { get; set; }
        DataTable PeopleProcesses { get; set; }
        DataTable RetakedTest { get; set; }

        bool UseForMultipleCandidates { get; set; }
        bool OrgLevBilingual { get; set; }
        int OrganizationalLevelID { get; set; }

        /// <summary>
        /// The Enable flags are write-only switches that let the handler turn report and access
        /// features on or off.
        /// </summary>
        bool EnableIntegralReport { set; }
        bool EnableCompetenceReport { set; }
        bool EnableCompetenceEvaluate { set; }
        bool EnableInteractiveAccess {  set; }
        bool TieneParrilladeCompetencias { get; set; }


        /// <summary>
        /// The handler answers this event by producing login credentials, which the view can pass
        /// to SendMailAccount.
        /// </summary>
        event LoginAccountHandler GenerateLogin;
        event SaveHandler SaveProgramming;
        event SaveHandler DeleteRetaken;
        event SearchHandler SearchTestData;

        void AssignedTestsBind(object data);
        void AdditionalTestsBind(Dictionary<string, string> data);

        void SendMailAccount(string candidate, string email, string jobPosition, string login, string password, string manager, bool isForwarding);
        /// <summary>
        /// Same as SendMailAccount plus dias and message arguments, so the mail can be built from a
        /// template with extra text.
        /// </summary>
        void SendMailAccountTemplate(string candidate, string email, string jobPosition, string login, string password, string manager, bool isForwarding, string dias, string message);

        void ShowNotification(string Message);

        /// <summary>
        /// Read-only key supplied by the view to its handler.
        /// </summary>
        string KeyCode { get; }
    }
}
