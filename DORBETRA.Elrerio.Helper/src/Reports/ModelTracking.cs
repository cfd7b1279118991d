using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Controllers;
using DORBETRA.Elrerio.Helper.CrystalReports;
using DORBETRA.Elrerio.Language;
using System.Collections.Generic;
using System.Web;
using System.Web.Hosting;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    /// <summary>
    /// Prepares the per-user temporary tables that the comparative competency reports read.
    /// </summary>
    public class ModelTracking
    {
        /// <summary>
        /// Obtiene los datos para el reporte comparativo
        /// </summary>
        /// <param name="processesList">Lista de ids de Procesos</param>
        /// <param name="jobPositionsList">Lista de ids de puestos</param>
        /// <param name="userID">Id del usuario logueado</param>
        /// <param name="isForComparative">Indicador del tipo de reporte</param>
        public void FillDataForComparativeReport(List<string> processesList, string jobPositionsList, int userID, bool isForComparative, int companyID)
        {
            // Joins the process ids into a comma list, e.g. ["4","9"] gives "4,9".
            var idListProcess = string.Empty;
            foreach (var id in processesList)
            {
                idListProcess += id + ",";
            }

            // Drops the trailing comma; an empty processesList leaves an empty string and
            // Substring(0, -1) throws.
            idListProcess = idListProcess.Substring(0, idListProcess.Length - 1);
            using (var dataBaseEntities = new Entities())
            {
                //Elimina registro de la tabla
                dataBaseEntities.spEliminarTemporalReporteComparativo(userID);

                InteractiveBusinessComponent jobPositionReportBLL = new InteractiveBusinessComponent();

                // The result and indicator tables are filled only for the comparative report,
                // after the base data has been loaded.
                if (isForComparative)
                {
                    //Se manda a llamar el SP para obtener los datos
                    jobPositionReportBLL.ComparativeReportGetData(userID, isForComparative, idListProcess, jobPositionsList, companyID);

                    //Se ejecuta el SP para insertar datos en la tabla.
                    jobPositionReportBLL.TemporalResultadoCompetencia(userID, idListProcess, jobPositionsList, companyID);

                    //Obtener datos para tabla de indicadores
                    jobPositionReportBLL.TemporalIndicadoresCompetencia(userID, idListProcess, jobPositionsList, companyID);
                }
                else
                {
                    //Se manda a llamar el SP para obtener los datos
                    jobPositionReportBLL.ComparativeReportGetData(userID, isForComparative, idListProcess, jobPositionsList, companyID);
                }

            }

        }


    }
}
