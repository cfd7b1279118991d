/*
 * Declares the contract for a page that routes a candidate to the right capture page. The page
 * exposes company, vacancy, exam, language, process and person context, and takes a DataTable
 * through ButtonsVisibilityBind to decide which options to show.
 */
using System.Data;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface IRedirectCapturePagesView  
    {
        int CompanyID { set; get; }
        int VacantID { set; get; }
        /// <summary>
        /// Nullable, so the page can carry no recruiter.
        /// </summary>
        int? RecruiterID { set; get; }
        int ExamId {set; get;}
        int LanguageID { set; get; }
        int PersonProcessID { set; get; }
        bool IsEvento { get; set; }
        int PersonID { get; set; }
        string TestCode { get; set; }
        void ButtonsVisibilityBind(DataTable data);
        string KeyCode { get; }
    }
}
