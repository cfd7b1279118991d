using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Candidate accounts (Usuario) of person processes for answering their tests on line.
    /// </summary>
    public partial class ModelEnterpriseDesign : ModelBase
    {
        /// <summary>
        /// The person processes of the company's people that still have interactive tests to answer.
        /// </summary>
        public List<int> GetPersonProcess(int companyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from pp in context.Persona_Proceso
                        join p in context.Persona on pp.id_persona equals p.id_persona
                        where p.id_empresa == companyID
                              && (from ppe in context.Persona_Proceso_Examen
                                  join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                                  where ppe.id_persona_proceso == pp.id_persona_proceso && ep.interactive == true && ep.completada != true
                                  select ep).Any()
                        select pp.id_persona_proceso).Distinct().ToList();
            }
        }

        /// <summary>
        /// The account data of a person process for its mail (header columns plus id_persona_proceso);
        /// no rows when the person has no login yet.
        /// </summary>
        public DataTable GetAccesByPersonProcess(int personProcessID, int companyID, bool isBilingual)
        {
            DataTable access = GetHeaderInfoByPersonProcess(personProcessID, companyID, 0);
            access.Columns.Add("id_persona_proceso", typeof(int));
            foreach (DataRow row in access.Select("login = ''")) access.Rows.Remove(row);
            foreach (DataRow row in access.Rows) row["id_persona_proceso"] = personProcessID;
            return access;
        }

        /// <summary>
        /// Gives the person of the process an active candidate account, with the given login and password or
        /// generated ones when empty, expiring on expiration or after the company's expiry days; returns its
        /// account data as GetAccesByPersonProcess.
        /// </summary>
        public DataTable GenerateLogin(int personProcessID, DateTime? expiration, string user, string password)
        {
            int companyID;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Persona person = (from pp in context.Persona_Proceso
                                  join p in context.Persona on pp.id_persona equals p.id_persona
                                  where pp.id_persona_proceso == personProcessID
                                  select p).Single();
                companyID = person.id_empresa;
                Usuario u = context.Usuario.SingleOrDefault(f => f.id_persona == person.id_persona) ?? new Usuario
                {
                    fecha_autoriza = DateTime.Now,
                    id_empresa = companyID,
                    id_persona = person.id_persona
                };
                if (u.id_usuario == 0 || !string.IsNullOrEmpty(user))
                {
                    string[] account = GenerateAccount(person);
                    u.login = string.IsNullOrEmpty(user) ? account[0] : Encrypt(user);
                    u.password = string.IsNullOrEmpty(password) ? account[1] : Encrypt(password);
                }
                u.bit_activo = true;
                u.fecha_actualizacion = DateTime.Now.Date;
                u.fecha_expiracion = expiration ?? DateTime.Now.Date.AddDays(GetDaysExpiration(companyID));
                if (u.id_usuario == 0) context.Usuario.InsertOnSubmit(u);
                context.SubmitChanges();

                if (!context.Usuario_Roles.Any(f => f.id_usuario == u.id_usuario))
                {
                    int roleId = context.Rol.Where(f => f.id_empresa == companyID && f.codigo == "CA").Select(f => f.id_rol).Single();
                    context.Usuario_Roles.InsertOnSubmit(new Usuario_Roles { id_usuario = u.id_usuario, id_rol = roleId });
                    context.SubmitChanges();
                }
            }
            return GetAccesByPersonProcess(personProcessID, companyID, false);
        }
    }
}
