/*
 * Declares a report-section holder with a sections string and a company ID, filled through
 * SectionReportBind.
 */
using System.Collections.Generic;

namespace DORBETRA.Olympus.Views.CustomControls.Interfaces
{
    public interface IReportSection
    {
        string arraySections { get; set; }
        int CompanyID { get; set; }
        void SectionReportBind(Dictionary<string, string> sections);
    }
}
