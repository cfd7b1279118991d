using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Catalog reads of the tracking screens, the same as the enterprise design ones.
    /// </summary>
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// The vacancy statuses by id.
        /// </summary>
        public Dictionary<string, string> GetVacancyStatus()
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Estatus_Vacante.OrderBy(e => e.id_estatus).ToList().ToDictionary(e => e.id_estatus.ToString(), e => e.estatus);
            }
        }

        public DataTable GetOrganizationalsLevels(int companyID, bool allLevels)
        {
            return new ModelEnterpriseDesign().GetOrganizationalsLevels(companyID, allLevels);
        }

        public DataTable GetAdministrativesElements(int companyID)
        {
            return GetAdministrativesElements(companyID, "");
        }

        /// <summary>
        /// The administrative unit elements of the company (and of the selected companies of a
        /// corporate one).
        /// </summary>
        public DataTable GetAdministrativesElements(int companyID, string selectedCompanies)
        {
            return new ModelEnterpriseDesign().GetAdministrativesElements_TreeView(companyID, selectedCompanies);
        }
    }
}
