/*
 * Declares a view that binds a company list from an untyped object.
 */
namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces.Security
{
    public interface ICompaniesView:IBaseView
    {
        void BindCompanies(object Data);
    }
}
