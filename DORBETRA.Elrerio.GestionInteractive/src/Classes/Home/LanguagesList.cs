/*
 * Carries one language entry with optional percentage and points, both nullable.
 */
using System;

namespace DORBETRA.Elrerio.GestionInteractive.Classes.Home
{
    public class LanguagesList
    {
        
        public int LanguageId { get; set; }
        public string Language { get; set; }
        public Nullable<int> Percentage { get; set; }
        public Nullable<int> Points { get; set; }
        public LanguagesList()
        {

        }
        /// <summary>
        /// Copies the four arguments into the properties; a null percentage or points stays null,
        /// while the parameterless constructor leaves every property at its default.
        /// </summary>
        public LanguagesList(int _languageId, string _language, Nullable<int> _percentage, Nullable<int> _points)
        {
            LanguageId = _languageId;
            this.Language = _language;
            Percentage = _percentage;
            Points = _points;
        }
    }

 
}
