/*
 * Computes the competency results for one person process. It finds the process's company,
 * competency configuration and organizational level, and reads a company calculation-type
 * parameter. InteractiveBusinessComponent then builds either the tree or the flat result table and
 * runs the recommendation and course calculations. The text columns of the returned rows are
 * decrypted last, after the Entities context is closed.
 */
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    /// <summary>
    /// Class that processes the results of the
    /// competencies exam.
    /// </summary>
    public class ModelCompetences
    {
        /// <summary>
        /// Calculates the results of competencies by person process.
        /// </summary>
        /// <param name="processID">Process identifier.</param>
        /// <param name="companyID">Company identifier.</param>
        /// <param name="tree">Flag que indica si los resultados seran para el arbol de competencias individuales</param>
        /// <returns>Table that contains the results of competencies</returns>
        public DataTable CalculateCompetencesResults(int processID, int companyID, bool tree = false)
        {
            var retValue = new DataTable();

            using (Entities cx = new Entities())
            {
                // FirstOrDefault yields null both when no Persona_Proceso row matches and when its
                // id_puesto is null. In either case the method returns null before any calculation
                // runs.
                int? workPositionID = cx.Persona_Proceso.Where(PP => PP.id_persona_proceso == processID).Select(PP => PP.id_puesto).FirstOrDefault();
                if (workPositionID == null)
                    return null;

                var configCompId = 0;
                var intCompanyID = 0;
                var organizationalLevelId = 0;

                // Only the first LevelConfig row is used; if there is none, all three ids stay 0
                // and are passed on as 0. The companyID argument is used only here, and later
                // calls take the company id from this row.
                var result = cx.LevelConfig(processID, companyID, true)
                                    .Select(p => new { p.id_empresa, p.id_configuracion_comp, p.id_nivel_organizacional })
                                    .ToList().FirstOrDefault();

                if (result != null)
                {
                    intCompanyID = result.id_empresa;
                    organizationalLevelId = result.id_nivel_organizacional;
                    configCompId = result.id_configuracion_comp;
                }


                // Decrypts the company parameter selected by its stored name and parses it as the
                // calculation type for the course calculations. Indexing with [0] throws when the
                // company has no such parameter.
                int tipoCalculo = int.Parse(Encryption.Decrypt(cx.Parametros_Empresa.Join(cx.Empresa_Parametros_Empresa, PE => PE.id_parametro, EPE => EPE.id_parametro
                                                                           , (PE, EPE) => new { PE, EPE })
                                                                         .Where(h => h.EPE.id_empresa == intCompanyID && h.PE.nombre_parametro == "gXHd8Hde2lEElc8fXEF83g==")
                                                                         .Select(h => h.EPE.valor).ToList()[0]));

                var businessRules = new InteractiveBusinessComponent();

                if (tree)
                {
                    retValue = businessRules.CalculateTreeResult(processID, configCompId, intCompanyID, organizationalLevelId);
                }
                else
                {
                    retValue = businessRules.CalculateCompetencesResult(processID, configCompId, intCompanyID, organizationalLevelId);
                }

                // Their return values are not kept. The course calculation runs twice, with its
                // flag false and then true.
                businessRules.CalculateCompetencesResultsRecomendations(processID, intCompanyID);
                businessRules.CalculateCompetencesResultsCourses(processID, intCompanyID, false, tipoCalculo);
                businessRules.CalculateCompetencesResultsCourses(processID, intCompanyID, true, tipoCalculo);
                businessRules.CalculateCompetencesResultsTechnicalCourses(processID, intCompanyID, tipoCalculo);
            }

            // Competencia, Var1 and Var2 are decrypted in place. AcceptChanges then marks the rows
            // as unchanged.
            foreach (DataRow row in retValue.Rows)
            {
                row["Competencia"] = Encryption.Decrypt(row["Competencia"].ToString());
                row["Var1"] = Encryption.Decrypt(row["Var1"].ToString());
                row["Var2"] = Encryption.Decrypt(row["Var2"].ToString());
            }
            retValue.AcceptChanges();
            return retValue;
        }
    }
}
