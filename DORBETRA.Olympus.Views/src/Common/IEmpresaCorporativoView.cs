/*
 * Declares a view for choosing a corporate company within a business structure. Its two events
 * take no arguments, so a handler must read the view's properties and return results through
 * GetEstructura_Negocio or ListCompanies.
 */
using System.Data;
using DORBETRA.Olympus.Views.CustomControls.Delegates;
using SecurityManager.Security;

namespace DORBETRA.Olympus.Views.Common
{
    public interface IEmpresaCorporativoView 
    {
        int idEmpresaCorporativo { get; set; }

        void GetEstructura_Negocio(DataTable dt);

        string EstructuraActiva { get; set;}

        DataTable ListCompanies { get; set; }

        ICompanyConfiguration CurrentCompany { get; set; }

        event GetEstructuraNegociosHandler EstructuraNegocio;
        event GetCompaniesByStructureLevelHandler GetCompanyByStructure;
    }
}
