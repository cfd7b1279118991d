using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// The dashboard's lists: the warnings the user subscribed to (Usuario_Tipo_Aviso), the candidates, vacancies and
    /// documents they point at, the user's interviews, recommended courses, menu sections and shared documents notice.
    /// </summary>
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// Days before the candidate's interactive access (Usuario.fecha_expiracion) ends in which the candidate is
        /// listed as about to expire.
        /// </summary>
        private const int CandidateWarningDays = 2;

        /// <summary>
        /// Days before a vacancy's target date or a document's validity ends in which they are listed as about to
        /// expire, and after a hiring in which it is listed as recent.
        /// </summary>
        private const int WarningDays = 15;

        /// <summary>
        /// The candidates in diagnosis (DIA) of open processes (ABT) in the active vacancies the person takes part in
        /// (general responsible, vacancy head or recruiter), with their interactive access and whether they have tests
        /// still to answer.
        /// </summary>
        private List<DashboardCandidate> GetDashboardCandidates(int personID, string personStatus)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                List<DashboardCandidate> candidates = (from pp in context.Persona_Proceso
                        join per in context.Persona on pp.id_persona equals per.id_persona
                        join v in context.Vacante on pp.id_vacante equals v.id_vacante
                        join ep in context.Estatus_Persona on pp.id_estatus_persona equals ep.id_estatus
                        join es in context.Estatus_Proceso on pp.id_estatus_proceso equals es.id_estatus_proceso
                        join pu in context.Puesto on v.id_puesto equals pu.id_puesto into pus
                        from pu in pus.DefaultIfEmpty()
                        where v.id_estatus == (int)VacancyStatusCode.ACT && v.Eliminado != true && ep.codigo == personStatus
                              && (v.id_responsable == personID || v.id_jefe_vacante == personID || context.Reclutador.Any(r => r.id_vacante == v.id_vacante && r.id_persona == personID))
                        orderby pp.fecha_registro
                        select new DashboardCandidate
                        {
                            id_persona = per.id_persona,
                            id_persona_proceso = pp.id_persona_proceso,
                            primer_nombre = per.primer_nombre,
                            segundo_nombre = per.segundo_nombre,
                            apellido_paterno = per.apellido_paterno,
                            apellido_materno = per.apellido_materno,
                            correo_electronico = per.correo_electronico,
                            id_vacante = v.id_vacante,
                            puesto = pu.nombre,
                            fecha_registro = pp.fecha_registro,
                            bit_recordado = pp.bit_recordado,
                            proceso = es.codigo
                        }).ToList().Where(c => personStatus != "DIA" || c.proceso == "ABT").ToList();

                List<int> people = candidates.Select(c => c.id_persona).Distinct().ToList();
                List<int> processes = candidates.Select(c => c.id_persona_proceso).ToList();
                var users = context.Usuario.Where(u => people.Contains(u.id_persona) && u.bit_activo).Select(u => new { u.id_persona, u.fecha_expiracion }).ToList();
                List<int> pending = (from ppe in context.Persona_Proceso_Examen
                                     join ex in context.Examen_persona on ppe.id_examen_persona equals ex.id_examen_persona
                                     where processes.Contains(ppe.id_persona_proceso) && ex.completada != true && ex.invalido != true
                                     select ppe.id_persona_proceso).ToList();
                var history = context.Historia_Persona_Proceso.Where(h => processes.Contains(h.id_persona_proceso.Value) && h.fin_historico == MaxDate)
                                     .Select(h => new { h.id_persona_proceso, h.inicio_historico }).ToList();
                foreach (DashboardCandidate c in candidates)
                {
                    c.fecha_expiracion = users.Where(u => u.id_persona == c.id_persona).Select(u => u.fecha_expiracion).FirstOrDefault();
                    c.pendientes = pending.Contains(c.id_persona_proceso);
                    c.fecha_contratacion = history.Where(h => h.id_persona_proceso == c.id_persona_proceso).Select(h => (DateTime?)h.inicio_historico).FirstOrDefault();
                }
                return candidates;
            }
        }

        private class DashboardCandidate
        {
            public int id_persona, id_persona_proceso, id_vacante;
            public string primer_nombre, segundo_nombre, apellido_paterno, apellido_materno, correo_electronico, puesto, proceso;
            public DateTime fecha_registro;
            public DateTime? fecha_expiracion, fecha_contratacion;
            public bool bit_recordado, pendientes;
        }

        private DataTable AsCandidatesTable(IEnumerable<DashboardCandidate> candidates)
        {
            return candidates.Select(c => new
            {
                c.id_persona,
                c.id_persona_proceso,
                nombre_persona = GetFullName(c.primer_nombre, c.segundo_nombre, c.apellido_paterno, c.apellido_materno),
                c.correo_electronico,
                c.id_vacante,
                c.puesto,
                c.fecha_registro,
                c.fecha_expiracion,
                c.bit_recordado
            }).AsDataTable();
        }

        /// <summary>
        /// The person's candidates in process (in diagnosis, open process).
        /// </summary>
        public DataTable GetPersonasEnProceso(int personID)
        {
            return AsCandidatesTable(GetDashboardCandidates(personID, "DIA"));
        }

        /// <summary>
        /// The person's candidates in process with tests still to answer whose interactive access ends within
        /// CandidateWarningDays (not yet ended): those to remind.
        /// </summary>
        public DataTable GetPersonasPorVencer(int personID)
        {
            DateTime now = DateTime.Now;
            return AsCandidatesTable(GetDashboardCandidates(personID, "DIA")
                .Where(c => c.pendientes && c.fecha_expiracion >= now && c.fecha_expiracion < now.AddDays(CandidateWarningDays)));
        }

        /// <summary>
        /// The person's candidates in process with tests still to answer whose interactive access has ended.
        /// </summary>
        public DataTable GetPersonasVencidas(int personID)
        {
            DateTime now = DateTime.Now;
            return AsCandidatesTable(GetDashboardCandidates(personID, "DIA").Where(c => c.pendientes && c.fecha_expiracion < now));
        }

        /// <summary>
        /// The candidates hired (CON) in the person's active vacancies within the last WarningDays (the hiring date is
        /// the start of the process's current history row, else its register date), the latest first.
        /// </summary>
        public DataTable GetContratacionesRecientes(int personID)
        {
            DateTime since = DateTime.Now.AddDays(-WarningDays);
            return GetDashboardCandidates(personID, "CON")
                .Select(c => new { c, fecha_contratacion = c.fecha_contratacion ?? c.fecha_registro })
                .Where(x => x.fecha_contratacion >= since)
                .OrderByDescending(x => x.fecha_contratacion)
                .Select(x => new
                {
                    x.c.id_persona,
                    x.c.id_persona_proceso,
                    nombre_persona = GetFullName(x.c.primer_nombre, x.c.segundo_nombre, x.c.apellido_paterno, x.c.apellido_materno),
                    x.c.id_vacante,
                    x.c.puesto,
                    x.fecha_contratacion
                }).AsDataTable();
        }

        /// <summary>
        /// The active vacancies the person takes part in whose target date comes within WarningDays or has passed,
        /// with the person's part in each ("OK" where it is so) and the days left (negative once passed).
        /// </summary>
        public DataTable GetVacantesPorVencer(int personID)
        {
            DateTime limit = DateTime.Now.AddDays(WarningDays);
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from v in context.Vacante
                        join pu in context.Puesto on v.id_puesto equals pu.id_puesto into pus
                        from pu in pus.DefaultIfEmpty()
                        where v.id_estatus == (int)VacancyStatusCode.ACT && v.Eliminado != true && !v.bit_evento && v.fecha_meta != null && v.fecha_meta < limit
                              && (v.id_responsable == personID || v.id_jefe_vacante == personID || context.Reclutador.Any(r => r.id_vacante == v.id_vacante && r.id_persona == personID))
                        orderby v.fecha_meta
                        select new { v.id_vacante, puesto = pu.nombre, v.observacion, v.fecha_activacion, v.fecha_meta, v.id_responsable, v.id_jefe_vacante }).ToList()
                       .Select(v => new { v.id_vacante, v.puesto, v.observacion, v.fecha_activacion, v.fecha_meta, v.id_responsable, v.id_jefe_vacante,
                                          id_reclutador = context.Reclutador.Where(r => r.id_vacante == v.id_vacante && r.id_persona == personID).Select(r => (int?)r.id_reclutador).FirstOrDefault() })
                       .Select(v => new
                       {
                           v.id_vacante,
                           v.puesto,
                           v.observacion,
                           v.fecha_activacion,
                           v.fecha_meta,
                           dias_restantes = (v.fecha_meta.Value.Date - DateTime.Today).Days,
                           responsable_general = v.id_responsable == personID ? "OK" : string.Empty,
                           jefe_vacante = v.id_jefe_vacante == personID ? "OK" : string.Empty,
                           reclutador = v.id_reclutador != null ? "OK" : string.Empty,
                           id_reclutador = v.id_reclutador ?? 0
                       }).AsDataTable();
            }
        }

        /// <summary>
        /// The active files attached to the people of the person's company whose validity ends within WarningDays or
        /// has ended, the soonest first, with the days left (negative once ended).
        /// </summary>
        public DataTable GetDocumentosPorVencer(int personID)
        {
            DateTime limit = DateTime.Now.AddDays(WarningDays);
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from dp in context.Documento_Vinculado_Persona
                        join d in context.Documento_Vinculado on dp.id_documento_vinculado equals d.id_documento_vinculado
                        join per in context.Persona on dp.id_persona equals per.id_persona
                        where dp.bit_activo != false && dp.fecha_vigencia != null && dp.fecha_vigencia < limit
                              && context.Persona.Any(p => p.id_persona == personID && p.id_empresa == per.id_empresa)
                        orderby dp.fecha_vigencia
                        select new { dp.id_documento, dp.id_persona, per.primer_nombre, per.segundo_nombre, per.apellido_paterno, per.apellido_materno, d.nombre_documento, dp.nombre_archivo, dp.fecha_vigencia }).ToList()
                       .Select(r => new
                       {
                           r.id_documento,
                           r.id_persona,
                           nombre_persona = GetFullName(r.primer_nombre, r.segundo_nombre, r.apellido_paterno, r.apellido_materno),
                           r.nombre_documento,
                           r.nombre_archivo,
                           r.fecha_vigencia,
                           dias_restantes = (r.fecha_vigencia.Value.Date - DateTime.Today).Days
                       }).AsDataTable();
            }
        }

        /// <summary>
        /// The person's interviews as interviewer that are valid and not hidden from the dashboard, with their
        /// candidate and position, the soonest first.
        /// </summary>
        public DataTable GetInterviews(int personID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from e in context.Entrevista
                        join ppe in context.Persona_Proceso_Entrevista on e.id_entrevista equals ppe.id_entrevista
                        join pp in context.Persona_Proceso on ppe.id_persona_proceso equals pp.id_persona_proceso
                        join per in context.Persona on pp.id_persona equals per.id_persona
                        join v in context.Vacante on pp.id_vacante equals v.id_vacante
                        join pu in context.Puesto on v.id_puesto equals pu.id_puesto into pus
                        from pu in pus.DefaultIfEmpty()
                        where e.id_persona == personID && !e.bit_invalido && e.bit_dashboard
                        orderby e.fecha_programada
                        select new { e.id_entrevista, pp.id_persona_proceso, per.id_persona, per.primer_nombre, per.segundo_nombre, per.apellido_paterno, per.apellido_materno, v.id_vacante, puesto = pu.nombre, e.fecha_programada, e.bit_activo }).ToList()
                       .Select(r => new
                       {
                           r.id_entrevista,
                           r.id_persona_proceso,
                           r.id_persona,
                           nombre_persona = GetFullName(r.primer_nombre, r.segundo_nombre, r.apellido_paterno, r.apellido_materno),
                           r.id_vacante,
                           r.puesto,
                           r.fecha_programada,
                           r.bit_activo
                       }).AsDataTable();
            }
        }

        /// <summary>
        /// The warning types the user subscribed to (id_tipo_aviso, codigo, nombre_tipo_aviso).
        /// </summary>
        public DataTable GetWarningsPerUser(int userID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from ta in context.Tipo_Aviso
                        join uta in context.Usuario_Tipo_Aviso on ta.id_tipo_aviso equals uta.id_tipo_aviso
                        where uta.id_usuario == userID
                        orderby ta.id_tipo_aviso
                        select new { ta.id_tipo_aviso, ta.codigo, ta.nombre_tipo_aviso }).AsDataTable();
            }
        }

        /// <summary>
        /// The company's ten courses recommended to most of its evaluated processes, with how many.
        /// </summary>
        public DataTable GetTopRecommendedCourses(int companyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from c in context.Curso
                        join rc in context.Resultado_Curso_Persona_Proceso on c.id_curso equals rc.id_curso
                        where c.id_empresa == companyID
                        select new { c.id_curso, c.nombre_curso, c.proveedor, c.link, rc.id_persona_proceso }).ToList()
                       .GroupBy(r => new { r.id_curso, r.nombre_curso, r.proveedor, r.link })
                       .Select(g => new { g.Key.id_curso, g.Key.nombre_curso, g.Key.proveedor, g.Key.link, recomendaciones = g.Select(r => r.id_persona_proceso).Distinct().Count() })
                       .OrderByDescending(c => c.recomendaciones).ThenBy(c => c.nombre_curso)
                       .Take(10).AsDataTable();
            }
        }

        /// <summary>
        /// The dashboard page's sections for the company's role of the given code: the control of each section to
        /// whether the role sees it ("True"/"False").
        /// </summary>
        public Dictionary<string, string> GetDashboardSections(int companyID, string roleCode)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from s in context.Secciones
                        join sr in context.Secciones_Rol on s.id_seccion equals sr.id_seccion
                        join r in context.Rol on sr.id_rol equals r.id_rol
                        join pw in context.Paginas_Web on s.id_pagina equals pw.id_pagina
                        where r.id_empresa == companyID && r.codigo == roleCode && s.nombre_control_asociado != null
                        select new { pw.ruta, s.nombre_control_asociado, sr.bit_activo }).ToList()
                       .Where(s => s.ruta.EndsWith("/Dashboard_S.aspx", StringComparison.OrdinalIgnoreCase))
                       .GroupBy(s => s.nombre_control_asociado)
                       .ToDictionary(g => g.Key, g => g.Any(s => s.bit_activo).ToString());
            }
        }

        /// <summary>
        /// The state of the user's shared documents notice: 0 while documents shared with the user wait to be seen,
        /// 1 once seen or when nothing was shared.
        /// </summary>
        public int GetSharedDcoumentsNotification(int userID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Notificacion_Documento.Where(n => n.id_usuario == userID).OrderByDescending(n => n.id_notificacion)
                              .Select(n => (int?)n.estatus).FirstOrDefault() ?? 1;
            }
        }
    }
}
