using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Class to massive reports
    /// </summary>
    public class MassiveReportGeneralInfo
    {
        /// <summary>
        /// Massive report id
        /// </summary>
        public int MassiveReportId { get; set; }
        /// <summary>
        /// Is massive by campaign
        /// </summary>
        public bool ByCompany { get; set; }
        /// <summary>
        /// Is massive by event
        /// </summary>
        public bool ByEvent { get; set; }
        /// <summary>
        /// Culture
        /// </summary>
        public string Culture { get; set; }
        /// <summary>
        /// File name temp 
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// Path for save  final report
        /// </summary>
        public string ReportPath { get; set; }
        /// <summary>
        /// Campaign id
        /// </summary>
        public int CompanyId { get; set; }
        /// <summary>
        /// Campaignn name
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// Campaign logo
        /// </summary>
        public byte[] CompanyLogo { get; set; }
        /// <summary>
        /// Include basic competences.
        /// </summary>
        public bool WithBasicCompetences { get; set; }
        /// <summary>
        /// Show talent management
        /// </summary>
        public bool ShowTalentManagement { get; set; }
        /// <summary>
        /// Show structured competences
        /// </summary>
        public bool ShowStructureCompetences { get; set; }
        /// <summary>
        /// url base of pyxoom site.
        /// </summary>
        public string UrlSite { get; set; }
        /// <summary>
        /// Show config
        /// </summary>
        public SectionConfig Sections { get; set; }
        /// <summary>
        /// Graph ranges
        /// </summary>
        public List<string> GraphRanges { get; set; }
        /// <summary>
        /// Competences
        /// </summary>
        public List<CompetenceDecript> Competences { get; set; }
        /// <summary>
        /// Levels des
        /// </summary>
        public Dictionary<int, string> LevelsDes { get; set; }
        /// <summary>
        /// Administrative talent courses
        /// </summary>
        public Dictionary<int, string> Courses { get; set; }
        /// <summary>
        /// Administrative technical talent courses
        /// </summary>
        public Dictionary<int, string> TechnicalCourses { get; set; }
        /// <summary>
        /// Average for hired person to compar.
        /// </summary>
        public Dictionary<int, decimal?> AvgHiredGroup { get; set; }
        /// <summary>
        /// Average for vacancy to compar.
        /// </summary>
        public Dictionary<int, decimal?> AvgVacancyYield { get; set; }
    }
}
