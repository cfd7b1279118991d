using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// A vacancy's people: general responsible, vacancy head, recruiters (Reclutador) and interviewers (Entrevistador).
    /// </summary>
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// The company's active users, by person id with the full name; those of the given role codes
        /// unless all (then every user but candidates, role PA).
        /// </summary>
        private Dictionary<string, string> GetCompanyUsersByRoles(int companyID, bool all, params string[] roleCodes)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var people = (from u in context.Usuario
                              join per in context.Persona on u.id_persona equals per.id_persona
                              where u.id_empresa == companyID && u.bit_activo
                                 && (all ? !(from ur in context.Usuario_Roles join r in context.Rol on ur.id_rol equals r.id_rol where ur.id_usuario == u.id_usuario && r.codigo == "PA" select r).Any()
                                         : (from ur in context.Usuario_Roles join r in context.Rol on ur.id_rol equals r.id_rol where ur.id_usuario == u.id_usuario && roleCodes.Contains(r.codigo) select r).Any())
                              select new { per.id_persona, per.primer_nombre, per.segundo_nombre, per.apellido_paterno, per.apellido_materno }).ToList();
                Dictionary<string, string> result = new Dictionary<string, string>();
                foreach (var per in people)
                    result[per.id_persona.ToString()] = GetFullName(per.primer_nombre, per.segundo_nombre, per.apellido_paterno, per.apellido_materno);
                return result;
            }
        }

        /// <summary>
        /// General responsibles and recruiters: administrators and supervisors (FA, SP), or every user when all.
        /// </summary>
        public Dictionary<string, string> GetTrackingResponsibles(int companyID, bool all)
        {
            return GetCompanyUsersByRoles(companyID, all, "FA", "SP");
        }

        /// <summary>
        /// Vacancy heads and interviewers: administrators, supervisors and consultation users (FA, SP, CN), or every user when all.
        /// </summary>
        public Dictionary<string, string> GetTrackingChiefOrInterviewers(int companyID, bool all)
        {
            return GetCompanyUsersByRoles(companyID, all, "FA", "SP", "CN");
        }

        /// <summary>
        /// Saves a new vacancy with its recruiters and interviewers.
        /// </summary>
        public void ActivateTracking(Vacante vacancy, List<Reclutador> recruiters, List<Entrevistador> interviewers)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                context.Vacante.InsertOnSubmit(vacancy);
                context.SubmitChanges();
                foreach (Reclutador recruiter in recruiters)
                    recruiter.id_vacante = vacancy.id_vacante;
                foreach (Entrevistador interviewer in interviewers)
                    interviewer.id_vacante = vacancy.id_vacante;
                context.Reclutador.InsertAllOnSubmit(recruiters);
                context.Entrevistador.InsertAllOnSubmit(interviewers);
                context.SubmitChanges();
            }
        }
            /// <summary>
        /// The person's full name, empty when there is none.
        /// </summary>
        private string GetPersonName(ElrerioDataContext context, int? personID)
        {
            var per = context.Persona.Where(p => p.id_persona == personID).Select(p => new { p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno }).FirstOrDefault();
            return per == null ? string.Empty : GetFullName(per.primer_nombre, per.segundo_nombre, per.apellido_paterno, per.apellido_materno);
        }

        /// <summary>
        /// One row of the vacancy (Vacante_View) with the person's part in it: responsable_general,
        /// jefe_vacante and id_reclutador (0 when not a recruiter), and the candidates in process.
        /// </summary>
        public DataTable GetTrackingInformation(int vacancyID, int personID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var v = context.Vacante_View.Where(x => x.id_vacante == vacancyID).ToList();
                return (from x in v
                        select new
                        {
                            x.id_vacante, x.id_requisicion, x.id_puesto, x.nombre_puesto, x.descripcion_vacante, x.id_nivel_organizacional, x.nombre_nivel_organizacional,
                            x.id_estatus, x.estatus, x.fast_tracking, x.id_responsable, nombre_responsable_general = GetPersonName(context, x.id_responsable),
                            x.id_jefe_vacante, nombre_jefe_vacante = GetPersonName(context, x.id_jefe_vacante),
                            id_reclutador = context.Reclutador.Where(r => r.id_vacante == vacancyID && r.id_persona == personID).Select(r => r.id_reclutador).FirstOrDefault(),
                            responsable_general = x.id_responsable == personID, jefe_vacante = x.id_jefe_vacante == personID,
                            x.total_plazas, x.plazas_activas, x.plazas_cubiertas, x.total_dias, x.dias_transcurridos, x.dias_vencidos, porcentaje_avance = x.porcentaje_avance ?? 0,
                            x.fecha_activacion, x.fecha_meta, x.total_candidatos, x.candidatos_contratados, x.candidatos_descartados,
                            candidatos_en_proceso = x.candidatos_en_diagnostico, x.candidatos_en_bolsa
                        }).AsDataTable();
            }
        }

        /// <summary>
        /// The vacancy's recruiters (ReclutadorView) with their goals and progress.
        /// </summary>
        public DataTable GetTrackingRecruitersInfo(int vacancyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from r in context.ReclutadorView.Where(x => x.id_vacante == vacancyID).OrderBy(x => x.id_reclutador).ToList()
                        select new
                        {
                            r.id_reclutador, r.id_vacante, r.id_persona, nombre_reclutador = GetPersonName(context, r.id_persona), r.fecha_inicio, r.fecha_meta,
                            r.total_plazas, r.plazas_activas, r.plazas_cubiertas, r.total_dias, r.dias_transcurridos, r.dias_vencidos, porcentaje_avance = r.porcentaje_avance ?? 0
                        }).AsDataTable();
            }
        }

        /// <summary>
        /// The vacancy's interviewers: id_persona, nombre and bit_guardado (already saved).
        /// </summary>
        public DataTable GetInterviewersInfo(int vacancyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from i in context.Entrevistador.Where(x => x.id_vacante == vacancyID).OrderBy(x => x.id_entrevistador).ToList()
                        select new { i.id_persona, nombre = GetPersonName(context, i.id_persona), bit_guardado = true }).AsDataTable();
            }
        }

        /// <summary>
        /// False when the interviewer has an active interview of a candidate of the vacancy.
        /// </summary>
        public bool InterviewerCanBeDeleted(int personID, int vacancyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return !(from e in context.Entrevista
                         join ppe in context.Persona_Proceso_Entrevista on e.id_entrevista equals ppe.id_entrevista
                         join pp in context.Persona_Proceso on ppe.id_persona_proceso equals pp.id_persona_proceso
                         where e.id_persona == personID && e.bit_activo && pp.id_vacante == vacancyID
                         select e).Any();
            }
        }

        /// <summary>
        /// Saves the vacancy's status, general responsible, head and alias; isEvent marks it as an event.
        /// </summary>
        public void UpdateTrackingInformation(int vacancyID, int statusID, int responsibleID, int headID, string alias, bool isEvent)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Vacante vacancy = context.Vacante.Single(v => v.id_vacante == vacancyID);
                vacancy.id_estatus = statusID;
                vacancy.id_responsable = responsibleID;
                vacancy.id_jefe_vacante = headID;
                vacancy.observacion = alias;
                vacancy.bit_evento = isEvent;
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Makes the vacancy's interviewers those of the table's first column (person ids).
        /// </summary>
        public void UpdateInterviewersVacancy(int vacancyID, DataTable interviewers)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                List<int> ids = interviewers == null ? new List<int>() : interviewers.Rows.Cast<DataRow>().Select(r => int.Parse(r[0].ToString())).ToList();
                var current = context.Entrevistador.Where(e => e.id_vacante == vacancyID).ToList();
                context.Entrevistador.DeleteAllOnSubmit(current.Where(e => !ids.Contains(e.id_persona)));
                context.Entrevistador.InsertAllOnSubmit(ids.Distinct().Where(id => !current.Any(e => e.id_persona == id)).Select(id => new Entrevistador { id_vacante = vacancyID, id_persona = id }));
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// The vacancy statuses by id.
        /// </summary>
        public Dictionary<string, string> GetTrackingStatus()
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Estatus_Vacante.OrderBy(e => e.id_estatus).ToDictionary(e => e.id_estatus.ToString(), e => e.estatus);
            }
        }
    }
}
