namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    /// <summary>
    /// Bibliography page; its presenter reads nothing beyond the base view.
    /// </summary>
    public interface IBibliographyView : IBaseView
    {
    }
}
