/*
 * View model for one language entry of a person. Field labels come from LngTechnicalTests through
 * DisplayLanguage, and a list of choices feeds the language selector.
 */
using DORBETRA.Elrerio.Language;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    public class MV_PersonLanguages
    {
        public int PersonLanguageId { get; set; }
        [DisplayLanguage(nameof(LngTechnicalTests.PersonalId), typeof(LngTechnicalTests))]
        public int PersonId { get; set; }
        [DisplayLanguage(nameof(LngTechnicalTests.PersonLanguageId), typeof(LngTechnicalTests))]
        [Required(ErrorMessage = "*")]
        public int LanguageId { get; set; }

        [DisplayLanguage(nameof(LngTechnicalTests.PersonLanguageName), typeof(LngTechnicalTests))]
        public string LanguageName { get; set; }
        /// <summary>
        /// Holds the choices shown for LanguageId; the chosen value posts back through LanguageId
        /// itself.
        /// </summary>
        public virtual List<SelectListItem> LanguageList { get; set; }

        /// <summary>
        /// The pattern gives a message for non-digit input. Because the property is nullable, a
        /// blank field leaves it null rather than 0.
        /// </summary>
        [DisplayLanguage(nameof(LngTechnicalTests.PersonLanguagePercentage), typeof(LngTechnicalTests))]
        [RegularExpression(@"[0-9]*$", ErrorMessage = "El valor capturado no es numérico")]
        public int? LanguagePercentage { get; set; }

        [DisplayLanguage(nameof(LngTechnicalTests.PersonLanguagePoints), typeof(LngTechnicalTests))]
        [RegularExpression(@"[0-9]*$", ErrorMessage = "El valor capturado no es numérico")]
        public int? LanguagePoints { get; set; }
    }
}
