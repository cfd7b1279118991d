/*
 * View model for a university: its name and acronym, the state and country it belongs to, and the
 * lists that fill the state and country selectors.
 */
using DORBETRA.Elrerio.Language;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    public class UniversityViewModel
    {
        public int idUniversity { get; set; }
        [DisplayLanguageAttribute(nameof(LngPyxoomHelper.University), typeof(LngPyxoomHelper))]
        public string name { get; set; }
        [DisplayLanguageAttribute(nameof(LngPyxoomHelper.Acronym), typeof(LngPyxoomHelper))]
        public string sigla { get; set; }

        [DisplayLanguageAttribute(nameof(LngTechnicalTests.PersonState), typeof(LngTechnicalTests))]
        public int idState { set; get; }

        public string StateName { set; get; }

        /// <summary>
        /// States and Countries only hold selector choices; the picked values post back through
        /// idState and CountryId.
        /// </summary>
        public virtual SelectList States { get; set; }

        [DisplayLanguageAttribute(nameof(LngTechnicalTests.PersonCountry), typeof(LngTechnicalTests))]
        public int CountryId { get; set; }
        public virtual SelectList Countries { get; set; }

        public int statusId { set; get; }
        public string lstStatus { set; get; }
    }
}
