/*
 * Describes one linked document, with a display name on each shown column. The id and every flag
 * are nullable, so a new or partly filled row can hold null.
 */
namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    /// <summary>
    /// Documento ligado
    /// </summary>
    public class LinkedDocumentViewModel
    {
        public int? LinkedDocumentId { get; set; }

        [System.ComponentModel.DisplayName("Codigo")] 
        public string Code { get; set; }

        [System.ComponentModel.DisplayName("Documento")] 
        public string LinkedDocumentName { get; set; }

        /// <summary>
        /// Each nullable flag has three states: true, false, and null for not set.
        /// </summary>
        [System.ComponentModel.DisplayName("Vigencia")] 
        public bool? Vigency { get; set; }

        [System.ComponentModel.DisplayName("Interactivo")] 
        public bool? Interactive { get; set; }

        [System.ComponentModel.DisplayName("Plantilla")] 
        public bool? Plantilla { get; set; }
    }

}
