using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Olympus.Model.BusinessLogic
{
    public partial class EnterpriseDesignBusinessComponent
    {
        /// <summary>
        /// Todas las empresas (id, nombre, descripcion, ultima actualizacion), ordenadas por nombre;
        /// "color" es el color de estatus de la fila (sin color).
        /// </summary>
        public DataTable GetCompanies()
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from EMP in context.Empresa
                        orderby EMP.nombre
                        select new { EMP.id_empresa, EMP.nombre, EMP.descripcion, EMP.fecha_actualizacion, color = (string)null }).AsDataTable();
            }
        }
    }
}
