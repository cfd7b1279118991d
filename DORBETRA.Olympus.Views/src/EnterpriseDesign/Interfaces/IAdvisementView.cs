/*
 * Defines the view contract for advisement texts. Competence, organizational level, development
 * level and advisement data travel as strings, and the view raises events to fetch and to save
 * advisements.
 */
#region Directives
using DORBETRA.Elrerio.Model.Classes;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using SecurityManager.Security;
#endregion

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface IAdvisementView : IBaseView
    {
        int advisementID { get; set; } 
        string  CompetencesData { get; set;}
        string OrganizationalLevelsData { get; set; }
        string DevelopmentLevelsData { get; set; }
        string AdvisementsData { get; set; }
        /// <summary>
        /// A separate string from AdvisementsData, so what is saved need not match what was loaded.
        /// </summary>
        string AdvisementsToSave { get; set; }
        /// <summary>
        /// Get-only int, read from the view to scope the data to a company.
        /// </summary>
        int SelectedCompanies { get; }
        event GetAdvisementsHandler GetAdvisementsTexts;
        event SaveAdvisementsHandler SaveAdvisements;

    }
}
