/*
 * Contract for a candidate record form. The view carries personal, contact, schooling and job
 * fields as properties, fills its lookup lists through the Bind methods, and raises search events
 * when it needs dependent data. Each Search...States and Search...Cities event has a States or
 * Cities Bind method with the same prefix, so a subscriber can answer a search by binding the
 * result. SaveCandidate is raised for a subscriber to persist the values held in the properties.
 */
using System;
using System.Collections.Generic;
using System.Data;


using DORBETRA.Olympus.Views.ProcessTracking.Delegates;


namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface ICandidateInformationView:IBaseView
    {
        /// <summary>
        /// Only a getter is declared, so the group history identifier is supplied by the view and
        /// cannot be assigned through this interface.
        /// </summary>
        int AssessmentGroupHistoryID { get; }        
        int CandidateID { get; set; }
        string PersonalIdentifier { get; set; }
        string FirstName { get; set; }
        string MiddleName { get; set; }
        string FirstLastName { get; set; }
        string SecondLastName { get; set; }
        /// <summary>
        /// Nullable ids and dates let the form report an unselected or empty value as null instead
        /// of zero or a default date.
        /// </summary>
        DateTime? BirthdayDate { get; set; }
        int? BirthPlaceID { get; set; }
        int? MaritalStatusID { get; set; }
        string Gender { get; set; }
        string Phone { get; set; }
        string MobilePhone { get; set; }
        string Email { get; set; }
        string CurrentAddress { get; set; }
        int? CurrentLocationID { get; set; }
        int? SchoolingID { get; set; }
        int? ProfessionalCareerID { get; set; }
        int? SchoolLocationID { get; set; }
        string SchoolName { get; set; }
        string LastJobPositionName { get; set; }
        string LastCompanyName { get; set; }
        int? JobPositionID { get; set; }
        string EmployeeNumberID { get; set; }
        DateTime? RegistrationDate { get; set; }
        bool IsCandidate { get; set; }
        /// <summary>
        /// Languages and nationalities are passed for saving as single strings, while their display
        /// sources below are DataTables. The string format is agreed between implementer and
        /// caller.
        /// </summary>
        string LanguagesForSave { get; set; }
        string NationalitiesForSave { get; set; }
        DataTable PersonalInformationSource { get; set; }
        DataTable NationalitiesSource { get; set; }
        DataTable LanguagesSource { get; set; }


        /// <summary>
        /// Every lookup binder takes a Dictionary&lt;string, string&gt;, so each list has unique
        /// string keys; a duplicate key cannot be added to one dictionary.
        /// </summary>
        void CountriesBind(Dictionary<string, string> data);
        void BirthStatesBind(Dictionary<string, string> data);
        void BirthCitiesBind(Dictionary<string, string> data);
        void LocationStatesBind(Dictionary<string, string> data);
        void LocationCitiesBind(Dictionary<string, string> data);
        void SchoolLocationStatesBind(Dictionary<string, string> data);
        void SchoolLocationCitiesBind(Dictionary<string, string> data);
        void NationalitiesBind(Dictionary<string, string> data);
        void MaritalStatusBind(Dictionary<string, string> data);
        void SchoolingLevelsBind(Dictionary<string, string> data);
        void ProfessionalCareersBind(Dictionary<string, string> data);
        void LanguagesBind(Dictionary<string, string> data);
        void LanguageDomainLevelsBind(Dictionary<string, string> data);
        /// <summary>
        /// Unlike the dictionary binders, search results arrive as an untyped object, so the
        /// implementer must cast it.
        /// </summary>
        void SearchCandidatesListBind(object data);

        event StatesSearchHandler SearchBirthStates;
        event CitiesSearchHandler SearchBirthCities;
        event StatesSearchHandler SearchLocationStates;
        event CitiesSearchHandler SearchLocationCities;
        event StatesSearchHandler SearchSchoolLocationStates;
        event CitiesSearchHandler SearchSchoolLocationCities;
        event LanguageDomainLevelsSearchHandler SearchDomainLevel;
        event PersonAdvancedSearchHandler AdvancedSearchCandidate;
        event CandidateSaveHandler SaveCandidate;
        event CandidateLanguagesSearchHandler SearchCandidateLanguages;
        event CandidateNationalitiesSearchHandler SearchCandidateNationalities;
    }
}
