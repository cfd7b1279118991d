using System.Data;
using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {
        /// <summary>
        /// The levels of a company of a corporate group: its own, as GetOrganizationalsLevels.
        /// </summary>
        public DataTable GetOrganizationalsLevelsSubCompanies(int companyID, bool allLevels)
        {
            return GetOrganizationalsLevels(companyID, allLevels);
        }

        /// <summary>
        /// Whether the company has job positions at the level, so that it can't be switched off.
        /// </summary>
        public bool ExistRelationByLevelStatus(int companyID, int levelID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from p in context.Puesto
                        join pe in context.Puesto_Empresa on p.id_puesto equals pe.id_puesto
                        where pe.id_empresa == companyID && p.id_nivel_organizacional == levelID
                        select p.id_puesto).Any();
            }
        }
    }
}
