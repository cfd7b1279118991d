/*
 * Carries a person's extra detail as display text, plus a list of languages in which each entry
 * has a language id, integer points and a flag saying whether the points are a percentage.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.ViewModels
{
    public class VM_PersonDetailMoreOptions
    {
        public string Address { get; set; }

        public string Nationality { get; set; } 

        public string Schoolarship { get; set; } 

        public string CivilStatus { get; set; }

        public string University { get; set; } 

        public string Career { get; set; } 

        public List<Languages> LanguagesList { get; set; }
    }

    public class Languages
    {
        public int LanguageId { get; set; }

        public int Points { get; set; }

        /// <summary>
        /// Tells how to read Points; the class does not convert between the two readings.
        /// </summary>
        public bool IsPercentage { get; set; }
    } 
}
