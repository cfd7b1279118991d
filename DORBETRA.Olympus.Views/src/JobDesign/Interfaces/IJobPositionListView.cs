/*
 * Declares a job-position list screen that extends IBaseView with saved filters: it binds filters,
 * exposes a read-only name and code, and raises save, delete and existence-check events.
 */
using System;
using DORBETRA.Olympus.Views.JobDesign.Delegates;

namespace DORBETRA.Olympus.Views.JobDesign.Interfaces
{
    public interface IJobPositionListView : IBaseView
    {
        void FiltersBind(Object data);

        string FilterName
        {
            get;
        }

        string FilterCode
        {
            get;
        }

        event FilterSaveHandler SaveFilter;

        event FiltersDeleteHandler DeleteFilter;

        event VerifyExitingFilter ExistsFilter;
    }
}
