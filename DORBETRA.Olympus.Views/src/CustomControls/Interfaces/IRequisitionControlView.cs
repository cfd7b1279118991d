/*
 * Declares a requisition display that takes a RequisitionID and receives details and comments as
 * DataTables.
 */
using System.Data;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.CustomControls.Interfaces
{
    public interface IRequisitionControlView
    {
        int RequisitionID { get; set; }

        void BindRequisitionInformation(DataTable data);

        void BindComments(DataTable data);
    }
}
