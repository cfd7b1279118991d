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
    /// Modelo de vista VM_PersonEdit.
    /// </summary>
    public class VM_PersonEdit
    {
        /// <summary>
        /// Identificador de la persona.
        /// </summary>
        [HiddenInput]
        [ScaffoldColumn(false)]
        public int PersonId { get; set; }

        /// <summary>
        /// Identificador interno.
        /// </summary>
        [StringLength(100)]
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonIdentifier), typeof(LngPyxoomHelper))]
        public string Identifier { get; set; }
        /// <summary>
        /// Nombre.
        /// </summary>
        [Required]
        [StringLength(100)]
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonFullName), typeof(LngPyxoomHelper))]
        public string NameFirst { get; set; }

        /// <summary>
        /// Nombre.
        /// </summary>
        [StringLength(100)]
        public string NameSecond { get; set; }

        /// <summary>
        /// Apellido Paterno.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string LastNameFirst { get; set; }

        /// <summary>
        /// Apellido Materno.
        /// </summary>
        [StringLength(100)]
        public string LastNameSecond { get; set; }

        /// <summary>
        /// Correo electronico.
        /// </summary>
        [Required]
        [RegularExpression(@"^[a-zñA-ZÑ0-9_\.-]+@([a-zA-Z0-9-]+\.)+[a-zA-Z]{2,6}$", ErrorMessageResourceType = typeof(LngValidatorMVC), ErrorMessageResourceName = "EmailAddressAttribute_Invalid")]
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
        public virtual List<SelectListItem> CivilStatus { get; set; }

        /// <summary>
        /// Fecha de Nacimiento.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd/MM/yyyy}", ApplyFormatInEditMode = true)]
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonBirthday), typeof(LngPyxoomHelper))]
        public DateTime? Birthday { get; set; }

        /// <summary>
        /// Edad.
        /// </summary>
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
        public virtual List<SelectListItem> Nationalities { get; set; }

        /// <summary>
        /// Pais de Nacimiento.
        /// </summary>
        [DisplayLanguage(nameof(LngTechnicalTests.PersonCountry), typeof(LngTechnicalTests))]
        public int? CountryId { get; set; }

        /// <summary>
        /// Pais de Nacimiento.
        /// </summary>
        public virtual List<SelectListItem> Countries { get; set; }

        /// <summary>
        /// Estado de Nacimiento.
        /// </summary>
        public int StateId { get; set; }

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
        public virtual List<SelectListItem> Schools { get; set; }

        /// <summary>
        /// Ultimo grado de estudios.
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonLastSchoolGrade), typeof(LngPyxoomHelper))]
        public int? LastSchoolGradeId { get; set; }

        /// <summary>
        /// Ultimo grado de estudios.
        /// </summary>
        public virtual List<SelectListItem> LastSchoolGrades { get; set; }

        /// <summary>
        /// Carrera.
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonCareer), typeof(LngPyxoomHelper))]
        public int? CareerId { get; set; }

        /// <summary>
        /// Carrera.
        /// </summary>
        public virtual List<SelectListItem> Careers { get; set; }

        /// <summary>
        /// Puesto.
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonJobPosition), typeof(LngPyxoomHelper))]
        public int? JobPositionId { get; set; }

        /// <summary>
        /// Puesto.
        /// </summary>
        public virtual List<SelectListItem> JobPositions { get; set; }

        /// <summary>
        /// Nombre del Puesto.
        /// </summary>
        public string JobPositionName { get; set; }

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

        //-------------------------------------
        /// <summary>
        /// Muestra la lista de los procesos de seleccion.
        /// </summary>
        public List<SelectListItem> ListProcess { get; set; }

        /// <summary>
        /// Identificador del proceso.
        /// </summary>
        public int idProcess { get; set; }

        /// <summary>
        /// nombre del proceso.
        /// </summary>
        public string nameProcess { get; set; }

        //Fotografia del aspirante(Imagen).
        [DataType(DataType.Upload)]
        [FileExtensions(Extensions = "*.png,*.jpg")]
        [DisplayLanguage(nameof(LngTechnicalTests.PersonPhoto), typeof(LngTechnicalTests))]
        public byte[] Photo { get; set; }

        //Archivo a Seleccionar
        public HttpPostedFileBase fileuploadFotografia { get; set; }

        ///<summary> Ubicacion de la imagen del aspirante </summary>
        public string PhotoSrc { get; set; }

        /// <summary>
        /// Facebook 
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonFacebook), typeof(LngPyxoomHelper))]
        public string Facebook { get; set; }

        /// <summary>
        /// Twitter 
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonTwitter), typeof(LngPyxoomHelper))]
        public string Twitter { get; set; }

        /// <summary>
        /// Notas 
        /// </summary>
        public string Notas { get; set; }

        /// <summary>
        /// Lista de idiomas 
        /// </summary>
        public List<MV_PersonLanguages> LanguagesLst { get; set; }

        /// <summary>
        /// Aviso de privacidad aceptado.
        /// </summary>
        public bool PrivacityAdviceAccepted { get; set; }
    }


}
