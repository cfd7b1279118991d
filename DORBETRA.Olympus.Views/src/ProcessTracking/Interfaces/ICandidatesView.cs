/*
 * Contract for a candidate search and list page. Most filter values are get-only, so the page
 * supplies them when a subscriber handles SearchPeople or AdvancedSearchPerson, and results come
 * back through PeopleBind. Paging uses CurrentPage, TotalRows and the read-only MaxRows together
 * with BindPagesList. Recruiter selection and vacancy details have their own search, save and bind
 * members.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface ICandidatesView:IBaseView
    {
        int VacantID { get; }
        int RecruiterID { get; }        
        /// <summary>
        /// Nullable BeginDate and EndDate let a filter be left open. SelectedEndDate and
        /// VacantEndDate are non-nullable DateTime values and always carry a date.
        /// </summary>
        DateTime? BeginDate { get; }
        DateTime? EndDate { get; }
        string CandidateName { get; }
        int? CandidateStatusID { get; }
        int PersonID { get; set; }        
        string PersonalIdentifier { get; }
        string FirstName { get; }
        string MiddleName { get; }
        string FirstLastName { get; } 
        string SecondLastName { get; } 
        string Email { get; } 
        string Gender { get; }
        string FiltersSearched { get; set; }
        DateTime? BirthdayDate { get; }        
        DataTable PersonalInformationSource { get; set; }
        bool AllRecruiters { get; }
        VacantRole PersonVacantRol { get; set; }
        DataTable dtResponsible { get; set; }
        int SelectedRecruiterID { get; }
        int SelectedWorkPlacesNumber { get; set; }
        int CurrentPage { get; set; }
        int TotalRows { get; set; }
        int MaxRows { get; }
        DateTime SelectedEndDate { get; }
        DateTime VacantEndDate { get; }
        int RecruiterContractedCandidates { get; }
        int OrganizationalLevelID { get; set; }
        bool OrgLevBilingual { get; set; }
        void PeopleBind(object data);
        void VacantInformationBind(DataTable data);
        void PeopleStatusBind(Dictionary<string, string> dictionary);
        void RecruitersBind(Dictionary<string, string> dictionary);
        void BindPagesList(Dictionary<string, string> data);
        /// <summary>
        /// Receives permission codes as one string, plus the recruiter id and an optional
        /// responsible id.
        /// </summary>
        void BindPermission(string codes, int recruiter, int? responsible);
        
        event SearchHandler SearchPeople;
        event SaveHandler SavePerson;
        event PersonAdvancedSearchHandler AdvancedSearchPerson;
        event RecruitersSearchHandler SearchRecruiters;
        event RecruiterInformationSaveHandler SaveRecruiterInformation;
        event VacantInformationGetHandler GetVacantInformation;
    }
}
