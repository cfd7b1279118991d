/*
 * Reads a company's color range details and the exams of processes at an organizational level. It
 * also registers candidates or moves them between vacancies. GetEventAndOwner finds the event's
 * vacancy and the owner's recruiter row, adding the row when it is missing. RegisterNewUserUV and
 * UpdUserOwnerAndEventToPerson each call it inside their own context before writing.
 * RegisterNewUserUV saves the person, account, role, process and bilingual row in several submits,
 * because each later row needs ids generated by an earlier one; it sets the job position only
 * after its context is closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign
    {
        /// <summary>
        /// Regresa los rangos de color (detalle) de la configuracion de la empresa y nivel organizacional,
        /// con la descripcion en el idioma dado cuando la hay.
        /// </summary>
        public DataTable GetColorRangeDetail(int companyID, int orgLevelID, int rangeNumber, bool bitTope, bool bitPsi, int languageId)
        {
            // The query is deferred, so the context must stay open until AsDataTable reads it.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // All five keys must match. The descripcion column takes the Texto_idioma text for
                // languageId when such a row exists and falls back to CD.descripcion otherwise; a
                // null bit_excedido or bit_excluido becomes false.
                var query = from RC in context.Rango_Color
                            join CD in context.Color_Detalle on RC.id_rango_color equals CD.id_rango_color
                            where RC.id_empresa == companyID && RC.id_nivel_organizacional == orgLevelID && RC.num_rangos == rangeNumber
                                && RC.bit_tope == bitTope && RC.bit_psicometria == bitPsi
                            orderby CD.rango
                            select new
                            {
                                id_configuracion_color_comp = RC.id_rango_color,
                                id_configuracion_color_comp_det = CD.id_color,
                                CD.rango,
                                CD.nombre,
                                descripcion = context.Texto_idioma.Where(t => t.id_texto == CD.id_texto_descripcion && t.id_idioma == languageId).Select(t => t.texto).FirstOrDefault() ?? CD.descripcion,
                                CD.color,
                                CD.nombre_color,
                                CD.lim_inf,
                                CD.lim_sup,
                                CD.excedente,
                                bit_excedido = CD.bit_excedido ?? false,
                                bit_excluyente = CD.bit_excluido ?? false
                            };
                // Enumerating here runs the query while the context is still open.
                return query.AsDataTable();
            }
        }

        /// <summary>
        /// Regresa los examenes con indicadores (id_examen_persona, id_persona_proceso) de los procesos
        /// de la empresa cuyo puesto es del nivel organizacional dado.
        /// </summary>
        public DataTable ColorGetFilter(int companyID, int orgLevelID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The job position comes from the process's id_puesto and falls back to the
                // vacancy's id_puesto when that is null. For example, a process with no position
                // in a vacancy whose position is 7 joins Puesto 7.
                var query = from IND in context.Indicadores
                            join PP in context.Persona_Proceso on IND.id_persona_proceso equals PP.id_persona_proceso
                            join VA in context.Vacante on PP.id_vacante equals VA.id_vacante
                            join PU in context.Puesto on (PP.id_puesto ?? VA.id_puesto) equals PU.id_puesto
                            where VA.id_empresa == companyID && PU.id_nivel_organizacional == orgLevelID
                            select new { IND.id_examen_persona, IND.id_persona_proceso };
                return query.AsDataTable();
            }
        }
    }
}
namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Alta y actualizacion de candidatos desde archivo (cuenta, reclutador dueño y evento).
    /// </summary>
    public partial class ModelEnterpriseDesign
    {
        /// <summary>
        /// La vacante del evento (por su nombre; sin nombre, la vacante por defecto de la empresa) y el
        /// reclutador de la cuenta dueña en ella (se agrega si falta). Regresa el mensaje de error o vacio.
        /// </summary>
        private string GetEventAndOwner(ElrerioDataContext context, int companyID, string eventName, string userOwner, out int vacancyID, out int? recruiterID)
        {
            // With no event name, the company's bit_default vacancy is used; otherwise the vacancy
            // whose observacion equals the name. Deleted vacancies are skipped, and the first
            // match wins.
            vacancyID = context.Vacante.Where(v => v.id_empresa == companyID && !v.Eliminado && (string.IsNullOrEmpty(eventName) ? v.bit_default : v.observacion == eventName))
                .Select(v => v.id_vacante).FirstOrDefault();
            recruiterID = null;
            // FirstOrDefault on an int gives 0 when no vacancy matched.
            if (vacancyID == 0)
                return "Event not found";
            // A missing owner is not an error: the vacancy is returned without a recruiter.
            if (string.IsNullOrEmpty(userOwner))
                return string.Empty;
            // Logins are stored in their Encrypt form, so the lookup compares against
            // Encrypt(userOwner).
            string login = Encrypt(userOwner);
            // The int? cast makes a missing account give null instead of 0. Only active accounts
            // of the same company count.
            int? ownerPersonID = context.Usuario.Where(u => u.login == login && u.id_empresa == companyID && u.bit_activo).Select(u => (int?)u.id_persona).FirstOrDefault();
            if (ownerPersonID == null)
                return "User owner not found";
            // C# does not allow an out parameter inside a lambda, so the value is copied to a
            // local first.
            int vacancy = vacancyID;
            // An existing recruiter row for this vacancy and person is reused rather than
            // duplicated.
            Reclutador recruiter = context.Reclutador.FirstOrDefault(r => r.id_vacante == vacancy && r.id_persona == ownerPersonID);
            if (recruiter == null)
            {
                // A new recruiter row starts now and has MaxDate as its target date.
                recruiter = new Reclutador { id_vacante = vacancyID, id_persona = ownerPersonID.Value, fecha_inicio = DateTime.Now, fecha_meta = MaxDate };
                context.Reclutador.InsertOnSubmit(recruiter);
                // Submitting right away fills in id_reclutador before it is read below. This row
                // stays saved even if the caller fails later.
                context.SubmitChanges();
            }
            recruiterID = recruiter.id_reclutador;
            return string.Empty;
        }

        /// <summary>
        /// Registra al candidato con su cuenta (rol PA, vigente los dias dados), su proceso en la vacante
        /// del evento con el reclutador dueño, y el puesto por codigo o nombre. Regresa "ok" o el error.
        /// </summary>
        public string RegisterNewUserUV(Persona person, Usuario user, Puesto jobPosition, string eventName, string userOwner, int daysExpiration, string isIngles)
        {
            // Declared outside the using block because UpdJobPositionToPerson needs it after the
            // context is disposed.
            int personID;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                string login = Encrypt(user.login);
                // The check covers logins of every company; a taken login returns before anything
                // is written.
                if (context.Usuario.Any(u => u.login == login))
                    return "The user name already exists";
                int vacancyID;
                int? recruiterID;
                // Errors about the event or owner stop the method before the person is inserted.
                string error = GetEventAndOwner(context, person.id_empresa, eventName, userOwner, out vacancyID, out recruiterID);
                if (error.Length > 0)
                    return error;

                // The caller's Persona object is changed in place: these fields hold their Encrypt
                // form from here on.
                person.primer_nombre = Encrypt(person.primer_nombre);
                person.segundo_nombre = Encrypt(person.segundo_nombre);
                person.apellido_paterno = Encrypt(person.apellido_paterno);
                person.apellido_materno = Encrypt(person.apellido_materno);
                person.fecha_nacimiento = Encrypt(person.fecha_nacimiento);
                context.Persona.InsertOnSubmit(person);
                // The first submit generates id_persona, which the account and the process need.
                context.SubmitChanges();
                personID = person.id_persona;

                user.id_persona = personID;
                user.id_empresa = person.id_empresa;
                user.login = login;
                user.password = Encrypt(user.password);
                user.bit_activo = true;
                user.todas_empresas = false;
                user.fecha_actualizacion = DateTime.Now;
                // The account expires daysExpiration days from now: 30 gives now plus 30 days.
                user.fecha_expiracion = DateTime.Now.AddDays(daysExpiration);
                context.Usuario.InsertOnSubmit(user);
                // This submit generates id_usuario for the role row.
                context.SubmitChanges();
                // The PA role is looked up by code alone, and First throws when no such role
                // exists. The row is saved by the submit below.
                context.Usuario_Roles.InsertOnSubmit(new Usuario_Roles { id_usuario = user.id_usuario, id_rol = context.Rol.Where(r => r.codigo == "PA").Select(r => r.id_rol).First() });

                // The process starts with both statuses at 1, and its recruiter is null when no
                // owner was given.
                Persona_Proceso process = new Persona_Proceso { id_persona = personID, id_vacante = vacancyID, id_reclutador = recruiterID, id_estatus_persona = 1, id_estatus_proceso = 1, fecha_registro = DateTime.Now, envio_datos = 0, bit_recordado = false };
                context.Persona_Proceso.InsertOnSubmit(process);
                // The process must be saved first because the bilingual row needs its generated
                // id.
                context.SubmitChanges();
                context.Persona_Proceso_Bilingue.InsertOnSubmit(new Persona_Proceso_Bilingue { id_persona_proceso = process.id_persona_proceso, bilingue = false });
                context.SubmitChanges();
            }
            // The job position is set only when a code or a name was given, with null passed as
            // empty text.
            if (!string.IsNullOrEmpty(jobPosition.codigo) || !string.IsNullOrEmpty(jobPosition.nombre))
            {
                string error = UpdJobPositionToPerson(jobPosition.codigo ?? string.Empty, jobPosition.nombre ?? string.Empty, personID, isIngles);
                // An error here comes back after the person, account and process have already been
                // saved.
                if (error.Length > 0)
                    return error;
            }
            // Success is "ok" here, while UpdUserOwnerAndEventToPerson signals success with empty
            // text.
            return "ok";
        }

        /// <summary>
        /// Pasa el proceso de la persona a la vacante del evento y al reclutador de la cuenta dueña.
        /// Regresa el mensaje de error o vacio.
        /// </summary>
        public string UpdUserOwnerAndEventToPerson(string userOwner, string eventName, int personID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // SingleOrDefault gives null when the person has no process and throws when the
                // person has more than one.
                Persona_Proceso process = context.Persona_Proceso.SingleOrDefault(pp => pp.id_persona == personID);
                if (process == null)
                    return "The person has no process";
                // Single throws when the person row does not exist.
                int companyID = context.Persona.Where(p => p.id_persona == personID).Select(p => p.id_empresa).Single();
                int vacancyID;
                int? recruiterID;
                string error = GetEventAndOwner(context, companyID, eventName, userOwner, out vacancyID, out recruiterID);
                if (error.Length > 0)
                    return error;
                // The vacancy is always replaced, but the recruiter changes only when an owner was
                // resolved.
                process.id_vacante = vacancyID;
                if (recruiterID != null)
                    process.id_reclutador = recruiterID;
                // One submit saves both changes together.
                context.SubmitChanges();
                return string.Empty;
            }
        }
    }
}
