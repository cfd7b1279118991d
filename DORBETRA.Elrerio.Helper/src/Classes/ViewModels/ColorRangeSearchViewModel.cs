/*
 * Holds the inputs of a color-range search: three integer parameters and an organizational-level
 * drop-down whose chosen value comes back in a separate string.
 */
using DORBETRA.Elrerio.Language;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    public class ColorRangeSearchViewModel
    {
        public int PsiParameter { get; set; }
        public int ComParameter { get; set; }
        public int TopeRend { get; set; }

        /// <summary>
        /// Paired with LevelOrgList: the list holds the options to render, and this string holds
        /// the selected value.
        /// </summary>
        public string hdnLevelOrgList { get; set; } 

        [DisplayLanguage("PersonLevel", typeof(LngPyxoomHelper))]
        public SelectList LevelOrgList { get; set; } 
    }
}
