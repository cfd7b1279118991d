/*
 * Wraps the competence-scoring stored procedures of the Entities context inside a partial model
 * class. Two private methods run a procedure for a process, configuration, company and level, and
 * copy each returned row field by field into a CompetencesResult. Three other private methods only
 * start the recommendation, course and technical-course procedures and ignore any result. Every
 * method opens its own context in a using block, so no state is shared between calls.
 * GetCompetencesByJob is the public method: it first maps the company through
 * CorporativeModel.GetCompanyIdForCalculate, then reads the job's competences and decrypts each
 * name.
 */
using DORBETRA.Elrerio.Utility;
using System.Collections.Generic;
using System.Linq;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class CompetencesModel : BaseModel
    {

        /// <summary>
        /// Returns one CompetencesResult per row from Resultado_Arbol_Competencias_SP, in the order
        /// the procedure yields them. A procedure with no rows gives an empty list, not null.
        /// </summary>
        private List<DORBETRA.Elrerio.Helper.Classes.Entitys.CompetencesResult> CalculateTreeResult(int processId, int configCompId, int companyId, int nivelId)
        {
            using (Entities context = new Entities())
            {
                List<DORBETRA.Elrerio.Helper.Classes.Entitys.CompetencesResult> list = new List<DORBETRA.Elrerio.Helper.Classes.Entitys.CompetencesResult>();

                // ToList reads every row at once, so the loop below works on a finished list.
                List<Resultado_Arbol_Competencias_SP_Result> competences = context.Resultado_Arbol_Competencias_SP(processId, configCompId, companyId, nivelId).ToList();
                foreach (var item in competences)
                {
                    list.Add(
                        new DORBETRA.Elrerio.Helper.Classes.Entitys.CompetencesResult
                        {
                            id_var_competencia = item.id_var_competencia,
                            Competencia = item.Competencia,
                            codigo = item.codigo,
                            Prueba = item.Prueba,
                            Var1 = item.Var1,
                            Var2 = item.Var2,
                            Resultado_Persona = item.Resultado_Persona,
                            Rango_Conversion = item.Rango_Conversion,
                            Peso = item.Peso,
                            Peso_Prorrateado = item.Peso_Prorrateado,
                            Resultado_Var = item.Resultado_Var,
                            Resultado_Comp = item.Resultado_Comp
                        });
                }
                return list;
            }
        }

        /// <summary>
        /// Copies rows the same way as CalculateTreeResult, but takes them from
        /// Resultado_Competencia_Persona_Save_SP. That procedure also gets the culture string
        /// "es-MX", which is fixed here rather than passed in.
        /// </summary>
        private List<DORBETRA.Elrerio.Helper.Classes.Entitys.CompetencesResult> CalculateCompetencesResult(int processId, int configCompId, int companyId, int nivelId)
        {
            using (Entities context = new Entities())
            {
                List<DORBETRA.Elrerio.Helper.Classes.Entitys.CompetencesResult> list = new List<DORBETRA.Elrerio.Helper.Classes.Entitys.CompetencesResult>();
                List<Resultado_Competencia_Persona_Save_SP_Result> competences = context.Resultado_Competencia_Persona_Save_SP(processId, configCompId, companyId, nivelId, "es-MX").ToList();
                foreach (var item in competences)
                {
                    list.Add(
                        new DORBETRA.Elrerio.Helper.Classes.Entitys.CompetencesResult
                        {
                            id_var_competencia = item.id_var_competencia,
                            Competencia = item.Competencia,
                            codigo = item.codigo,
                            Prueba = item.Prueba,
                            Var1 = item.Var1,
                            Var2 = item.Var2,
                            Resultado_Persona = item.Resultado_Persona,
                            Rango_Conversion = item.Rango_Conversion,
                            Peso = item.Peso,
                            Peso_Prorrateado = item.Peso_Prorrateado,
                            Resultado_Var = item.Resultado_Var,
                            Resultado_Comp = item.Resultado_Comp
                        });
                }
                return list;
            }
        }

        /// <summary>
        /// Runs the recommendations procedure for the process and company and returns nothing, so
        /// callers see no rows or status from it.
        /// </summary>
        private void CalculateCompetencesResultsRecomendations(int processID, int companyId)
        {
            using (Entities context = new Entities())
            {
                context.Resultado_Competencias_Recomendaciones(processID, companyId);
            }
        }

        /// <summary>
        /// IsProgram and topCourses go straight to Resultado_Competencias_Cursos; this method
        /// neither checks nor changes them.
        /// </summary>
        private void CalculateCompetencesResultsCourses(int processID, int companyId, bool IsProgram, int topCourses)
        {
            using (Entities context = new Entities())
            {
                context.Resultado_Competencias_Cursos(processID, companyId, IsProgram, topCourses);
            }
        }

        /// <summary>
        /// Technical-course version of the method above, with no IsProgram flag; topCourses again
        /// passes through unchecked.
        /// </summary>
        private void CalculateCompetencesResultsTechnicalCourses(int processID, int companyId, int topCourses)
        {
            using (Entities context = new Entities())
            {
                context.Resultado_Competencias_Cursos_Tecnicos(processID, companyId, topCourses);
            }
        }

        public List<DORBETRA.Elrerio.Helper.Classes.Entitys.CompetenceItem> GetCompetencesByJob(int jobPositionId, int personProcessId, int companyId, int languageId)
        {
            // Example: with CentralSchemaCorp on and company 15 listed under a corporate, the
            // query below runs for id_empresa 2 instead of 15. Otherwise it runs for 15.
            int id_empresa = CorporativeModel.GetCompanyIdForCalculate(companyId);
            List<DORBETRA.Elrerio.Helper.Classes.Entitys.CompetenceItem> Ret = new List<DORBETRA.Elrerio.Helper.Classes.Entitys.CompetenceItem>();
            using (Entities context = new Entities())
            {
                foreach (CompetenciaPuestoSel_Result Item in context.CompetenciaPuestoSel(id_empresa, jobPositionId, languageId))
                {
                    DORBETRA.Elrerio.Helper.Classes.Entitys.CompetenceItem competenceItem = new DORBETRA.Elrerio.Helper.Classes.Entitys.CompetenceItem();
                    // The stored text goes through the Decrypt extension from
                    // DORBETRA.Elrerio.Utility before it is used as the name.
                    competenceItem.Name = Item.texto.Decrypt();
                    // .Value throws InvalidOperationException for a row whose id_var_competencia
                    // is null, and that ends the whole call, so every row must carry an id.
                    competenceItem.IdVarComp = Item.id_var_competencia.Value;
                    Ret.Add(competenceItem);
                }
            }
            return Ret;
        }
    }
}
