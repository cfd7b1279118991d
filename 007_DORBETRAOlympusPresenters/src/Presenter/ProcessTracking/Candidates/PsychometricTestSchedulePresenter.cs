namespace Presenter.ProcessTracking.Candidates
{
    using DORBETRA.Elrerio.Model;
    using DORBETRA.Olympus.Core.MVPInterfaces.ProcessTracking.Candidates;
    using MultiLanguage.Utils;
    using DORBETRA.Olympus.Model.Utils;
    using DORBETRA.Olympus.Views.ProcessTracking.Interfaces.Candidates;
    using Pelvorix.Security.Providers.Factory;
    using DORBETRA.Olympus.Model.BusinessEntities;
    using DORBETRA.Olympus.Model.BusinessLogic;

    /// <summary>
    /// Internal class with only an empty constructor.
    /// </summary>
    class PsychometricTestSchedulePresenter
    {
        public PsychometricTestSchedulePresenter()
        {
        }
    }
}
