/*
 * Declares callback signatures for enterprise-design screens. They cover competences, job groups,
 * organizational levels, employees, careers, universities, color ranges, administrative, regional
 * and business-structure units, configuration, linked documents, parameters, news and events,
 * courses and companies. Most are parameterless and void, so the raiser passes no data and the
 * handler reads what it needs from the view. The rest take IDs or flags, or return a bool, int,
 * string, DataTable or List for the raiser to use. The SaveHandler here is a distinct type from
 * the one in CustomControls.Delegates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Delegates
{
    //competence delegates
    public delegate DataTable GetCompetenceGenericHandler();
    /// <summary>
    /// Passes the competence ID directly rather than leaving it on the view.
    /// </summary>
    public delegate void CompetenceSaveHandler(int CompetenceID);
    /// <summary>
    /// Needs both IDs, so a competence status change is tied to a specific company.
    /// </summary>
    public delegate void CompetenceUpdateStatusHandler(int CompanyID, int CompetenceID);

    //job group
    public delegate void JobGroupSearchHandler();
    public delegate void JobGroupSaveHandler();
    public delegate void JobGroupUpdateStatusHandler(int JobGroupID);

    //organizational level
    public delegate void OrganizationalLevelGetListHandler();
    public delegate void OrganizationalLevelSaveHandler();
    public delegate void GetOrganizationalLevelsHandler();

    //Employee
    public delegate void EmployeeSearchHandler();
    public delegate void EmployeeSaveHandler();
    /// <summary>
    /// Carries the person, new status, company, acting user and role IDs needed to change an
    /// employee's active state.
    /// </summary>
    public delegate void EmployeeSetActive(int personID, bool NewStatus, int CompanyID, int userID, int rolID);
    public delegate void EmployeeReleaseWorkplace(int personID, int workplaceID);
    public delegate void EmployeeGetCompanyInformation();
    public delegate void EmployeeSendAccount();
    public delegate void EmployeeEditAccount();

    //Career
    public delegate void CareerSearchHandler();
    public delegate void CareerSaveHandler();
    public delegate void CareerDelete();
    /// <summary>
    /// A bool-returning delegate with several handlers attached yields only the last handler's
    /// result; invoking one with no handlers throws NullReferenceException.
    /// </summary>
    public delegate bool CareerExistRelationHandler();
    public delegate bool CareerRelationByUpdateHandler();
    public delegate void SearchCareerByPage();
    public delegate bool ExistCareer();

    //University
    public delegate void UniversitySearchHandler();
    public delegate void UniversitySaveHandler();
    public delegate void UniversityDelete();
    public delegate bool UniversityExistRelationHandler();
    public delegate bool UniversityRelationByUpdateHandler();
    public delegate void SearchUniversityByPage();
    public delegate bool ExistUniversity();

    //Color Range
    public delegate void ColorRangeSearchHandler(int lang);
    public delegate void ColorRangeSaveHandler();
    public delegate void UpdateColorRanges();
    public delegate void ColorRangeGetOrganizationalLevelListHandler();
    public delegate void ColorRangeUpdateCurrentRangeHandler();
    public delegate void AdministrativeUnitElementSearchHandler();
    public delegate void AdministrativeUnitElementSaveHandler();
    public delegate void AdministrativeUnitElementLoadHandler();
    public delegate void AdministrativeUnitElementDeleteHandler();
    //Enterprise
    public delegate void RegionalUnitElementSearchHandler();
    public delegate void RegionalUnitElementSaveHandler();
    public delegate void RegionalUnitSearchHandler();
    public delegate void RegionalUnitSaveHandler();
    public delegate void AdministrativeUnitLoadHandler();
    public delegate void AdministrativeUnitSearchHandler();
    public delegate void AdministrativeUnitSaveHandler();
    public delegate void AdministrativeUnitUpdateStatusHandler(int AdministrativeUnitID);
    public delegate void BusinessStructureElementSearchHandler();
    public delegate void BusinessStructureElementSaveHandler();
    public delegate void BusinessStructureElementLoadHandler();
    public delegate void BusinessStructureElementDeleteHandler();
    public delegate void InsertaNuevasPruebasGnrl();
    
    public delegate void SetConfigHandlerGnrl();
    /// <summary>
    /// Returns an int and takes two untyped ArrayLists of configuration data plus new and old
    /// baremo DataTables. ArrayList elements are not type-checked at compile time.
    /// </summary>
    public delegate int SaveHandlerGnrl(System.Collections.ArrayList configPsi, System.Collections.ArrayList arr_det_config_psi, DataTable baremosNew, DataTable baremosOld);
    public delegate string GetIdHandlerGnrl();
    public delegate bool EnabledData();
    public delegate DataTable GetConfigHandlerGnrl();
    public delegate void InsUpdHandlerGnrl();
    public delegate void DropDownListBindHandlerGnrl();
    /// <summary>
    /// Returns the current configuration as a list of integers.
    /// </summary>
    public delegate System.Collections.Generic.List<int> ObtenerConfiguracionActualGnrl();

    public delegate void LinkedDocumentSearchHandler();
    public delegate void SearchLinkedDocumentsByPage();
    public delegate void LinkedDocumentDeleteHandler();
    public delegate void LinkedDocumentSaveHandler();

    public delegate void Login_Generate();

    /// <summary>
    /// Each of these three parameter saves receives the language it applies to.
    /// </summary>
    public delegate void ParameterMessageSaveHandler(int languageId);
    public delegate void ParameterPrivacySaveHandler(int languageId);
    public delegate void ParameterInternPrivacySaveHandler(int languageId);
    public delegate void ParameterSharedDocumentsRolSaveHandler();

    public delegate void GeneralParametersSaveHandler();
    public delegate void PermissionsSaveHandler();
    /// <summary>
    /// Takes an int named get and returns a DataTable.
    /// </summary>
    public delegate DataTable GetVarHandler(int get);

    // Noticias

    public delegate void NotifyHandler();
    public delegate void SearchNewsHandler();
    public delegate void DeleteNewsHandler();
    public delegate void GetNewsHandler();
    public delegate void SaveEventsHandler();
    public delegate void DeleteEventsHandler();
    public delegate void GetEventsHandler();
    public delegate void SaveNewsHandler();
    public delegate void SearchEventsHandler();
    public delegate void GetInrerviewersHnndler();
    /// <summary>
    /// Receives the organizational level ID directly.
    /// </summary>
    public delegate void UpdateHandler(int OrganizationalLevelID);
    public delegate void SetScheduleInterview();
    public delegate void ActualListInterview();
    public delegate void SaveHandler();

    /// <summary>
    /// Returns a string to the raiser instead of void.
    /// </summary>
    public delegate string SaveCompanyHandler();

    /// <summary>
    /// Receives the course name and returns a bool to the raiser; the technical-course variant
    /// below has the same shape.
    /// </summary>
    public delegate bool SavePersonalDevelopmentCoursesHandler(string nameCourse);
    public delegate void GetPersonalDevelopmentCoursesHandler();

    public delegate bool SaveTehcnicalCoursesHandler(string nameCourse);
    public delegate void GetTechnicalCoursesHandler();

    public delegate bool SwitchHandler(int organizationlevel);
    public delegate void SaveTestHandler(string code);
    
    /// <summary>
    /// The flag arrives as a string, not a bool, so the handler must interpret its text.
    /// </summary>
    public delegate void SendMailHandler(string testenabled);

    public delegate void ReloadDataHandler();
    /// <summary>
    /// Used by ICompaniesAdmonView.GetCompanyContractInfo to pass the company ID.
    /// </summary>
    public delegate void GetCompanyContract(int companyId);
    public delegate void GetOrganizationHandler();
    public delegate void GetAssignedTestHandler();
    public delegate void SaveNewCandidateHandler();
    public delegate bool ExistsCompanyNameHandler();
    /// <summary>
    /// Used by ICompaniesAdmonView.ActiveCompany; it carries the new active flag and the company ID
    /// together.
    /// </summary>
    public delegate void ActiveHandler(bool active, int companyId);
    public delegate bool SaveDistributionHandler();
    public delegate void GetJobPositionsHandler();
    public delegate void GetAdvisementsHandler();
    public delegate void SaveAdvisementsHandler();
    
}
