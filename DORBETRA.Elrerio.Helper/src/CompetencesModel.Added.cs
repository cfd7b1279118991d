/*
 * Competence calculations for a person process and the lookups around them.
 * CalculateCompetencesResults reads the level configuration and the company's course limit in a
 * short-lived context and keeps the values in locals. It then runs the tree or plain calculation,
 * followed by recommendations, courses (first with the flag false, then true) and technical
 * courses, all with the same configuration ids. GetCompetencesRest loads the position and
 * evaluated ids first, then marks each competence in memory. EncryptedTextExtensions exposes
 * Encryption.Decrypt as an extension method on string.
 */
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class CompetencesModel
    {
        /// <summary>
        /// Parameter (stored name) holding how many courses the company recommends.
        /// </summary>
        private const string CoursesTopParameter = "gXHd8Hde2lEElc8fXEF83g==";

        /// <summary>
        /// True when the process's position has a competence configuration for its level.
        /// </summary>
        public bool CanCalculate(int processId, int companyId)
        {
            using (Entities context = new Entities())
            {
                // Both parts must hold: a position assigned to the process and at least one
                // LevelConfig row. The && skips the procedure call when no position is set.
                return context.Persona_Proceso.Any(f => f.id_persona_proceso == processId && f.id_puesto != null)
                    && context.LevelConfig(processId, companyId, true).Any();
            }
        }

        /// <summary>
        /// Calculates and saves the competence results of the process (tree or plain), then its
        /// recommendations, courses, programs and technical courses.
        /// </summary>
        public List<CompetencesResult> CalculateCompetencesResults(int processId, int companyId, bool tree)
        {
            // Copied to locals so the values outlive the context that is disposed below.
            int configCompId, configCompanyId, levelId, topCourses;
            using (Entities context = new Entities())
            {
                // ToList runs the procedure fully and only its first row is used. With no
                // configuration, an empty list returns and none of the later steps run.
                var config = context.LevelConfig(processId, companyId, true).ToList().FirstOrDefault();
                if (config == null)
                    return new List<CompetencesResult>();
                configCompId = config.id_configuracion_comp;
                configCompanyId = config.id_empresa;
                levelId = config.id_nivel_organizacional;
                // Looks up the parameter for the configuration's company, config.id_empresa, which
                // may differ from the companyId passed in.
                var top = context.Parametros_Empresa.Join(context.Empresa_Parametros_Empresa, pe => pe.id_parametro, epe => epe.id_parametro, (pe, epe) => new { pe, epe })
                    .Where(h => h.epe.id_empresa == configCompanyId && h.pe.nombre_parametro == CoursesTopParameter)
                    .Select(h => h.epe.valor).FirstOrDefault();
                // A missing value, or one that does not decrypt to an integer, leaves topCourses
                // at 0 because TryParse writes 0 on failure; a decrypted "5" gives 5.
                int.TryParse(top == null ? null : Encryption.Decrypt(top), out topCourses);
            }

            // The tree flag only decides which calculation fills the returned list; the steps
            // after it run in both cases.
            var result = tree
                ? CalculateTreeResult(processId, configCompId, configCompanyId, levelId)
                : CalculateCompetencesResult(processId, configCompId, configCompanyId, levelId);
            // What these later steps produce is not part of the returned list.
            CalculateCompetencesResultsRecomendations(processId, configCompanyId);
            CalculateCompetencesResultsCourses(processId, configCompanyId, false, topCourses);
            // Second course pass, with the flag true; both passes are capped by the same
            // topCourses.
            CalculateCompetencesResultsCourses(processId, configCompanyId, true, topCourses);
            CalculateCompetencesResultsTechnicalCourses(processId, configCompanyId, topCourses);
            return result;
        }

        /// <summary>
        /// Competences of the process's position, marked when an interview of the person already
        /// evaluates them.
        /// </summary>
        public List<CompetenceItem> GetCompetencesRest(long personProcessId, int companyId, int languageId)
        {
            int jobPositionId, personId;
            List<int> evaluated;
            using (Entities context = new Entities())
            {
                // Single throws when the process id has no row. A process without a position
                // yields jobPositionId 0.
                var pp = context.Persona_Proceso.Where(f => f.id_persona_proceso == personProcessId).Select(f => new { f.id_puesto, f.id_persona }).Single();
                jobPositionId = pp.id_puesto ?? 0;
                personId = pp.id_persona;
                // Ids of competences covered by any interview of this process; duplicates do no
                // harm because the ids are only tested with Contains.
                evaluated = (from ppe in context.Persona_Proceso_Entrevista
                             join evc in context.Entrevista_VarCompetencias on ppe.id_entrevista equals evc.id_entrevista
                             where ppe.id_persona_proceso == personProcessId
                             select evc.id_var_competencia).ToList();
            }
            // The long id is narrowed to int by an unchecked cast, so it must fit in int.
            var competences = GetCompetencesByJob(jobPositionId, (int)personProcessId, companyId, languageId);
            foreach (var item in competences)
            {
                item.PersonId = personId;
                // With evaluated [3, 7], the item with IdVarComp 7 is marked true and the one with
                // 5 false.
                item.Evaluated = evaluated.Contains(item.IdVarComp);
            }
            return competences;
        }

        /// <summary>
        /// The interviewers of the vacancy.
        /// </summary>
        public List<InterviewerItem> GetUserInterviewer(int companyId, int vacancyId)
        {
            using (Entities context = new Entities())
            {
                // Only interviewers whose person belongs to companyId are kept. ToList loads the
                // rows so that GetFullName runs in memory rather than inside the query.
                var people = (from e in context.Entrevistador
                              join p in context.Persona on e.id_persona equals p.id_persona
                              where e.id_vacante == vacancyId && p.id_empresa == companyId
                              select p).ToList();
                return people.Select(p => new InterviewerItem
                {
                    PersonId = p.id_persona,
                    FullName = GetFullName(p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno),
                    Competences = new string[0],
                    LstCompetences = new List<CompetenceItem>()
                }).ToList();
            }
        }
    }

    /// <summary>
    /// Decryption of the texts that procedures return encrypted.
    /// </summary>
    public static class EncryptedTextExtensions
    {
        /// <summary>
        /// Forwards straight to Encryption.Decrypt, so query results can be decrypted with
        /// text.Decrypt().
        /// </summary>
        public static string Decrypt(this string text)
        {
            return Encryption.Decrypt(text);
        }
    }
}
