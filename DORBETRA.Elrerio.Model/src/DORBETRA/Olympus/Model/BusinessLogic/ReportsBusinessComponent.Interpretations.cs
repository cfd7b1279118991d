using System.Data;

namespace DORBETRA.Olympus.Model.BusinessLogic
{
    public partial class ReportsBusinessComponent : BaseBusinessComponent
    {
        /// <summary>
        /// The interpretation texts of a person's results in one test, from the procedure
        /// Reporte_Interpretaciones_{test}_Get_SP.
        /// </summary>
        public DataTable GetInterpretaciones(string test, int personProcessID, long examID, int languageID)
        {
            ResetParameters();
            AddParameter("PERSON_PROCESS_ID", personProcessID);
            AddParameter("EXAM_ID", examID);
            AddParameter("ID_IDIOMA", languageID);
            return GetData("Reporte_Interpretaciones_" + test + "_Get_SP");
        }
    }
}
