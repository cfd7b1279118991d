/*
 * Declares a view of a person's process history. BindHistoricalData receives the track rows,
 * SectionReportBind receives report sections as key/value pairs, and ShowReport toggles the report
 * link. Read-only IDs give the exam, person process, test and three baremo entries, and the Show
 * flags choose which result areas appear. It declares no events.
 */
using System.Data;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.CustomControls.Delegates;
using SecurityManager.Security;


namespace DORBETRA.Olympus.Views.CustomControls.Interfaces
{
    public interface IPersonProcessHistoricalControlView
    {
        int ExamID { get; }
        int PersonProcessID { get; }
        int AffectedPersonProcessID { get; set; }
        int PersonID { get; set; }
        int TmnBaremoID { get; }
        int BtaBaremoID { get; }
        int GdnBaremoID { get; }
        int PruebaID { get; }
        int CompanyID { get; }
        /// <summary>
        /// Write-only width setting, passed as a string.
        /// </summary>
        string WidthStr { set; }
        bool ShowLinkReport { set; }
        bool ShowBtnCompetences { get; set; }
        bool ShowPsicometria { get; }
        bool ShowCompetencias { get; }
        bool ShowEntrevista { get; }
        bool ShowPsicometriaPuestos { get; }
        DataTable UserColumnsSource { set; get; }
        DataTable CompanyTest { set; get; }
        string KeyCode { get; set; }
        void BindHistoricalData(DataTable DtTrack);
        IDorbetraIdentity CurrentIdentity { get; }
        void ShowReport(bool ShowLinkReport);
        void SectionReportBind(Dictionary<string, string> sections);
    }
}
