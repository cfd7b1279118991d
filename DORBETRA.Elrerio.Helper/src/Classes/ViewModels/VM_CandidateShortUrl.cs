using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    using Language;
    /// <summary>
    /// Modelo de vista VM_CandidateShortUrl.
    /// </summary>
    public class VM_CandidateShortUrl
    {
        /// <summary>
        /// Hidden and unscaffolded: the value travels in the form but is never rendered as an
        /// editable field.
        /// </summary>
        [HiddenInput]
        [ScaffoldColumn(false)]
        public int PersonId { get; set; }

        [HiddenInput]
        [ScaffoldColumn(false)]
        public int PersonProcessId { get; set; }

        /// <summary>
        /// Bilingual flag for the candidate.
        /// </summary>
        public bool isBilingue { get; set; }

        /// <summary>
        /// Optional external identifier, capped at 100 characters like the name and email fields.
        /// </summary>
        [StringLength(100)]
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonIdentifier), typeof(LngPyxoomHelper))]
        public string Identifier { get; set; }

        /// <summary>
        /// FolderIdAdd carries the numeric folder while txtfolders is the required text the user
        /// types; both use the same label.
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.Folder), typeof(LngPyxoomHelper))]
        public int FolderIdAdd { get; set; }

        [Required]
        [DisplayLanguage(nameof(LngPyxoomHelper.Folder), typeof(LngPyxoomHelper))]
        public string txtfolders { get; set; }

        /// <summary>
        /// VacancyId is kept as a string, and itisVacancy says whether the candidate enters through
        /// a vacancy.
        /// </summary>
        public string VacancyId { get; set; }

        public bool itisVacancy { get; set; }

        /// <summary>
        /// Required name parts are first name and first last name; second names stay optional.
        /// </summary>
        [Required]
        [StringLength(100)]
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonName), typeof(LngPyxoomHelper))]
        public string NameFirst { get; set; }

        [StringLength(100)]
        public string NameSecond { get; set; }

        [Required]
        [StringLength(100)]
        [DisplayLanguage(nameof(LngPyxoomHelper.LastNameFirst), typeof(LngPyxoomHelper))]
        public string LastNameFirst { get; set; }

        [StringLength(100)]
        [DisplayLanguage(nameof(LngPyxoomHelper.LastNameSecond), typeof(LngPyxoomHelper))]
        public string LastNameSecond { get; set; }

        /// <summary>
        /// EmailAddress validates format; StringLength limits it to 100 characters.
        /// </summary>
        [Required]
        [EmailAddress]
        [StringLength(100)]
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonEmail), typeof(LngPyxoomHelper))]
        public string Email { get; set; }

        /// <summary>
        /// Genero.
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonGender), typeof(LngPyxoomHelper))]
        public virtual GenderEnum Gender { get; set; }


        /// <summary>
        /// Muestra el nombre del personSelectionProcessstatuses.name.
        /// </summary>
        public string statusPersonName { get; set; }

        /// <summary>
        /// Estatus Persona.
        /// </summary>
        public int idStatusPerson { get; set; }

        /// <summary>
        /// Muestra la lista de los estatus.
        /// </summary>
        public List<SelectListItem> ListStatusPerson { get; set; }

        /// <summary>
        /// Estado Civil.
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonCivilStatus), typeof(LngPyxoomHelper))]
        public int? CivilStatusId { get; set; }

        /// <summary>
        /// Estado Civil.
        /// </summary>
        public virtual SelectList CivilStatus { get; set; }

        /// <summary>
        /// Fecha de Nacimiento.
        /// </summary>
        [Required]
        [DisplayFormat(DataFormatString = "{0:dd/MM/yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonBirthday), typeof(LngPyxoomHelper))]
        public DateTime? Birthday { get; set; }

        /// <summary>
        /// Fecha de Nacimiento
        /// </summary>
        [Required]
        public string BirthdayStr
        {
            // Renders Birthday with the same dd/MM/yyyy pattern used by DisplayFormat, so both
            // views agree; null gives an empty string.
            get
            {
                if (Birthday != null)
                {
                    return Birthday.Value.ToString(DateTimeFormat);
                }
                return string.Empty;
            }
            // Only an exact 10-character value is parsed, for example "07/03/1990". Anything blank
            // or of another length leaves Birthday unchanged rather than clearing it.
            set
            {
                if (string.IsNullOrWhiteSpace(value) || value.Length != 10)
                    value = string.Empty;

                // ParseExact with a null provider uses the current culture and throws
                // FormatException on a 10-character value that does not match, such as
                // "1990-03-07".
                if (value.Length > 0)
                    Birthday = DateTime.ParseExact(value, DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Single source for the date pattern shared by the getter and setter.
        /// </summary>
        private string DateTimeFormat
        {
            get
            {
                return "dd/MM/yyyy";
            }
        }

        /// <summary>
        /// Edad.
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonAge), typeof(LngPyxoomHelper))]
        public int Age { get; set; }

        /// <summary>
        /// Dirección o Domicilio.
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonAddress), typeof(LngPyxoomHelper))]
        public string Address { get; set; }

        /// <summary>
        /// Nacionalidad.
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonNationality), typeof(LngPyxoomHelper))]
        public int? NationalityId { get; set; }

        /// <summary>
        /// Nacionalidad.
        /// </summary>
        public virtual SelectList Nationalities { get; set; }

        /// <summary>
        /// Pais de Nacimiento.
        /// </summary>
        [DisplayLanguage(nameof(LngTechnicalTests.PersonCountry), typeof(LngTechnicalTests))]
        public int? CountryId { get; set; }

        /// <summary>
        /// Pais de Nacimiento.
        /// </summary>
        public virtual SelectList Countries { get; set; }

        /// <summary>
        /// Estado de Nacimiento.
        /// </summary>
        public int? StateId { get; set; }

        /// <summary>
        /// Estado de Nacimiento.
        /// </summary>
        [DisplayLanguage(nameof(LngTechnicalTests.PersonState), typeof(LngPyxoomHelper))]
        public virtual SelectList States { get; set; }

        /// <summary>
        /// Ciudad.
        /// </summary>
        public int CityId { get; set; }

        /// <summary>
        /// Escuela.
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonSchool), typeof(LngPyxoomHelper))]
        public int? SchoolId { get; set; }

        /// <summary>
        /// Escuela.
        /// </summary>
        public virtual SelectList Schools { get; set; }

        /// <summary>
        /// Ultimo grado de estudios.
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonLastSchoolGrade), typeof(LngPyxoomHelper))]
        public int? LastSchoolGradeId { get; set; }

        /// <summary>
        /// Ultimo grado de estudios.
        /// </summary>
        public virtual SelectList LastSchoolGrades { get; set; }

        /// <summary>
        /// Carrera.
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonCareer), typeof(LngPyxoomHelper))]
        public int? CareerId { get; set; }

        /// <summary>
        /// Carrera.
        /// </summary>
        public virtual SelectList Careers { get; set; }

        /// <summary>
        /// Puesto.
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonJobPosition), typeof(LngPyxoomHelper))]
        public int? JobPositionId { get; set; }

        /// <summary>
        /// Puesto.
        /// </summary>
        public virtual SelectList JobPositions { get; set; }

        /// <summary>
        /// Nombre del Puesto.
        /// </summary>
        public string JobPositionName { get; set; }

        /// <summary>
        /// Nivel.
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonLevel), typeof(LngPyxoomHelper))]
        public int? LevelId { get; set; }

        /// <summary>
        /// Nivel.
        /// </summary>
        public virtual SelectList Levels { get; set; }

        /// <summary>
        /// Nombre del Nivel.
        /// </summary>
        public string LevelName { get; set; }

        /// <summary>
        /// Telefono.
        /// </summary>
        [RegularExpression(@"^[0-9]*$", ErrorMessageResourceType = typeof(LngValidatorMVC), ErrorMessageResourceName = "TelephoneAttribute_Invalid")]
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonTelephone), typeof(LngPyxoomHelper))]
        public string Telephone { get; set; }

        /// <summary>
        /// Celular.
        /// </summary>
        [RegularExpression(@"^[0-9]*$", ErrorMessageResourceType = typeof(LngValidatorMVC), ErrorMessageResourceName = "TelephoneAttribute_Invalid")]
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonMobilePhone), typeof(LngPyxoomHelper))]
        public string TelefonoMovil { get; set; }

        //------------------------------------
        /// <summary>
        /// Muestra la lista de los procesos de seleccion
        /// </summary>
        public List<SelectListItem> ListProcess { get; set; }

        /// <summary>
        /// id proceso
        /// </summary>
        public int idProcess { get; set; }

        /// <summary>
        /// nombre del proceso
        /// </summary>
        public string nameProcess { get; set; }

        //Fotografia del aspirante(Imagen)
        [DataType(DataType.Upload)]
        [FileExtensions(Extensions = "*.png,*.jpg")]
        [DisplayLanguage(nameof(LngPyxoomHelper.Photography), typeof(LngPyxoomHelper))]
        public byte[] Photo { get; set; }

        /// <summary>
        /// Archivo a Seleccionar
        /// </summary>
        public HttpPostedFileBase fileuploadFotografia { get; set; }

        //Ubicacion de la imagen del aspirante
        public string PhotoSrc { get; set; }

        /// <summary>
        /// Notas
        /// </summary>
        public string Notas { get; set; }

        /// <summary>
        /// Lisdta de Test y programas seleccionados.
        /// </summary>
        public string SelectedTestsProgram { get; set; }

        /// <summary>
        /// Lista de Test y programas seleccionados
        /// </summary>
        public virtual List<TestsProfile> SelectedTests { get; set; }

        /// <summary>
        /// Lista de Entrevistas Seleccionadas.
        /// </summary>
        public string InterviewsProgram { get; set; }

        /// <summary>
        /// Lista de entrevistas.
        /// </summary>
        public virtual List<InterviewerItem> Interviews { get; set; }

        /// <summary>
        /// Lsita de lenguajes seleccionados.
        /// </summary>
        public string LanguagesProgram { get; set; }

        /// <summary>
        /// Lenguajes guardados
        /// </summary>
        public int LanguageId { get; set; }
        /// <summary>
        /// Options for the language drop-down; LanguageId holds the chosen entry.
        /// </summary>
        public virtual SelectList LanguagesLst { get; set; }

        /// <summary>
        /// Determina si el puesto a evaluar es un puesto clave
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.KeyResource), typeof(LngPyxoomHelper))]
        public bool KeyResource { get; set; }

        /// <summary>
        /// Determina si el aspirante deberá cargar evidencias
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.Evidence), typeof(LngPyxoomHelper))]
        public bool Evidence { get; set; }

        /// <summary>
        /// Determina si la carga de evidencias es obligatorio
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.EvidenceReq), typeof(LngPyxoomHelper))]
        public bool EvidenceReq { get; set; }

        /// <summary>
        /// Determina si el candidato es interno o externo
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.internalCandidate), typeof(LngPyxoomHelper))]
        public bool interno { get; set; }

        /// <summary>
        /// Company and exam-language selection carried with the form; optExamLng is used as it
        /// stands.
        /// </summary>
        public int CompanyId { set; get; }
        public int optExamLng { set; get; }
    }
}
