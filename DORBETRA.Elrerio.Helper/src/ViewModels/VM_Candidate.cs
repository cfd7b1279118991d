/*
 * Backs a candidate form: person and process keys, names, contact and demographic data, school,
 * job and level choices, photo, programmed tests, interviews and languages, login data and several
 * flags. Validation comes from data annotations: required fields, 100-character limits, an email
 * check and a digits-and-hyphens pattern for phones. Each drop-down pairs an id property with a
 * SelectList of options. BirthdayStr is the only logic: it reads and writes Birthday through the
 * fixed dd/MM/yyyy text format so the date can travel as plain text.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Enums;
using DORBETRA.Elrerio.Language;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace DORBETRA.Elrerio.Helper.ViewModels
{
    public class VM_Candidate
    {
        #region Comercial

        /// <summary>
        /// Hidden inputs let both keys round-trip through the form without being scaffolded as
        /// visible fields.
        /// </summary>
        [ScaffoldColumn(false), HiddenInput]
        public int PersonId { get; set; }
        [ScaffoldColumn(false), HiddenInput]
        public int PersonProcessId { get; set; }

        public bool isBilingue { get; set; }

        [DisplayLanguage("PersonIdentifier", typeof(LngPyxoomHelper)), StringLength(100)]
        public string Identifier { get; set; }

        /// <summary>
        /// FolderIdAdd and txtfolders share the "Folder" label; only the string form is required.
        /// </summary>
        [DisplayLanguage("Folder", typeof(LngPyxoomHelper))]
        public int FolderIdAdd { get; set; }

        [DisplayLanguage("Folder", typeof(LngPyxoomHelper))]
        [Required]
        public string txtfolders { get; set; }

        public string VacancyId { get; set; }

        public bool itisVacancy { get; set; }

        /// <summary>
        /// Nombre de la persona
        /// </summary>
        [Required]
        [DisplayLanguage("PersonName", typeof(LngPyxoomHelper))]
        [StringLength(100)]
        public string NameFirst { get; set; }

        [StringLength(100)]
        public string NameSecond { get; set; }

        [Required]
        [DisplayLanguage("LastNameFirst", typeof(LngPyxoomHelper))]
        [StringLength(100)]
        public string LastNameFirst { get; set; }

        [StringLength(100)]
        [DisplayLanguage("LastNameSecond", typeof(LngPyxoomHelper))]
        public string LastNameSecond { get; set; }

        [Required]
        [DisplayLanguage("PersonEmail", typeof(LngPyxoomHelper))]
        [EmailAddress]
        [StringLength(100)]
        public string Email { get; set; }

        /// <summary>
        /// Not nullable, so an unset gender is the enum's zero value; GenderExtenssion can turn it
        /// into a one-letter code.
        /// </summary>
        [DisplayLanguage("PersonGender", typeof(LngPyxoomHelper))]
        public virtual GenderEnum Gender { get; set; }

        public string statusPersonName { get; set; }
        public int idStatusPerson { get; set; }
        public List<SelectListItem> ListStatusPerson { get; set; }

        /// <summary>
        /// Each lookup below pairs a nullable id holding the selection with a SelectList of
        /// options; a null id means nothing was chosen.
        /// </summary>
        [DisplayLanguage("PersonCivilStatus", typeof(LngPyxoomHelper))]
        public int? CivilStatusId { get; set; }
        public virtual SelectList CivilStatus { get; set; }

        [DisplayLanguage("PersonBirthday", typeof(LngPyxoomHelper))]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd/MM/yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        public DateTime? Birthday { get; set; }
        /// <summary>
        /// Text form of Birthday, also required, so the date can be posted and shown as dd/MM/yyyy
        /// text.
        /// </summary>
        [Required]
        public string BirthdayStr
        {
            // Formats Birthday with the fixed pattern, so a date in March gives text such as
            // "05/03/1990"; with no date it returns an empty string.
            get
            {
                if (this.Birthday.HasValue)
                {
                    return this.Birthday.Value.ToString(this.DateTimeFormat);
                }
                return string.Empty;
            }
            set
            {
                // A value that is blank or not exactly ten characters becomes empty; "5/3/1990"
                // has eight characters and is dropped.
                if (string.IsNullOrWhiteSpace(value) || value.Length != 10)
                {
                    value = string.Empty;
                }

                // An empty value skips parsing and leaves Birthday untouched, so a date set
                // earlier is kept rather than cleared.
                if (value.Length > 0)
                {
                    // The invariant culture makes "/" a literal slash, so the text must match
                    // dd/MM/yyyy exactly: "05/03/1990" parses, while ten characters in another
                    // shape, such as "1990-03-05", throw FormatException.
                    this.Birthday = DateTime.ParseExact(value, this.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }
        /// <summary>
        /// One pattern shared by the getter and the setter, so text written by one is read back by
        /// the other.
        /// </summary>
        private string DateTimeFormat { get { return "dd/MM/yyyy"; } }

        [DisplayLanguage("PersonAge", typeof(LngPyxoomHelper))]
        public int Age { get; set; }

        [DisplayLanguage("PersonAddress", typeof(LngPyxoomHelper))]
        public string Address { get; set; }

        [DisplayLanguage("PersonNationality", typeof(LngPyxoomHelper))]
        public int? NationalityId { get; set; }
        public virtual SelectList Nationalities { get; set; }

        /// <summary>
        /// Labeled from LngTechnicalTests, while the neighbouring fields use LngPyxoomHelper.
        /// </summary>
        [DisplayLanguage("PersonCountry", typeof(LngTechnicalTests))]
        public int? CountryId { get; set; }
        public virtual SelectList Countries { get; set; }

        /// <summary>
        /// StateId is nullable, while CityId is a plain int that reads 0 when unset.
        /// </summary>
        public int? StateId { get; set; }

        [DisplayLanguage("PersonState", typeof(LngPyxoomHelper))]
        public virtual SelectList States { get; set; }

        public int CityId { get; set; }

        [DisplayLanguage("PersonSchool", typeof(LngPyxoomHelper))]
        public int? SchoolId { get; set; }
        public virtual SelectList Schools { get; set; }

        [DisplayLanguage("PersonLastSchoolGrade", typeof(LngPyxoomHelper))]
        public int? LastSchoolGradeId { get; set; }
        public virtual SelectList LastSchoolGrades { get; set; }

        [DisplayLanguage("PersonCareer", typeof(LngPyxoomHelper))]
        public int? CareerId { get; set; }
        public virtual SelectList Careers { get; set; }

        [DisplayLanguage("PersonJobPosition", typeof(LngPyxoomHelper))]
        public int? JobPositionId { get; set; }
        public virtual SelectList JobPositions { get; set; }
        public string JobPositionName { get; set; }

        [DisplayLanguage("PersonLevel", typeof(LngPyxoomHelper))]
        public int? LevelId { get; set; }
        public virtual SelectList Levels { get; set; }
        public string LevelName { get; set; }

        /// <summary>
        /// Admits only digits and hyphens: "12-34" passes and "+12 34" fails with the
        /// TelephoneAttribute_Invalid message; because of *, an empty value also matches.
        /// </summary>
        [DisplayLanguage("PersonTelephone", typeof(LngPyxoomHelper))]
        [RegularExpression("^[0-9-]*$", ErrorMessageResourceType = typeof(LngValidatorMVC), ErrorMessageResourceName = "TelephoneAttribute_Invalid")]
        public string Telephone { get; set; }

        /// <summary>
        /// Same digits-and-hyphens rule as Telephone.
        /// </summary>
        [DisplayLanguage("PersonMobilePhone", typeof(LngPyxoomHelper))]
        [RegularExpression("^[0-9-]*$", ErrorMessageResourceType = typeof(LngValidatorMVC), ErrorMessageResourceName = "TelephoneAttribute_Invalid")]
        public string TelefonoMovil { get; set; }
        public List<SelectListItem> ListProcess { get; set; }
        public int idProcess { get; set; }
        public string nameProcess { get; set; }

        [DisplayLanguage("Photography", typeof(LngPyxoomHelper))]
        [DataType(DataType.Upload), FileExtensions(Extensions = "*.png,*.jpg")]
        public byte[] Photo { get; set; }

        /// <summary>
        /// The posted upload arrives here; Photo and PhotoSrc are separate properties, and nothing
        /// in this class copies the file into them.
        /// </summary>
        public HttpPostedFileBase fileuploadFotografia { get; set; }

        public string PhotoSrc { get; set; }


        public string Notas { get; set; }

        /// <summary>
        /// Tests, interviews and languages each appear twice, as a string and as a typed list, set
        /// independently of each other.
        /// </summary>
        public string SelectedTestsProgram { get; set; }

        public virtual List<TestsProfile> SelectedTests { get; set; }

        public string InterviewsProgram { get; set; }

        public virtual List<InterviewerItem> Interviews { get; set; }

        public string LanguagesProgram { get; set; }
        public int LanguageId { get; set; }
        public virtual SelectList LanguagesLst { get; set; }

        [DisplayLanguage("KeyResource", typeof(LngPyxoomHelper))]
        public bool KeyResource { get; set; }

        [DisplayLanguage("Evidence", typeof(LngPyxoomHelper))]
        public bool Evidence { get; set; }

        [DisplayLanguage("EvidenceReq", typeof(LngPyxoomHelper))]
        public bool EvidenceReq { get; set; }

        public int optExamLng { get; set; }

        [DisplayLanguage("Login", typeof(LngPyxoomHelper))]
        [StringLength(100)]
        public string Login { get; set; }

        /// <summary>
        /// Limited to 100 characters but not required, so a blank value passes validation.
        /// </summary>
        [DisplayLanguage("Password", typeof(LngPyxoomHelper))]
        [StringLength(100)]
        public string Password { get; set; }

        /// <summary>
        /// Identificador de la compañia
        /// </summary>
        public int CompanyId { get; set; }
        /// <summary>
        /// Valor que indica si se generara la clave con la carrera y la escuela
        /// </summary>
        public bool configGeneracionEstandar { get; set; }

        /// <summary>
        /// Visibilidad para el checkbox de evidencia y evidencia requerida
        /// </summary>
        public bool visibleEvidence { get; set; }

        /// <summary>
        /// verificar si la persona es un candidato interno.
        /// </summary>
        [DisplayLanguage("internalCandidate", typeof(LngPyxoomHelper))]
        public bool internalCandidate { get; set; }

        #endregion Comercial
    }
}
