/*
 * Declares a view whose only own member is a settable DataVideo string.
 */
namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface ITrainingView : IBaseView
    {
        #region Propiedades
        string DataVideo { get; set; }
        #endregion
    }
}
