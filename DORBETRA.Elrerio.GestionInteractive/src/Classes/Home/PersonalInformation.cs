/*
 * Form model for a person's personal data: names, birth and address, schooling, contact details,
 * uploaded files and the lists that feed its drop-downs. Validation comes only from data
 * annotations. Every pattern has * between ^ and $, so an empty string matches and only Required
 * fields demand input. Error texts are looked up by resource name in Language.Platform or
 * LngPyxoomInt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using DORBETRA.Elrerio.Language;

namespace DORBETRA.Elrerio.GestionInteractive.Classes.Home
{
    public class PersonalInformation
    {
        public Nullable<int> numerociudadnacimiento { get; set; }
        public Nullable<int> numeroestadocivil { get; set; }
        /// <summary>
        /// Required with AllowEmptyStrings false rejects empty or whitespace-only input, and
        /// ConvertEmptyStringToNull false keeps a blank post as an empty string. The pattern allows
        /// ASCII letters, the listed accented vowels and ñ, underscore, dot and whitespace: "María
        /// J." passes, "Ana2" fails.
        /// </summary>
        [DisplayFormat(ConvertEmptyStringToNull = false)]
        [DisplayLanguage("FirstNameText", typeof(LngPyxoomInt))]
        [Required(ErrorMessageResourceName = "Required", AllowEmptyStrings = false, ErrorMessageResourceType = typeof(Language.Platform))]
        [RegularExpression(@"^[a-zA-Z_áéíóúñÁÉÍÓÚÑ.\s]*$", ErrorMessageResourceName = "InvalidCharacter", ErrorMessageResourceType = typeof(LngPyxoomInt))]
        public string primer_nombre { get; set; }
        /// <summary>
        /// Same character rule as primer_nombre but optional, so null or empty passes.
        /// </summary>
        [RegularExpression(@"^[a-zA-Z_áéíóúñÁÉÍÓÚÑ.\s]*$", ErrorMessageResourceName = "InvalidCharacter", ErrorMessageResourceType = typeof(LngPyxoomInt))]
        public string segundo_nombre { get; set; }
       
        /// <summary>
        /// Adds digits to the name rule, so "06600" or "SW1 2AB" passes while a hyphen fails.
        /// </summary>
        [DisplayLanguage("PersonZipCodeText", typeof(LngPyxoomInt))]
        [RegularExpression(@"^[a-zA-Z0-9_áéíóúñÁÉÍÓÚÑ.\s]*$", ErrorMessageResourceName = "InvalidCharacter", ErrorMessageResourceType = typeof(LngPyxoomInt))]
        public string codigo_postal { get; set; }

        public Nullable<int> numerociudadActual { get; set; }
        public Nullable<int> numeroescolaridad { get; set; }
        /// <summary>
        /// Accepts letters, dot, # and whitespace only; unlike calle this class has no digits,
        /// comma or hyphen.
        /// </summary>
        [RegularExpression(@"^[a-zA-Z_áéíóúñÁÉÍÓÚÑ.#\s]*$", ErrorMessageResourceName = "InvalidCharacter", ErrorMessageResourceType = typeof(LngPyxoomInt))]
        public string domicilio_actual { get; set; }
        /// <summary>
        /// The hyphen is escaped inside the class, so "Av. 5 de Mayo, Norte-Sur" passes.
        /// </summary>
        [RegularExpression(@"^[a-zA-Z0-9_áéíóúñÁÉÍÓÚÑ.#,\-\s]*$", ErrorMessageResourceName = "InvalidCharacter", ErrorMessageResourceType = typeof(LngPyxoomInt))]
        public string calle { get; set; }
        /// <summary>
        /// The alternation lets a hyphen match outside the character class, so "12-B" or "#45"
        /// passes; "12/3" fails on the slash.
        /// </summary>
        [RegularExpression(@"^([a-zA-Z0-9_áéíóúñÁÉÍÓÚÑ.#0123456789\s]|-)*$", ErrorMessageResourceName = "InvalidCharacter", ErrorMessageResourceType = typeof(LngPyxoomInt))]
        public string numero_domicilio { get; set; }
        /// <summary>
        /// Like calle without comma and hyphen.
        /// </summary>
        [RegularExpression(@"^[a-zA-Z0-9_áéíóúñÁÉÍÓÚÑ.#\s]*$", ErrorMessageResourceName = "InvalidCharacter", ErrorMessageResourceType = typeof(LngPyxoomInt))]
        public string colonia { get; set; }
        public Nullable<int> numeroProfesion { get; set; }
        public Nullable<int> numeroCiudadInstituto { get; set; }
        public Nullable<int> numeroInstitucion { get; set; }
        public Nullable<int> numeroNacionalidad { get; set; }
        public string nombreNacionalidad { get; set; }
       /// <summary>
       /// Each genericDropDown entry carries id, display value and a selected marker.
       /// </summary>
       public List<genericDropDown> listaEstadosCivil { get; set; }
        public List<genericDropDown> listaCarreras { get; set; }
        public List<genericDropDown> listaPaises { get; set; }
        public List<genericDropDown> listaEstados { get; set; }
        public List<genericDropDown> listaCiudades { get; set; }
        public List<genericDropDown> listaEscolaridades { get; set; }
        public List<genericDropDown> listaIdiomas { get; set; }
        public string lastUpdateDoc { get; set; }
        [DisplayFormat(ConvertEmptyStringToNull = false)]
        [DisplayLanguage("PersonLastNameText", typeof(LngPyxoomInt))]
        [Required(ErrorMessageResourceName = "Required", AllowEmptyStrings = false, ErrorMessageResourceType = typeof(Language.Platform))]
        [RegularExpression(@"^[a-zA-Z_áéíóúñÁÉÍÓÚÑ.\s]*$", ErrorMessageResourceName = "InvalidCharacter", ErrorMessageResourceType = typeof(LngPyxoomInt))]
        public string apellido_paterno { get; set; }
        [RegularExpression(@"^[a-zA-Z_áéíóúñÁÉÍÓÚÑ.\s]*$", ErrorMessageResourceName = "InvalidCharacter", ErrorMessageResourceType = typeof(LngPyxoomInt))]
        public string apellido_materno { get; set; }
        public bool isFemale { get; set; }
        public int edad { get; set; }
        /// <summary>
        /// Only fecha_nacimientoString carries Required, so the posted text is checked, not this
        /// nullable date.
        /// </summary>
        public Nullable<DateTime> fecha_nacimiento { get; set; }
        [DataType(DataType.Date)]
        [Required(ErrorMessageResourceName = "Required", ErrorMessageResourceType = typeof(Language.Platform))]
        public string fecha_nacimientoString { get; set; }
        /// <summary>
        /// Optional: EmailAddress passes null, and DataType only hints the rendering.
        /// </summary>
        [DataType(DataType.EmailAddress)]
        [EmailAddress]
        [DisplayLanguage("UserEmail", typeof(LngPyxoomInt))]
        public string correo_electronico { get; set; }
        /// <summary>
        /// No digits here, so "Taller 2000" fails; ultimo_puesto below adds 0-9.
        /// </summary>
        [RegularExpression(@"^[a-zA-Z_áéíóúñÁÉÍÓÚÑ.\s]*$", ErrorMessageResourceName = "InvalidCharacter", ErrorMessageResourceType = typeof(LngPyxoomInt))]
        public string ultima_empresa { get; set; }
        [RegularExpression(@"^[a-zA-Z0-9_áéíóúñÁÉÍÓÚÑ.\s]*$", ErrorMessageResourceName = "InvalidCharacter", ErrorMessageResourceType = typeof(LngPyxoomInt))]
        public string ultimo_puesto { get; set; }
        public string lblUbicacionLugarNacimiento { get; set; }
        public string lblUbicacionDomicilioActual { get; set; }
        public string lblUbicacionEstudios { get; set; }
        /// <summary>
        /// Only digits, parentheses and a literal hyphen: "(55)1234-5678" passes, spaces or a
        /// leading + fail.
        /// </summary>
        [RegularExpression(@"^[0-9()-]*$", ErrorMessageResourceName = "InvalidCharacter", ErrorMessageResourceType = typeof(LngPyxoomInt))]
        [DataType(DataType.PhoneNumber)]
        public string telefono_particular { get; set; }
        [RegularExpression(@"^[0-9()-]*$", ErrorMessageResourceName = "InvalidCharacter", ErrorMessageResourceType = typeof(LngPyxoomInt))]
        [DataType(DataType.PhoneNumber)]
        public string telefono_movil { get; set; }
        /// <summary>
        /// Fecha de registro de la persona
        /// </summary>
        [DataType(DataType.Date)]
        public DateTime fecha_registro { get; set; }
        /// <summary>
        /// Each file appears as a byte array for its content beside an HttpPostedFileBase for a
        /// posted upload: fotografia/fileuploadFotografia, curriculum/filecurriculum,
        /// documentoVinculado/filesDocVinc.
        /// </summary>
        public byte[] fotografia { get; set; }
        public HttpPostedFileBase fileuploadFotografia { get; set; }
        public byte[] curriculum { get; set; }
        public HttpPostedFileBase filecurriculum { get; set; }
        public string NombreDelCurriculum { get; set; }
        public byte[] documentoVinculado { get; set; }
        public HttpPostedFileBase filesDocVinc { get; set; }
        public string arrayDocumentosAdjuntos { get; set; }
        public string arrayNaciones { get; set; }
        public string arrayIdiomasPersona { get; set; }
        [RegularExpression(@"^[a-zA-Z_áéíóúñÁÉÍÓÚÑ.@_\s]*$", ErrorMessageResourceName = "InvalidCharacter", ErrorMessageResourceType = typeof(LngPyxoomInt))]
        public string facebook { get; set; }
        [RegularExpression(@"^[a-zA-Z_áéíóúñÁÉÍÓÚÑ.@_\s]*$", ErrorMessageResourceName = "InvalidCharacter", ErrorMessageResourceType = typeof(LngPyxoomInt))]
        public string twitter { get; set; }
        public int idDocumentoSubidoActual { get; set; }
        public string fechaRegistroDocumentoVinculadoActual { get; set; }
        public HttpPostedFileBase fileDocumentoVinculadoActual { get; set; }
        public int redirectIng { get; set; }
        public int id_persona { get; set; }

    }

    /// <summary>
    /// selected is typed as a string, not a bool.
    /// </summary>
    public class genericDropDown
    {
        public int id { get; set; }
        public string value { get; set; }
        public string selected { get; set; }
    }
}
