using DORBETRA.Elrerio.Helper.Classes.Entitys;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    using Language;
    /// <summary>
    /// Modelo de vista principal para la creacion de las url cortas.
    /// </summary>
    public class VM_ShortUrl
    {
        /// <summary>
        /// Identificador de la carpeta.
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.Folder), typeof(LngPyxoomHelper))]
        public int FolderIdAdd { get; set; }

        /// <summary>
        /// Required text for the folder; FolderIdAdd holds its numeric id.
        /// </summary>
        [Required]
        [DisplayLanguage(nameof(LngPyxoomHelper.Folder), typeof(LngPyxoomHelper))]
        public string txtfolders { get; set; }

        /// <summary>
        /// Identificador del puesto.
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonJobPosition), typeof(LngPyxoomHelper))]
        public int? JobPositionId { get; set; }

        /// <summary>
        /// Puestos.
        /// </summary>
        public virtual SelectList JobPositions { get; set; }

        /// <summary>
        /// Nombre del puesto.
        /// </summary>
        public string JobPositionName { get; set; }

        /// <summary>
        /// Determina si ingresa como vacante
        /// </summary>
        public bool itisVacncyU { get; set; }

        /// <summary>
        /// Identificador de la url
        /// </summary>
        public int idUrl { set; get; }

        /// <summary>
        /// Nombre de la url.
        /// </summary>
        [Required]
        [DisplayLanguage(nameof(LngPyxoomHelper.PersonName), typeof(LngPyxoomHelper))]
        public string nameU { get; set; }

        /// <summary>
        /// Cadena con la lista de pruebas seleccionadas
        /// </summary>
        public string SelectedTestsProgramU { get; set; }

        /// <summary>
        /// Parsed form of SelectedTestsProgramU; it is not posted back as a list, so it must be
        /// rebuilt from the string.
        /// </summary>
        public virtual List<TestsProfile> SelectedTests { get; set; }

        /// <summary>
        /// Url ruta publica real  
        /// </summary>
        public string url { set; get; }

        /// <summary>
        /// Language, company and user that own the link; not shown on the form, so set them on the
        /// server before saving.
        /// </summary>
        public int LanguageId { get; set; }
        public int CompanyId { get; set; }
        public int UserId { get; set; }

        /// <summary>
        /// Determina si el aspirante deberá cargar evidencias
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.Evidence), typeof(LngPyxoomHelper))]
        public bool EvidenceU { get; set; }
        
        /// <summary>
        /// Determina si la carga de evidencias es obligatorio
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.EvidenceReq), typeof(LngPyxoomHelper))]
        public bool EvidenceReqU { get; set; }

        /// <summary>
        /// Determina si el candidato es interno o externo
        /// </summary>
        [DisplayLanguage(nameof(LngPyxoomHelper.internalCandidate), typeof(LngPyxoomHelper))]
        public bool interno { get; set; }
    }
}
