/*
 * Defines what a view must provide to add a person to a process. It exposes search, registration,
 * assignment, contact and process fields as properties. It receives lookup data through Bind
 * methods and raises events to save, load, search and check for an existing person. The view does
 * not extend IBaseView, so it declares its own postback, user and company members. The contract
 * fixes no call order. It only splits values into get-only inputs, read-write state and the
 * write-only IsClosedProcess flag, so consumers must respect which direction each value can flow.
 */
#region Directivas de Uso
using System;
using System.Data;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using SecurityManager.Security;
using DORBETRA.Olympus.Views.JobDesign.Delegates;
#endregion

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    /// <summary>
    /// Contrato que se debe implementar a travez de una hija para añadir personal a un proceso.
    /// </summary>
    public interface IAddPersonControlView
    {
        bool IsPagePostBack { get; set; }
        IDorbetraIdentity CurrentUser { get; set; }
        ICompanyConfiguration CurrentCompany { get; set; }
        /// <summary>
        /// Get-only, so code using the view can read the process identifier but cannot assign it
        /// through this contract. The nullable ProcessResourceID beside it can be both read and
        /// reset to null.
        /// </summary>
        int ProcessID { get; }
        int? ProcessResourceID { get; set; }
        int? PersonForProcessList { get; }
        int PersonID { get; set; }
        int PersonProcessID { get; set; }
        int OpenedProcesses { get; set; }
        int LanguageID { get; set; }
        int? OrgLevel { get; set; }
        bool IsOrgLevelBiligual { get; set; }
        int? VacancyID { get; set; }
        bool IsEvent { get; set; }
        bool FromDashboard { get; set; }
        bool IsExistingPerson { get; set; }

        /// <summary>
        /// A get-only array whose length and emptiness the contract leaves open, so consumers
        /// should handle both a null and an empty result.
        /// </summary>
        int[] PeopleProcesses { get;  }
        #region Variables de asignación
        /// <summary>
        /// BirthPlaceID, CurrentLocationID and SchoolLocationID are get-only in this region, while
        /// the other assignment IDs are read-write. All of them are nullable, so readers must
        /// handle an absent value.
        /// </summary>
        int? BirthPlaceID { get; }
        int? MaritalStatusID { get; set; }
        int? CurrentLocationID { get; }
        int? SchoolingID { get; set; }
        int? UniversityID { get; set; }
        int? ProfessionalCareerID { get; set; }
        int? SchoolLocationID { get; }
        int? JobPositionID { get; set; }
        #endregion

        #region Variables de Busqueda
        string NameToSearch { get; set; }
        string PersonalIdentifier { get; set; }

        #endregion

        #region Variables para el alta de la Persona
        string FirstName { get; set; }
        string MiddleName { get; set; }
        string FirstLastName { get; set; }
        string SecondLastName { get; set; }
        string Gender { get; set; }
        string Email { get; set; }
        string CurrentAddress { get; set; }
        string SchoolName { get; set; }
        string CareerName { get; set; }
        DateTime? BirthdayDate { get; set; }
        DateTime? RegistrationDate { get; set; }
        /// <summary>
        /// Get-only flags read from the view next to the editable BirthdayDate and Gender values;
        /// nothing here ties them to those values.
        /// </summary>
        bool ChangeBirthDay { get; }
        bool ChangeGender { get; }
        #endregion

        bool ForConsultancy { get; set; }
        DataTable PersonalInformationSource { get; set; }
        int ActionType { get; set; }
        bool IsCandidate { get; }

        /// <summary>
        /// Write-only: consumers can tell the view the process is closed but cannot read the flag
        /// back through this interface.
        /// </summary>
        bool IsClosedProcess
        {
            set;
        }

        byte[] Photography { get; set; }
        bool UseCleaverOperario { get; set; }
        /// <summary>
        /// Each Dictionary-based Bind method receives string pairs. The contract fixes neither
        /// which side holds the identifier nor the entry order, and Dictionary enumeration order is
        /// unspecified.
        /// </summary>
        void MaritalStatusBind(Dictionary<string, string> data);
        void SchoolingLevelsBind(Dictionary<string, string> data);
        void ProfessionalCareersBind(Dictionary<string, string> data);
        void UniversityBind(Dictionary<string, string> data);
        void GetPersonalInformationBind(DataTable data);
        void GetSearchResultsBind(DataTable data);
        void BindProcesses(Dictionary<string, string> data);
        void BindProcessResources(Dictionary<string, string> data);

        string FacebookAccount { get; set; }
        string TwitterAccount { get; set; }
        string PhoneNumber { get; set; }
        string MobilePhoneNumber { get; set; }
        string ReferredBy { get; set; }

        void SetAtribute(bool bFromDashboard);

        /// <summary>
        /// SearchHandler is the delegate type of six events here, SearchSegments included, so a
        /// shared handler can only tell them apart by which event it was attached to.
        /// </summary>
        event CandidateSaveHandler SavePersonalInformation;
        event PersonalInformationGet PersonalInformationGet;
        event PersonProcessSaveHandler SaveProcess;
        event OrganizationalLevelSearchHandler OrgLevelGet;
        event SearchHandler VerifyExistingPerson;
        event SearchHandler SearchProcesses;
        event SearchHandler SearchProcessResources;
        event SearchHandler SearchVacancyInformation;
        event SearchHandler SearchPerson;
        int PersonProcessIDCopy { get; set; }
        int? SegmentID { get; set; }
        /// <summary>
        /// Get-only, unlike the read-write IsOrgLevelBiligual above, so the view alone decides this
        /// value.
        /// </summary>
        bool IsBilingue { get; }
        void SetRblProcess();
        void BindSegmentsList(Dictionary<string, string> data);
        event SearchHandler SearchSegments;
    }
}
