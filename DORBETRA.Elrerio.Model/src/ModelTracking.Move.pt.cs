using System;
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Moving candidates' processes to another vacancy (with a recruiter) or event (with a job position).
    /// </summary>
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// The company's vacancies (not events) of the status, level and job position when given, id and alias;
        /// fastTracking keeps the fast tracking ones, isPublic the public ones; those whose alias contains filter.
        /// </summary>
        public Dictionary<string, string> GetVacancies(int companyID, int? statusID, int? levelID, int? jobPositionID, bool fastTracking, bool isPublic, string filter)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from V in context.Vacante
                        join P in context.Puesto on V.id_puesto equals P.id_puesto
                        where V.id_empresa == companyID && !V.bit_evento && !V.Eliminado && (statusID == null || V.id_estatus == statusID)
                              && (levelID == null || P.id_nivel_organizacional == levelID) && (jobPositionID == null || V.id_puesto == jobPositionID)
                              && (!fastTracking || V.fast_tracking) && (!isPublic || V.bit_publico)
                        orderby V.fecha_activacion descending
                        select new { V.id_vacante, V.observacion, P.nombre }).ToList()
                       .Select(v => new { v.id_vacante, nombre = v.nombre + (string.IsNullOrEmpty(v.observacion) ? string.Empty : " - " + v.observacion) })
                       .Where(v => string.IsNullOrEmpty(filter) || v.nombre.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0)
                       .ToDictionary(v => v.id_vacante.ToString(), v => v.nombre);
            }
        }

        /// <summary>
        /// The vacancy's recruiters by person id with their names.
        /// </summary>
        public Dictionary<string, string> GetRecruitersDataGroup(int companyID, int vacancyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from R in context.Reclutador
                        join V in context.Vacante on R.id_vacante equals V.id_vacante
                        join P in context.Persona on R.id_persona equals P.id_persona
                        where R.id_vacante == vacancyID && V.id_empresa == companyID
                        select new { R.id_persona, P.primer_nombre, P.segundo_nombre, P.apellido_paterno, P.apellido_materno }).ToList()
                       .GroupBy(r => r.id_persona).Select(g => g.First())
                       .ToDictionary(r => r.id_persona.ToString(), r => GetFullName(r.primer_nombre, r.segundo_nombre, r.apellido_paterno, r.apellido_materno));
            }
        }

        /// <summary>
        /// The company's job positions for the lists (ModelJobPositions.GetJobPositionsDDL).
        /// </summary>
        public Dictionary<string, string> GetJobPositionsDDL(int companyID, int? administrativeElementID, int? levelID, bool? generic, bool forConsultancy, int? segmentId, string SelectedCompanies)
        {
            return new ModelJobPositions().GetJobPositionsDDL(companyID, administrativeElementID, levelID, generic, forConsultancy, segmentId, SelectedCompanies);
        }

        /// <summary>
        /// Moves each process ({id_persona, id_persona_proceso, id_nivel_organizacional}) to the vacancy with the recruiter
        /// (isVacancy) or to the event with the job position (the position is kept when changeOnlyEvent), opening a
        /// history row; a process whose job position changes gets its psychometric and competence results recalculated
        /// when those modules are shown.
        /// </summary>
        public void MovePeople(List<string[]> processes, int processID, int? resourceID, bool isVacancy, int companyID, bool showPsychometrics, bool showCompetences, bool changeOnlyEvent)
        {
            List<int> changed = new List<int>();
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                int? vacancyPosition = context.Vacante.Where(v => v.id_vacante == processID).Select(v => v.id_puesto).FirstOrDefault();
                foreach (string[] process in processes)
                {
                    int personProcessID = int.Parse(process[1]);
                    Persona_Proceso pp = context.Persona_Proceso.Single(p => p.id_persona_proceso == personProcessID);
                    int? position = isVacancy ? vacancyPosition : (changeOnlyEvent ? pp.id_puesto : resourceID);
                    if (position != pp.id_puesto) changed.Add(personProcessID);
                    pp.id_vacante = processID;
                    pp.id_puesto = position;
                    if (isVacancy) pp.id_reclutador = resourceID;
                    Historia_Persona_Proceso open = context.Historia_Persona_Proceso.SingleOrDefault(h => h.id_persona_proceso == personProcessID && h.fin_historico == MaxDate);
                    if (open != null) open.fin_historico = DateTime.Now;
                    context.Historia_Persona_Proceso.InsertOnSubmit(new Historia_Persona_Proceso
                    {
                        fecha_registro = pp.fecha_registro, fin_historico = MaxDate, inicio_historico = DateTime.Now, id_estatus_persona = pp.id_estatus_persona,
                        id_estatus_proceso = pp.id_estatus_proceso, id_persona_proceso = personProcessID, id_puesto = pp.id_puesto, id_reclutador = pp.id_reclutador, id_vacante = processID
                    });
                    context.SubmitChanges();
                }
            }
            foreach (int personProcessID in changed)
            {
                if (showPsychometrics) new InteractiveBusinessComponent().CalculateIntegralResults(personProcessID);
                if (showCompetences) new ModelCompetences().CalculateCompetencesResults(personProcessID, companyID, false);
            }
        }
    }
}
