/*
 * Declares a report view whose only added member is an event asking to delete candidate data.
 */
using DORBETRA.Olympus.Views.Reports.Delegates;

namespace DORBETRA.Olympus.Views.Reports.Interfaces
{
    public interface IReportView : IBaseView
    {
        event DeleteCandidates DeleteData;

    }
}
