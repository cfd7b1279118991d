namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    /// <summary>
    /// Historical evaluations page; its presenter reads nothing beyond the interactive base view.
    /// </summary>
    public interface IHistoricalEvaluationsView : InteractiveBaseView
    {
    }
}
