/*
 * Contract for a candidate's process status panel. Callers push display strings through write-only
 * properties, fill the candidate-status and process-status combos, and can lock the controls with
 * DisableControls. StatusSave is raised for a subscriber to handle.
 */
using System.Collections.Generic;
using System.Data;

using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface ICandidate_Personal_InformationView : IBaseView
    {
        int PersonProcessID { get; set; }        
        int VacancyID { get; set;}
        int  InterviewJobPositionID { get; set; }
        /// <summary>
        /// RecruiterID is read-only here, so its value comes from the implementing view.
        /// </summary>
        int RecruiterID { get;}        
        bool IsClosedProcess { set; }
        bool IsEvento { get; set; }
           
        string PersonName { set; }
        string PersonalIdentifier { set; }                
        string VacancyAlias { set; }
        string VacancyJobPosition { set; }
        
        bool ViewDictamen { get; set; }
        string Dictamen { get; set; }
        int PersonStatusID { get; set; }
        int ProcessStatusID { get; set; }
        bool AvailableWP { get; set; }
        bool OrgLevBilingual { get; set; }
        int OrganizationalLevelID { get; set; }
        void SetStatusCandidateCombo(Dictionary<string, string> data);
        void SetProcessStatusCombo(DataTable data);
        void DisableControls(bool disableAll);


        event StatusSaveHandler StatusSave;
    }
}
