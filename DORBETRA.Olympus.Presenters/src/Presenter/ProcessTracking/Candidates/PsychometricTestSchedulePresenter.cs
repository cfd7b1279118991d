/*
 * Declares an internal presenter with only an empty constructor; it holds no state.
 */
namespace Presenter.ProcessTracking.Candidates
{
    using DORBETRA.Elrerio.Model;
    using MultiLanguage.Utils;
    using DORBETRA.Olympus.Model.Utils;
    using DORBETRA.Olympus.Model.BusinessLogic;

    class PsychometricTestSchedulePresenter
    {
        public PsychometricTestSchedulePresenter()
        {
        }
    }
}
