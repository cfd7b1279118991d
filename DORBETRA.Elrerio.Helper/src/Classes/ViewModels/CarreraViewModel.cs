/*
 * Carries one career row to a view: its key, a description labeled through the localized "Career"
 * resource, and its status as both an id and text.
 */
using DORBETRA.Elrerio.Language;

namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    public class CarreraViewModel
    {
        public int idCareer { get; set; }
        [DisplayLanguage("Career", typeof(LngPyxoomHelper))]
        public string description { get; set; }
        public int statusId { get; set; }
        public string lstStatus { get; set; }
    }
}
