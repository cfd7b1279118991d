/*
 * Shapes rows and forms for people, positions and profiles. PeopleViewModel is one row of a person
 * search: identity, photo, active process, yields with their color names, statuses, contact data
 * and a set of per-test flags. PositionViewModel and ProfileViewModel carry names, level and PSI,
 * COM and visibility flags, and ProfileViewModel also carries option lists for its level and
 * segment. All members are plain auto-properties, so every value, including the text forms of
 * dates and the exam summary, is filled in by the code that builds the object.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Entitys;
using DORBETRA.Elrerio.Language;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace DORBETRA.Elrerio.Helper.ViewModels
{
    /// <summary>
    /// Several values here appear in two forms, such as a date both as DateTime and as text;
    /// nothing in the class keeps the two forms in step.
    /// </summary>
    public class PeopleViewModel
    {
        public int PersonId { get; set; }

        /// <summary>
        /// Clave del recurso
        /// </summary>
        public bool? Critic { get; set; }


        /// <summary>
        /// Foto
        /// </summary>
        public byte[] Photo { get; set; }

        /// <summary>
        /// Foto
        /// </summary>
        public string PhotoSrc { get; set; }


        /// <summary>
        /// Nombre de la persona
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The name parts sit beside Name, which is its own property and is not built from them.
        /// </summary>
        public string FirstName { get; set; }

        public string SecondName { get; set; }

        public string LastName { get; set; }

        public string SecondLastNme { get; set; }


        /// <summary>
        /// Llave del proceso activo de la persona
        /// </summary>
        public int PersonProcessId { get; set; }

        /// <summary>
        /// Puesto al que aplica la persona
        /// </summary>
        public string JobPosition { get; set; }

        /// <summary>
        /// Rendimiento entero de psicometrico
        /// </summary>
        public double YieldPsiDouble { get; set; }

        /// <summary>
        /// Rendimiento decimal de psicometrico
        /// </summary>
        public decimal YieldPsi { get; set; }

        /// <summary>
        /// Rendimiento decimal de competencias
        /// </summary>
        public decimal YieldComp { get; set; }

        /// <summary>
        /// Indica si está un proceso activo en proceso
        /// </summary>
        public bool IsSolid { get; set; }

        /// <summary>
        /// Rendimiento entero general
        /// </summary>
        public decimal YieldInt { get; set; }

        /// <summary>
        /// Nombre del Color del Rendimiento de Psicométrico
        /// </summary>
        public string name_color_psi { get; set; }

        /// <summary>
        /// Nombre del Color del Rendimiento de Competencias
        /// </summary>
        public string name_color_comp { get; set; }

        /// <summary>
        /// Nombre del Color del Rendimiento entero general
        /// </summary>
        public string name_color_ent { get; set; }

        /// <summary>
        /// Estatus de la persona
        /// </summary>
        public string StatusPerson { get; set; }
        /// <summary>
        /// Estatus del proceso
        /// </summary>
        public Nullable<int> StatusProcess { get; set; }
        /// <summary>
        /// Nombre del estatus del proceso
        /// </summary>
        public string StatusProcessName { get; set; }

        /// <summary>
        /// A plain int, so it reads 0 when a source leaves it unset.
        /// </summary>
        public int Percepcion { get; set; }

        /// <summary>
        /// Not nullable, so a date left unset reads as DateTime.MinValue rather than as missing.
        /// </summary>
        public DateTime BirthDateDate { get; set; }
        public DateTime RegisterDateDate { get; set; }

        /// <summary>
        /// Text forms of the two dates, set independently of the DateTime pair; the class converts
        /// neither into the other, so both must be filled to match.
        /// </summary>
        public string BirthDate { get; set; }
        public string RegisterDate { get; set; }

        public string Notes { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }

        /// <summary>
        /// Each test code has three flags, _prueba, _completa and _retaked, kept under the code as
        /// it stands. All are nullable, so null is a third state apart from false, and a reader
        /// must decide how to treat it.
        /// </summary>
        public bool? IA_prueba { get; set; }
        public bool? IA_completa { get; set; }
        public bool? IA_retaked { get; set; }
        public bool? TMN_prueba { get; set; }
        public bool? TMN_completa { get; set; }
        public bool? TMN_retaked { get; set; }
        public bool? BTA_prueba { get; set; }
        public bool? BTA_completa { get; set; }
        public bool? BTA_retaked { get; set; }
        public bool? GDN_prueba { get; set; }
        public bool? GDN_completa { get; set; }
        public bool? GDN_retaked { get; set; }
        public bool? CLE_prueba { get; set; }
        public bool? CLE_completa { get; set; }
        public bool? CLE_retaked { get; set; }
        public bool? VPSW_prueba { get; set; }
        public bool? VPSW_completa { get; set; }
        public bool? VPSW_retaked { get; set; }
        public bool? VALL_prueba { get; set; }
        public bool? VALL_completa { get; set; }
        public bool? VALL_retaked { get; set; }
        public bool? RAV_prueba { get; set; }
        public bool? RAV_completa { get; set; }
        public bool? RAV_retaked { get; set; }
        public bool? CPc_prueba { get; set; }
        public bool? CPc_completa { get; set; }
        public bool? CPc_retaked { get; set; }
        public bool? BAR_prueba { get; set; }
        public bool? BAR_completa { get; set; }
        public bool? BAR_retaked { get; set; }
        public bool? LFO_prueba { get; set; }
        public bool? LFO_completa { get; set; }
        public bool? LFO_retaked { get; set; }
        public bool? PPV_prueba { get; set; }
        public bool? PPV_completa { get; set; }
        public bool? PPV_retaked { get; set; }
        public bool? WON_prueba { get; set; }
        public bool? WON_completa { get; set; }
        public bool? WON_retaked { get; set; }
        public bool? MMPI_prueba { get; set; }
        public bool? MMPI_completa { get; set; }
        public bool? MMPI_retaked { get; set; }
        public bool? KOS_prueba { get; set; }
        public bool? KOS_completa { get; set; }
        public bool? KOS_retaked { get; set; }

        /// <summary>
        /// Not derived from the flags above; this flag and ExamsSummary are set by whoever builds
        /// the row.
        /// </summary>
        public bool hasCompletedExams { get; set; }
        public string ExamsSummary { get; set; }

        /// <summary>
        /// A plain int carried on each row, as in PositionViewModel; the class gives it no value of
        /// its own.
        /// </summary>
        public int Rows { get; set; }
    }

    /// <summary>
    /// One position row: key, code and names, level, dates as text, and four flags.
    /// </summary>
    public class PositionViewModel
    {
        /// <summary>
        /// PositionId and LevelId are nullable, so a row may lack either key.
        /// </summary>
        public int? PositionId { get; set; }
        public string PositionCode { get; set; }
        public string PositionName { get; set; }
        public string ProfileName { get; set; }
        public int? LevelId { get; set; }
        public string LevelName { get; set; }
        /// <summary>
        /// Dates arrive already formatted as strings; sorting them as text follows their
        /// characters, which matches date order only if their format puts the year first.
        /// </summary>
        public string RegisterDate { get; set; }
        public string UpdateDate { get; set; }
        /// <summary>
        /// PSI, COM, Visible and IsGeneric are plain bools, so an unset value reads as false.
        /// </summary>
        public bool PSI { get; set; }
        public bool COM { get; set; }
        public bool Visible { get; set; }
        public bool IsGeneric { get; set; }

        public int Rows { get; set; }
    }

    /// <summary>
    /// One profile for viewing or editing, with option lists for organizational level and segment.
    /// </summary>
    public class ProfileViewModel
    {
        public int ProfileId { get; set; }
        public string ProfileName { get; set; }
        public string LevelName { get; set; }
        public bool PSI { get; set; }
        public bool COM { get; set; }
        public bool Visible { get; set; }

        public bool IsGeneric { get; set; }
        /// <summary>
        /// Not nullable, so an unset level reads as 0; it pairs with OrgLevelList, which holds only
        /// the options.
        /// </summary>
        public int id_nivel_organizacional { get; set; }

        public SelectList OrgLevelList { get; set; }
        public SelectList SegmentoList { get; set; }

    }
}
