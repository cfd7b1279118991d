using System;
using System.Collections.Generic;
using System.Data;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using SecurityManager.Security; 

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    /// <summary>
    /// Candidate personal data screen. Unlike the other views it does not extend IBaseView, so it
    /// declares its own postback flag, current user and current company.
    /// </summary>
    public interface IPersonalInformationControlView
    {
        /// <summary>
        /// Indica si la página fue cargada por vez primera
        /// </summary>
        bool IsPagePostBack { get; set; }
        /// <summary>
        /// Información del usuario actual
        /// </summary>
        IDorbetraIdentity CurrentUser { get; }
        /// <summary>
        /// Información de la compañia actual
        /// </summary>
        ICompanyConfiguration CurrentCompany { get; set; }
        /// <summary>
        /// ID de la persona
        /// </summary>
        int PersonID { get; set; }
        ///<summary>
        /// ID del proceso de la persona
        /// </summary>
        int PersonProcessID { get; set; }
        /// <summary>
        /// ID del centro de trabajo
        /// </summary>
        int WorkPlaceID { get; set; }
        /// <summary>
        /// ID del histórico de la persona
        /// </summary>
        int AssessmentGroupHistoryID { get; }
        /// <summary>
        /// Id del idioma
        /// </summary>
        int LanguageID { get; set; }
        /// <summary>
        /// Cuantos centros de trabajo hay disponibles asignados por companía
        /// </summary>
        int AvailableWorkplaces { get; set; }
        /// <summary>
        /// ID del lugar de nacimiento
        /// </summary>
        int? BirthPlaceID { get; set; }
        /// <summary>
        /// ID del estado civil
        /// </summary>
        int? MaritalStatusID { get; set; }
        /// <summary>
        /// ID de la ubicación actual de la persona
        /// </summary>
        int? CurrentLocationID { get; set; }
        /// <summary>
        /// ID del grado de estudios
        /// </summary>
        int? SchoolingID { get; set; }
        /// <summary>
        /// ID de la carrera técnica
        /// </summary>
        int? ProfessionalCareerID { get; set; }
        /// <summary>
        /// ID del lugar de la escuela
        /// </summary>
        int? SchoolLocationID { get; set; }
        /// <summary>
        /// ID del puesto
        /// </summary>
        int? JobPositionID { get; set; }
        /// <summary>
        /// ID de la universidad
        /// </summary>
        int? UniversityID { get; set; }
        /// <summary>
        /// RFC o CURP de una persona
        /// </summary>
        string PersonalIdentifier { get; set; }
        /// <summary>
        /// Nombre de la persona
        /// </summary>
        string FirstName { get; set; }
        /// <summary>
        /// Segundo nombre de la persona
        /// </summary>
        string MiddleName { get; set; }
        /// <summary>
        /// Apellido Paterno del candidato
        /// </summary>
        string FirstLastName { get; set; }
        /// <summary>
        /// Apellido Materno del candidato
        /// </summary>
        string SecondLastName { get; set; }
        /// <summary>
        /// Nombre del curriculum
        /// </summary>
        string CurriculumFileName { get; set; }
        /// <summary>
        /// Género masculino o femenino
        /// </summary>
        string Gender { get; set; }
 /// <summary>
        /// Número de telefóno
        /// </summary>
        string Phone { get; set; }
        /// <summary>
        /// Número de teléfono celular
        /// </summary>
        string MobilePhone { get; set; }
        /// <summary>
        /// Correo electrónico de la persona
        /// </summary>
        string Email { get; set; }
        /// <summary>
        /// Dirección de la residencia actual
        /// </summary>
        string CurrentAddress { get; set; }
        /// <summary>
        /// Nombre de la escuela de dor de estudios
        /// </summary>
        string SchoolName { get; set; }
        /// <summary>
        /// Nombre de la carrera técnica
        /// </summary>
        string CareerName { get; set; }
        /// <summary>
        /// Nombre del último puesto
        /// </summary>
        string LastJobPositionName { get; set; }
        /// <summary>
        /// Nombre de la última compañía
        /// </summary>
        string LastCompanyName { get; set; }
        /// <summary>
        /// Número de expediente
        /// </summary>
        string EmployeeNumberID { get; set; }
        /// <summary>
        /// Lenguages que se van a guardar
        /// </summary>
        string LanguagesForSave { get; set; }
        /// <summary>
        /// Nacionalidades que se van a guardar
        /// </summary>
        string NationalitiesForSave { get; set; }
        /// <summary>
        /// Quién refirió al candidato
        /// </summary>
        string ReferredBy { get; set; }
        /// <summary>
        /// Fecha de cumpleaños de la persona
        /// </summary>
        DateTime? BirthdayDate { get; set; }
        /// <summary>
        /// Fecha de Elaboración
        /// </summary>
        DateTime? RegistrationDate { get; set; }
        /// <summary>
        /// Indica si es usuario de Recursos Humanos
        /// </summary>
        bool IsHumanResources { get; set; }
        /// <summary>
        /// Indica si es usuario Autorizador
        /// </summary>
        bool IsAutorizador { get; set; }
        /// <summary>
        /// Usar en organigrama
        /// </summary>
        bool UseForEmployees { get; set; }
        /// <summary>
        /// Indica si ya se capturó el cumpleaños (un indentificador lo puede capturas solo una vez)
        /// </summary>
        bool ChangeBirthDay { get; }
        /// <summary>
        /// Indica si ya se capturó al menos 1 vez el sexo(un indentificador lo puede capturas solo una vez)
        /// </summary>
        bool ChangeGender { get; }
        /// <summary>
        /// Indica si el usuario puede subir candidatos
        /// </summary>
        bool IsCandidateRecruiter { get; set; }
        /// <summary>
        /// Arreglo de Fotografia
        /// </summary>
        Byte[] Photography { get; set; }
        /// <summary>
        /// Arreglo de Curriculum
        /// </summary>
        Byte[] Curriculum { get; set; }
        /// <summary>
        /// Cuenta de facebook
        /// </summary>
        string FacebookAccount { get; set; }
        /// <summary>
        /// Cuenta de twitter
        /// </summary>
        string TwitterAccount { get; set; }
        /// <summary>
        /// Datos de candidatos
        /// </summary>
        DataTable PersonalInformationSource { get; set; }
        /// <summary>
        /// Datos de nacionalidades
        /// </summary>
        DataTable NationalitiesSource { get; set; }
        /// <summary>
        /// Datos de lenguajes
        /// </summary>
        DataTable LanguagesSource { get; set; }
        /// <summary>
        /// Indica si tiene opción de captura de PSI
        /// </summary>
        bool Has_Psi { get; }
        /// <summary>
        /// Indica si hay opción de capturar competencias
        /// </summary>
        bool Has_Comp { get; }
        /// <summary>
        /// Enlazar al control las nacionalidades en un Dictionary
        /// </summary>
        /// <param name="data"></param>
        void NationalitiesBind(Dictionary<string, string> data);
        /// <summary>
        /// Enlazar al control los estados civiles en un Dictionary
        /// </summary>
        /// <param name="data"></param>
        void MaritalStatusBind(Dictionary<string, string> data);
        /// <summary>
        /// Enlazar al control los grados de escolares en un Dictionary
        /// </summary>
        /// <param name="data"></param>
        void SchoolingLevelsBind(Dictionary<string, string> data);
        /// <summary>
        /// Enlazar al control las carreras profesionales en un Dictionary
        /// </summary>
        /// <param name="data"></param>
        void ProfessionalCareersBind(Dictionary<string, string> data);
        /// <summary>
        /// Enlazar al control las universidades en un Dictionary
        /// </summary>
        /// <param name="data"></param>
        void UniversityBind(Dictionary<string, string> data);
        /// <summary>
        /// Enlazar al control los lenguajes en un Dictionary
        /// </summary>
        /// <param name="data"></param>
        void LanguagesBind(Dictionary<string, string> data);
        /// <summary>
        /// Enlazar al control los niveles de dominio de lenguajes en un Dictionary
        /// </summary>
        /// <param name="data"></param>
        void LanguageDomainLevelsBind(Dictionary<string, string> data);
        /// <summary>
        /// Called in answer to SearchPersonalInformation with the candidate rows to show.
        /// </summary>
        void GetPersonalInformationBind(DataTable data);
        /// <summary>
        /// Raised with the selected language ID, so LanguageDomainLevelsBind can refresh the domain
        /// levels for that language only.
        /// </summary>
        event LanguageDomainLevelsSearchHandler SearchDomainLevel;
        /// <summary>
        /// Takes no arguments. The handler must read every field it saves from the view's
        /// properties.
        /// </summary>
        event CandidateSaveHandler SavePersonalInformation;
        event CandidateLanguagesSearchHandler SearchCandidateLanguages;
        event CandidateNationalitiesSearchHandler SearchCandidateNationalities;
        event SearchHandler SearchPersonalInformation;
    }
}
