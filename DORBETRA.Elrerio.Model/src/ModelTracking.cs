using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;
using DORBETRA.Olympus.Model.BusinessLogic;
using Model.WebServices;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Tracking of people, processes and vacancies: their histories, counts and the data the
    /// tracking reports read.
    /// </summary>
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// The events of the company the person can see (public ones and those the person
        /// recruits for), id and name, those whose name contains filter.
        /// </summary>
        public Dictionary<string, string> GetEvents(int personID, int companyID, string filter)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from V in context.Vacante
                        where V.id_empresa == companyID && V.bit_evento && !V.Eliminado
                              && (V.bit_publico || context.Reclutador.Any(r => r.id_vacante == V.id_vacante && r.id_persona == personID))
                        orderby V.fecha_activacion descending
                        select new { V.id_vacante, V.observacion }).ToList()
                       .Where(v => string.IsNullOrEmpty(filter) || (v.observacion ?? string.Empty).IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0)
                       .ToDictionary(v => v.id_vacante.ToString(), v => v.observacion);
            }
        }

        /// <summary>
        /// The tests of a person process: all of them (total) or the completed ones.
        /// </summary>
        public int CountTests(int personProcessID, bool total)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from PPE in context.Persona_Proceso_Examen
                        join EP in context.Examen_persona on PPE.id_examen_persona equals EP.id_examen_persona
                        where PPE.id_persona_proceso == personProcessID && (total || EP.completada == true)
                        select EP.id_examen_persona).Count();
            }
        }

        /// <summary>
        /// Fills the user's temporary tables that the comparative (isForComparative) or the
        /// group competence report reads, for the given processes and job positions.
        /// </summary>
        public void FillDataForComparativeReport(List<string> processesList, string jobPositionsList, int userID, bool isForComparative, int companyID)
        {
            string processes = string.Join(",", processesList);
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                context.ExecuteProcedure("ElrerioUser.spEliminarTemporalReporteComparativo", "UsuarioId", userID);
            }

            InteractiveBusinessComponent rules = new InteractiveBusinessComponent();
            rules.ComparativeReportGetData(userID, isForComparative, processes, jobPositionsList, companyID);
            if (isForComparative)
            {
                rules.TemporalResultadoCompetencia(userID, processes, jobPositionsList, companyID);
                rules.TemporalIndicadoresCompetencia(userID, processes, jobPositionsList, companyID);
            }
        }

        /// <summary>
        /// Closes the open history row of the person process and opens one with its current values.
        /// </summary>
        public void UpdatePersonProcessHistorical(Persona_Proceso personProcess)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                new ModelProcessWS().UpdatePersonProcessHistory(context, personProcess);
            }
        }

        /// <summary>
        /// Closes the open history row of the person and opens one with its current values.
        /// </summary>
        public void Historia_Persona_UpdateHistory(int personID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                new ModelProcessWS().UpdPersonHistory(context, context.Persona.Single(p => p.id_persona == personID));
            }
        }

        /// <summary>
        /// The recruiter record of the person in the vacancy, null when the person does not
        /// recruit for it.
        /// </summary>
        public int? GetRecluiterId(int vacancyID, int personID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Reclutador.Where(r => r.id_vacante == vacancyID && r.id_persona == personID)
                              .Select(r => (int?)r.id_reclutador).FirstOrDefault();
            }
        }

        /// <summary>
        /// Whether the person has the role in the vacancy: 0 general manager, 1 recruiter,
        /// 2 head of the vacancy.
        /// </summary>
        public bool GetVacancyInRol(int vacancyID, int personID, int role)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                switch (role)
                {
                    case 0:
                        return context.Vacante.Any(v => v.id_vacante == vacancyID && v.id_responsable == personID);
                    case 2:
                        return context.Vacante.Any(v => v.id_vacante == vacancyID && v.id_jefe_vacante == personID);
                    default:
                        return context.Reclutador.Any(r => r.id_vacante == vacancyID && r.id_persona == personID);
                }
            }
        }

        /// <summary>
        /// The employees (non candidates) of the company, filtered by the given parts of their
        /// name, e-mail, identifier and employee number, and by register date.
        /// </summary>
        public DataTable GetEmployeesPersona(int companyID, string firstName, string lastName, string secondLastName, string email, string identifier, string employeeNumber,
            int? personID, DateTime? beginDate, DateTime? endDate)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var people = (from P in context.Persona
                              where P.id_empresa == companyID && P.bit_candidato != true
                                    && (personID == null || P.id_persona == personID)
                                    && (beginDate == null || P.fecha_registro >= beginDate)
                                    && (endDate == null || P.fecha_registro <= endDate)
                              select new
                              {
                                  P.id_persona,
                                  P.primer_nombre,
                                  P.segundo_nombre,
                                  P.apellido_paterno,
                                  P.apellido_materno,
                                  P.correo_electronico,
                                  P.identificador_personal,
                                  P.numero_empleado,
                                  P.fecha_registro
                              }).ToList();
                Func<string, string, bool> has = (value, part) => string.IsNullOrEmpty(part) || (value ?? string.Empty).IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
                return people.Where(p => has(Decrypt(p.primer_nombre), firstName) && has(Decrypt(p.apellido_paterno), lastName) && has(Decrypt(p.apellido_materno), secondLastName)
                                         && has(p.correo_electronico, email) && has(p.identificador_personal, identifier) && has(p.numero_empleado, employeeNumber))
                             .Select(p => new
                             {
                                 p.id_persona,
                                 nombre_persona = GetFullName(p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno),
                                 p.correo_electronico,
                                 p.identificador_personal,
                                 p.numero_empleado,
                                 p.fecha_registro
                             }).AsDataTable();
            }
        }
    }
}
