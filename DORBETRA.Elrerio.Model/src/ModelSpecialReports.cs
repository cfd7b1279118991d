/*
 * Runs a stored procedure for one company and a list of person-process ids, then rewrites each
 * row's full name in the returned table before handing it back.
 */
using System.Data;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Elrerio.Model
{
    public class ModelSpecialReports : BaseBusinessComponent
    {
        //REPORTE ESPECIAL PSI
        public DataTable GetReportEspecialData(int companyID, string arrayPErsonProcessIDs)
        {
            ResetParameters();

            AddParameter("piCOMPANYID", companyID, false);
            AddParameter("pcPERSONPROCESSIDs", arrayPErsonProcessIDs, false);

            DataTable dt = GetData("Resultado_Examen_Persona_Proceso_Comparativo_PSI_COMP_SP");
            // The names come encrypted, each part by itself.
            foreach (DataRow dr in dt.Rows)
                dr["nombre_completo"] = GetDecryptFullName(dr["nombre_completo"].ToString()).Trim();
            // The same table is returned, with each name decrypted and trimmed.
            return dt;
        }
    }
}
