/*
 * Declares a license-information view that receives license rows and a separate users string
 * through LoadLicenseInfo.
 */
using System.Data;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.Common
{
    public interface ILicenseInfoView : IBaseView 
    {
        void LoadLicenseInfo(DataTable data, string strUsers);

        string DataVideo { get; set; }
        string DataGuide { get; set; }
    }
}
