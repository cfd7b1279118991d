/*
 * Defines the view contract for a candidate's psychometric information. It reads the candidate id
 * and a logo URL from the view, receives tests and header data, sets report availability and
 * raises Login_Generate.
 */
#region Directives
using System.Data;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
#endregion

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface IInformation_Psychometric : IBaseView
    {
        int id_candidate { get; }
        /// <summary>
        /// Write-only, so a consumer can enable the report but cannot read the state back.
        /// </summary>
        bool IsReportEnabled { set; }

        string LogoImageURL { get; }
        void loadTest(object data);
        void GetHeaderInfoByCandidate(DataTable data);

        event Login_Generate Login_Generate;
    }
}
