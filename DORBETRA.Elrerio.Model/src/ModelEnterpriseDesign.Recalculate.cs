/*
 * Recalculates the results of every process with status 1 in the company's vacancies. For each
 * process it calls the psychometric, competence and interview calculators, in that order, as the
 * three flags ask.
 */
using System.Linq;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {
        /// <summary>
        /// Calculates again the results of the company's open processes (status 1): the integral
        /// psychometric results, the competence results and the interview results, each when its
        /// switch is on.
        /// </summary>
        public void RecalculateGeneral(int companyID, bool psychometrics, bool competences, bool interview)
        {
            // The context stays open through the loop because the interview ids are queried again
            // for each process.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The list is read in full before the loop starts, so the calculators below work
                // on a fixed set of processes.
                var processes = (from pp in context.Persona_Proceso
                                 join v in context.Vacante on pp.id_vacante equals v.id_vacante
                                 where v.id_empresa == companyID && pp.id_estatus_proceso == 1
                                 select new { pp.id_persona_proceso, pp.id_vacante }).ToList();
                foreach (var process in processes)
                {
                    if (psychometrics)
                        new InteractiveBusinessComponent().CalculateIntegralResults(process.id_persona_proceso);
                    if (competences)
                        new ModelCompetences().CalculateCompetencesResults(process.id_persona_proceso, companyID, false);
                    // One calculation per interview linked to the process, with the process's
                    // vacancy passed along; a process with no interview rows gets none.
                    if (interview)
                        foreach (int interviewID in context.Persona_Proceso_Entrevista.Where(e => e.id_persona_proceso == process.id_persona_proceso).Select(e => e.id_entrevista).ToList())
                            new ModelInterview().CalculateInterviewResults(interviewID, process.id_persona_proceso, companyID, process.id_vacante, true);
                }
            }
        }
    }
}
