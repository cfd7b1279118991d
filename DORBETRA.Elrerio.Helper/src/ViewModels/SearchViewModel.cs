/*
 * Holds the criteria of a person search form. Each drop-down filter comes as a pair: a SelectList
 * that supplies the options to render and an hdnsel string beside it that carries the chosen
 * value, so selections are read from the strings and the lists only feed the view. Free-text name
 * fields, a registration date range, yield bounds, a key-resource flag and a folder id complete
 * the criteria.
 */
using DORBETRA.Elrerio.Helper.Entitys;
using DORBETRA.Elrerio.Language;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace DORBETRA.Elrerio.Helper.ViewModels
{
    public class SearchViewModel
    {
        /// <summary>
        /// Single quick-search text, kept apart from the field-by-field criteria below.
        /// </summary>
        public string quicksearch { get; set; }

        [DisplayLanguage("PersonIdentifier", typeof(LngPyxoomHelper))]
        public string IdPersonal { get; set; }

        [DisplayLanguage("PersonName", typeof(LngPyxoomHelper))]
        public string name { get; set; }

        [DisplayLanguage("LastNameFirst", typeof(LngPyxoomHelper))]
        public string firstLastName { get; set; }

        [DisplayLanguage("LastNameSecond", typeof(LngPyxoomHelper))]
        public string secondLastName { get; set; }

        public string hdnselStatusProcess { get; set; }

        [DisplayLanguage("PersonStatusProcess", typeof(LngPyxoomHelper))]
        public SelectList StatusProcessList { get; set; }

        public string hdnselStatusPerson { get; set; }

        [DisplayLanguage("PersonStatus", typeof(LngPyxoomHelper))]
        public SelectList StatusPersonList { get; set; }

        public string hdnselUniversity { get; set; }

        [DisplayLanguage("PersonSchool", typeof(LngPyxoomHelper))]
        public SelectList universityList { get; set; }

        public string hdnSelCarrer { get; set; }
        [DisplayLanguage("PersonCareer", typeof(LngPyxoomHelper))]
        public SelectList carrerList { get; set; }

        public string hdnselLevelOrg { get; set; }

        [DisplayLanguage("PersonLevel", typeof(LngPyxoomHelper))]
        public SelectList LevelOrgList { get; set; }

        /// <summary>
        /// Free text shown near the job and school filters; no property ties it to either list.
        /// </summary>
        public string NameJobOrUniversityText { get; set; }

        public string hdnselJobPosition { get; set; }

        [DisplayLanguage("PersonJobPosition", typeof(LngPyxoomHelper))]
        public SelectList jobPositionList { get; set; }

        public SelectList ListSegments { get; set; }
        
        /// <summary>
        /// Rows linking each job to its optional level and segment; unlike the lists above, neither
        /// this nor ListSegments has an hdnsel string beside it.
        /// </summary>
        public List<JobLevelSeg> jobLevelSegList { get; set; }

        /// <summary>
        /// registerDate and endDateRegister bound the registration period; both are nullable so
        /// either may be absent, and only registerDate carries the dd/MM/yyyy display format.
        /// </summary>
        [DisplayLanguage("RegistrationPeriod", typeof(LngPyxoomHelper))]
        [DisplayFormat(DataFormatString = "{0:dd/MM/yyyy}")] 
        public DateTime? registerDate { get; set; }
        public DateTime? endDateRegister { get; set; } 

        /// <summary>
        /// A plain bool, so an unposted checkbox reads as false rather than as no filter.
        /// </summary>
        [DisplayLanguage("KeyResource", typeof(LngPyxoomHelper))]
        public bool critic { get; set; }

        [DisplayName("Percepcion")]
        public int percepcion { get; set; }

        /// <summary>
        /// Integer lower and upper yield bounds; both read 0 when unset, and the class does not
        /// check their order.
        /// </summary>
        public int YieldInf { get; set; }
        public int YieldSup { get; set; }

        /// <summary>
        /// Reads 0 when no folder is posted.
        /// </summary>
        public int FolderId { get; set; }

        public string hdnselVacancy { get; set; }

        [DisplayLanguage("Vacancy", typeof(LngPyxoomHelper))]
        public SelectList Vacancy { get; set; }


        public string hdnselCompany { get; set; }

        [DisplayLanguage("CompanyList", typeof(LngPyxoomHelper))]
        public SelectList companyList { get; set; }

    }
}
