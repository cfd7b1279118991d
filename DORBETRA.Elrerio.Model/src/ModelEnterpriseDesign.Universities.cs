using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {
        /// <summary>
        /// One page (1 first) of the company's universities by name, with the filters of
        /// GetUniversityTotalOfPages (an estado of 0 means any state, empty texts match all).
        /// </summary>
        public DataTable GetCurrentUniversitys(int companyID, string universityName, string siglas, int estado, int currentPage, int pageSize)
        {
            using (ElrerioDataContext DB = new ElrerioDataContext())
            {
                return (from EU in DB.Empresa_Universidades
                        join U in DB.Universidades on EU.id_universidad equals U.id_universidad
                        where EU.id_empresa == companyID && U.nombre_universidad.Contains(universityName) && U.siglas.Contains(siglas) && (estado == 0 || U.id_estado == estado)
                        orderby U.nombre_universidad
                        select new { U.id_universidad, U.siglas, U.nombre_universidad, U.id_estado, U.bit_generico, U.bit_publico })
                       .Skip((System.Math.Max(currentPage, 1) - 1) * pageSize).Take(pageSize).ToList().AsDataTable();
            }
        }
    }
}
