using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Model.BusinessLogic
{
    /// <summary>
    /// Business component of the enterprise design (tests, their psychometric variables).
    /// </summary>
    public partial class EnterpriseDesignBusinessComponent : BaseBusinessComponent
    {
        /// <summary>
        /// The psychometric variables of a test (id, name, code), in their position order.
        /// </summary>
        public DataTable GetPsychometricsVariables(int testID)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id_var_psicometrica", typeof(int));
            dt.Columns.Add("nombre", typeof(string));
            dt.Columns.Add("codigo", typeof(string));
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                foreach (var v in context.Var_Psicometricas.Where(v => v.id_prueba == testID).OrderBy(v => v.posicionamiento))
                    dt.Rows.Add(v.id_var_psicometrica, v.nombre, v.codigo);
            }
            return dt;
        }
    
        /// <summary>
        /// Interview competence results of the given person processes for the Excel export (one
        /// row per person and competence, with the person's name in "nombre").
        /// </summary>
        public DataTable GetExcelProfileEntrevista(List<int> personProcessIds)
        {
            ResetParameters();
            AddParameter("ID_PERSONA_PROCESO", string.Join(",", personProcessIds));
            return GetData("Personas_Informe_PerfilEntrevista_SP");
        }
    }
}
