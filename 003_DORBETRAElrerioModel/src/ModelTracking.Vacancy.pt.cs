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
    }
}
