/*
 * Bundles everything shown for one person process: the profile, the current indicators, the tests,
 * the historic processes, the color bands, and the linked documents both as dropdown items and as
 * full records.
 */
using System.Collections.Generic;
using System.Web.Mvc;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class PersonProcessInfo
    {
        public int PersonId { get; set; }
        public long PersonProcessId { get; set; }
        public bool HasNomalizationReportEnabled { get; set; }
        
        public PersonProfile Profile { get; set; }
        public PersonHistoric Indicators { get; set; }
        public List<PersonProcessTest> Tests { get; set; }
        public List<PersonHistoric> Historic { get; set; }
        public List<ConfigColor> Colors { get; set; }
        /// <summary>
        /// SelectListItem comes from System.Web.Mvc, so this list is ready to bind to an ASP.NET
        /// MVC dropdown, while PersonLinkedDocuments carries the full records.
        /// </summary>
        public List<SelectListItem> LinkedDocuments { get; set; }
        public List<PersonLinkedDocument> PersonLinkedDocuments { get; set; }
    }
}
