/*
 * Chooses the company id that calculations use. When the central schema is on and the company
 * belongs to a corporate, the company id is replaced by a fixed one.
 */
using System.Linq;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class CorporativeModel : BaseModel
    {
        public static int GetCompanyIdForCalculate(int companyId)
        {
            int regionalSchemaID = 2;
            if (BaseModel.CentralSchemaCorp)
            {
                using (Entities context = new Entities())
                {
                    // SingleOrDefault returns 0 when the company has no corporate row, so the
                    // company keeps its own id. More than one matching row makes it throw.
                    if (context.Corporativo_Empresa.Where(f => f.id_empresa == companyId).Select(f => f.id_corporativo).SingleOrDefault() > 0)
                        return regionalSchemaID;
                }
            }
            return companyId;
        }
    }
}
