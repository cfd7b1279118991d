using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {
        /// <summary>
        /// Deletes an administrative unit element of the company. Returns false and deletes
        /// nothing while it has child units in the company or job positions placed in it.
        /// </summary>
        public bool DeleteAUE(int CompanyID, int AUEID)
        {
            using (var context = new ElrerioDataContext())
            {
                if (context.Elemento_Unidad_Administrativa.Any(e => e.id_elemento_ua_padre == AUEID && e.id_empresa == CompanyID)
                    || context.Puesto.Any(p => p.id_elemento_ua == AUEID))
                    return false;

                var element = context.Elemento_Unidad_Administrativa.SingleOrDefault(e => e.id_elemento_ua == AUEID && e.id_empresa == CompanyID);
                if (element == null)
                    return false;
                context.Elemento_Unidad_Administrativa.DeleteOnSubmit(element);
                context.SubmitChanges();
                return true;
            }
        }
    }
}
