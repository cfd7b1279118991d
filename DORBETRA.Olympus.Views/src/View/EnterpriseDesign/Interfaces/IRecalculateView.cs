/*
 * Declares a view exposing a level id and a flag before SetInformation is called.
 */
namespace View.EnterpriseDesign.Interfaces
{
    public interface IRecalculateView : DORBETRA.Olympus.Views.IBaseView
    {
        int Organizational_LevelID { get; }

        bool Bit_Psi { get; }

        void SetInformation();
    }
}
