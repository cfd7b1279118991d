/*
 * Backs a web service that registers job candidates and reports on their evaluation progress.
 * Public queries each open their own ElrerioDataContext and pass it to the private helpers.
 * Registration validates the request, then writes or updates the person, an open evaluation
 * process and a user with an expiry date and a role, and afterwards calls UpdatePersonProcessTests
 * to assign tests. Personal fields, logins, passwords and company parameter values go through the
 * inherited Encrypt and Decrypt. Business failures are thrown as MibelixWSException with a numeric
 * Code. Both history helpers treat the row whose fin_historico equals MaxDate as the open one,
 * close it at the current time and then insert a new open row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ModelIntermediateClasses;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;
using System.Data.Linq;

namespace DORBETRA.Elrerio.Model.WebServices
{
    public partial class ModelMibelix:ModelBase
    {
        #region QUERIES

        /// <summary>
        /// Joins the parameter catalog to per-company values and matches the stored parameter name
        /// as-is against the fixed literal. The value is returned decrypted. SingleOrDefault throws
        /// if the company has more than one matching row; with no row, null is passed to Decrypt.
        /// </summary>
        public String CandidateMailTemplateGet(int companyId)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                string payload = context.Parametros_Empresa.Join(context.Empresa_Parametros_Empresa, pe => pe.id_parametro, epe => epe.id_parametro, (pe, epe) => new { pe, epe })
                    .Where(f => f.pe.nombre_parametro == "KpqVMlC8bbyUErRSl/H2FOWTDBqMAFg+" && f.epe.id_empresa == companyId).Select(f => f.epe.valor).SingleOrDefault();
                return Decrypt(payload);
            }
        }

        /// <summary>
        /// Lists every position whose status description is "Activo". No company filter is applied,
        /// so positions of all companies are returned.
        /// </summary>
        public static List<JobPosItem> JobPositionList()
        {
            using (var dataContext = new ElrerioDataContext())
            {
                return dataContext.Puesto.Join(dataContext.Puesto_Estatus, p => p.id_estatus_puesto, pe => pe.id_estatus_puesto,
                    (p, pe) => new { p, pe }).Where(f => f.pe.descripcion_estatus_puesto == "Activo").Select(f => new JobPosItem { Id = f.p.id_puesto, Code=f.p.codigo, Name=f.p.nombre }).ToList();
            }
        }

        /// <summary>
        /// Single throws when the code is not linked to the company through Puesto_Empresa, and
        /// also when the join yields more than one row.
        /// </summary>
        public static string JobPositionNameByCode(int companyId, string jobPositionCode)
        {
            using (var context = new ElrerioDataContext())
                return context.Puesto.Join(context.Puesto_Empresa, p => p.id_puesto, pe => pe.id_puesto, (p, pe) => new { p, pe })
                    .Where(f => f.pe.id_empresa == companyId && f.p.codigo == jobPositionCode)
                    .Select(f => f.p.nombre).Single();
        }

        /// <summary>
        /// Errors surface only as exceptions; the result always carries the user id with a fixed
        /// success text. retaked and companyId are handed on to the test assignment step.
        /// </summary>
        public IdText RegisterCandidate(int companyId, string cveUser, string password, string name, string nameLastFirst, string lastNameSecond, DateTime birtday, string gender, string email, string jobPositionCode, int vacancyId, bool retaked, int recluiterPersonId)
        {
            int userId=0;
            using (var context = new ElrerioDataContext())
            {
                // Validation runs before any write. Person, process and user must then follow in
                // this order because each needs the id from the step before. Each step submits on
                // its own inside one transaction, so if a later step throws, earlier rows are rolled back.
                // The tests are given after the commit: they are saved through contexts of their own,
                // outside this transaction.
                context.Connection.Open();
                int personId, personProcessId;
                Puesto jobPosition;
                using (var tx = context.Connection.BeginTransaction())
                {
                    // A transaction begun on the connection is not picked up by LINQ to SQL on its
                    // own. The context must be given it before any SubmitChanges, otherwise the
                    // steps would commit independently.
                    context.Transaction = tx;
                    ValidateUser(context, cveUser, email, jobPositionCode);
                    personId = UpdatePerson(context, companyId, cveUser, name, nameLastFirst, lastNameSecond, birtday, gender, email);
                    // ValidateUser has already confirmed that the code exists. Single still throws
                    // if several positions share it, because codes are not filtered by company
                    // here.
                    jobPosition = context.Puesto.Single(f => f.codigo == jobPositionCode);
                    personProcessId = UpdatePersonProcess(context, personId, jobPosition, vacancyId, recluiterPersonId);
                    userId = UpdateUserCandidate(context, companyId, personId, cveUser, password);
                    tx.Commit();
                }
                // Cleared after the commit, so the test step's submits on this context run outside
                // the finished transaction.
                context.Transaction = null;
                UpdatePersonProcessTests(context, companyId, personId, personProcessId, jobPosition, vacancyId, retaked);
            }
            return new IdText { Id = userId, Text = "Registro insertado correctamente." };
        }

        public static ProcessTestStatus StatusProcessTests(string cveUser)
        {
            using (var context = new ElrerioDataContext())
            {   
                // The personal identifier is matched across all companies. SingleOrDefault yields
                // 0 when no person has it, which maps to error code 12.
                var personId = context.Persona.Where(p => p.identificador_personal == cveUser).Select(p => p.id_persona).SingleOrDefault();
                if (personId == 0)
                    throw new MibelixWSException() { Code = 12, Description = "No existe la persona que intenta consultar" };

                return StatusProcessTestsGet(context, personId);
            }
        }

        public static int GetPersonProcessIdByCveUser(int companyId, string cveUser)
        {
            using (var context = new ElrerioDataContext())
            {
                int personProcessId = 0;
                // Gives 0 when the person has no process in this company. With several processes
                // there is no ordering, so the database decides which id comes first.
                personProcessId = context.Persona.Join(context.Persona_Proceso, p => p.id_persona, pp => pp.id_persona, (p, pp) => new { p, pp }).Where(f => f.p.id_empresa == companyId && f.p.identificador_personal == cveUser)
                    .Select(f => f.pp.id_persona_proceso).FirstOrDefault();
                return personProcessId;
            }
        }

        public static bool PersonProcessIdContainsPsi(int personProcessId)
        {
            using (var context = new ElrerioDataContext())
            {
                // True when at least one psychometric indicator row exists for the process id.
                return context.Indicadores_Psicometria.Any(f => f.id_persona_proceso == personProcessId);
            }
        }
        #endregion
        #region TOOLS

        /// <summary>
        /// Runs three checks in order, each with its own error code: 3 when the identifier belongs
        /// to a person with an open process, 4 when another person's user holds the login, and 5
        /// when no position has the code. The login is compared in encrypted form because
        /// Usuario.login stores Encrypt output.
        /// </summary>
        private void ValidateUser(ElrerioDataContext context, string cveUser, string email, string jobPositionCode)
        {
            var login = Encrypt(cveUser);
            var personId = context.Persona.Where(f => f.identificador_personal == cveUser).Select(f => f.id_persona).SingleOrDefault();
            // Evaluated only when the identifier matches a person. It is true when that identifier
            // has any process in the AbiertoYAbierto status.
            var emailUsed = (personId>0) ? (context.Persona.Join(context.Persona_Proceso, p => p.id_persona, pp => pp.id_persona, (p, pp) => new { p, pp })
                .Where(f => f.p.identificador_personal == cveUser && f.pp.id_estatus_proceso == (int)BasePuestos.EstatusBusqueda.AbiertoYAbierto).Count() > 0) : false;
            if(emailUsed)
                throw new MibelixWSException() { Code = 3, Description = "Ya existe la persona que intenta registrar con un proceso de evaluación abierto" };
            
            // For a new person personId is 0, so any user with this login blocks registration. For
            // an existing person their own user row is excluded, so re-registering can keep the
            // same login.
            var loginUsed = context.Usuario.Any(f => f.id_persona != personId && f.login == login);
            if (loginUsed) throw new MibelixWSException() { Code = 4, Description = "El usuario [" + cveUser + "] no está disponible, intente con un usuario diferente" };

            var jobPositionVerified = context.Puesto.Any(f => f.codigo == jobPositionCode);
            if (!jobPositionVerified) throw new MibelixWSException() { Code = 5, Description = "Verifique la clave de puesto [" + jobPositionCode + "]" };
        }

        /// <summary>
        /// Finds the person by identifier or creates one. Names and the birth date are stored
        /// encrypted, the birth date as a culture-dependent short date string; email stays plain
        /// and gender is uppercased, so a null gender throws. Identifier, registration date, flags
        /// and company are set only on insert, so an existing person keeps its original company.
        /// The id read back after SubmitChanges is the database-assigned one for a new row.
        /// </summary>
        private int UpdatePerson(ElrerioDataContext context, int companyId, string cveUser, string name, string nameLastFirst, string nameLastSecond,  DateTime birthday, string gender, string email)
        {
            var personExists = context.Persona.Any(f => f.identificador_personal == cveUser);
            Persona person = (!personExists) ? new Persona() : context.Persona.Single(f => f.identificador_personal == cveUser);
            person.primer_nombre = Encrypt(name);
            person.apellido_paterno = Encrypt(nameLastFirst);
            person.apellido_materno = Encrypt(nameLastSecond);
            person.fecha_nacimiento = Encrypt(birthday.ToShortDateString());
            person.correo_electronico = email;
            person.sexo = gender.ToUpper();

            if (!personExists)
            {
                person.identificador_personal = cveUser;
                person.fecha_registro = DateTime.Now;
                person.bit_RH = false;
                person.bit_all = false;
                person.bit_candidato = true;
                person.bit_reporte_normalizacion = false;
                person.id_empresa =  companyId;
                context.Persona.InsertOnSubmit(person);
            }
            context.SubmitChanges();
            UpdPersonHistory(context, person);
            return person.id_persona;
        }

        private void UpdPersonHistory(ElrerioDataContext context, Persona person)
        {
            // SingleOrDefault throws if two open snapshots exist for the person. The close is
            // submitted before the insert, so the old and new rows never both carry MaxDate in the
            // database.
            var history = context.Historia_Persona.SingleOrDefault(h => h.id_persona == person.id_persona && h.fin_historico == MaxDate);
            if (history != null)
            {
                history.fin_historico = DateTime.Now;
                context.SubmitChanges();
            }
            // Copies the person's current stored values, already encrypted where applicable, into
            // a snapshot that is open from now until MaxDate.
            Historia_Persona newHistory = new Historia_Persona();
            newHistory.id_persona = person.id_persona;
            newHistory.id_ciudad_nacimiento = person.id_ciudad_nacimiento;
            newHistory.id_estado_civil = person.id_estado_civil;
            newHistory.id_ciudad_actual = person.id_ciudad_actual;
            newHistory.id_escolaridad = person.id_escolaridad;
            newHistory.id_titulo_profesional = person.id_titulo_profesional;
            newHistory.id_ciudad_institucion = person.id_ciudad_institucion;
            newHistory.numero_empleado = person.numero_empleado;
            newHistory.identificador_personal = person.identificador_personal;
            newHistory.primer_nombre = person.primer_nombre;
            newHistory.segundo_nombre = person.segundo_nombre;
            newHistory.apellido_paterno = person.apellido_paterno;
            newHistory.apellido_materno = person.apellido_materno;
            newHistory.sexo = person.sexo;
            newHistory.fecha_nacimiento = person.fecha_nacimiento;
            newHistory.correo_electronico = person.correo_electronico;
            newHistory.institucion_educativa = person.institucion_educativa;
            newHistory.ultimo_puesto = person.ultimo_puesto;
            newHistory.ultima_empresa = person.ultima_empresa;
            newHistory.telefono_particular = person.telefono_particular;
            newHistory.telefono_movil = person.telefono_movil;
            newHistory.domicilio_actual = person.domicilio_actual;
            newHistory.fecha_registro = person.fecha_registro;
            newHistory.fotografia = person.fotografia;
            newHistory.curriculum = person.curriculum;
            newHistory.bit_candidato = person.bit_candidato;
            newHistory.id_empresa = person.id_empresa;
            newHistory.bit_RH = person.bit_RH;
            newHistory.inicio_historico = DateTime.Now;
            newHistory.fin_historico = MaxDate;
            newHistory.facebook = person.facebook;
            newHistory.twitter = person.twitter;
            context.Historia_Persona.InsertOnSubmit(newHistory);
            context.SubmitChanges();
        }

        /// <summary>
        /// Reuses the person's open process and retargets it to the new position, vacancy and
        /// recruiter. Otherwise it inserts a new open process with person status EnProceso and
        /// data-sent status Enviado. Single throws if the person has more than one open process.
        /// The id returned is the one assigned by the database on insert.
        /// </summary>
        private int UpdatePersonProcess(ElrerioDataContext context, int personId, Puesto jobPosition, int vacancyId, int recluiterPersonId)
        {   
            bool remainOpen = context.Persona_Proceso.Any(f => f.id_persona == personId && f.id_estatus_proceso== (int)BasePuestos.EstatusBusqueda.AbiertoYAbierto);
               
            Persona_Proceso pp = (remainOpen) ? context.Persona_Proceso.Single(f => f.id_persona == personId && f.id_estatus_proceso == (int)BasePuestos.EstatusBusqueda.AbiertoYAbierto) : new Persona_Proceso();
            pp.id_puesto = jobPosition.id_puesto;
            pp.id_vacante = vacancyId;
            pp.id_reclutador = recluiterPersonId;
            
            if (!remainOpen)
            {
                pp.id_persona = personId;
                pp.id_estatus_persona = (int)BasePuestos.EstatusPersonaVacante.EnProceso;
                pp.id_estatus_proceso = (int)BasePuestos.EstatusBusqueda.AbiertoYAbierto;
                pp.fecha_registro = DateTime.Now;
                pp.bit_recordado = false;
                pp.envio_datos = (int)BasePuestos.EstatusEnvioDatos.Enviado;
                context.Persona_Proceso.InsertOnSubmit(pp);
            }
            context.SubmitChanges();
            UpdatePersonProcessHistory(context, pp);
            return pp.id_persona_proceso;
        }

        private void UpdatePersonProcessHistory(ElrerioDataContext context, Persona_Proceso pp)
        {
            // Uses the same snapshot pattern as the person history: the open row for this process
            // is closed, and a new one is inserted that mirrors the current status, position,
            // vacancy and recruiter.
            var hpp = context.Historia_Persona_Proceso.SingleOrDefault(h => h.id_persona_proceso == pp.id_persona_proceso && h.fin_historico == MaxDate);
            if (hpp != null)
            {
                hpp.fin_historico = DateTime.Now;
                context.SubmitChanges();
            }
            Historia_Persona_Proceso h = new Historia_Persona_Proceso();
            h.fecha_registro = pp.fecha_registro;
            h.fin_historico = MaxDate;
            h.id_estatus_persona = pp.id_estatus_persona;
            h.id_estatus_proceso = pp.id_estatus_proceso;
            h.id_persona_proceso = pp.id_persona_proceso;
            h.id_puesto = pp.id_puesto;
            h.id_reclutador = pp.id_reclutador;
            h.id_vacante = pp.id_vacante;
            h.inicio_historico = DateTime.Now;
            context.Historia_Persona_Proceso.InsertOnSubmit(h);
            context.SubmitChanges();
        }

        private int UpdateUserCandidate(ElrerioDataContext context, int companyId, int personId, string user, string password)
        {
            // Reuses the person's user or creates one. The initializer fields, authorization date,
            // company and person, are set only on a new user.
            var u = context.Usuario.SingleOrDefault(f => f.id_persona == personId) ?? new Usuario
            {
                fecha_autoriza = DateTime.Now,
                id_empresa = companyId,
                id_persona = personId
            }; string paramNameDaysToExpire = Encrypt("expiracion_interactive");

            // Parameter names are stored encrypted, so the lookup uses the encrypted name built
            // just above.
            var payload = context.Parametros_Empresa.Join(context.Empresa_Parametros_Empresa, pe => pe.id_parametro, epe => epe.id_parametro,
                (pe, epe) => new { pe, epe }).Where(f => f.epe.id_empresa == companyId && f.pe.nombre_parametro == paramNameDaysToExpire).Select(h => h.epe.valor).FirstOrDefault();

            // The default applies when the parameter is absent. For example, registering on the
            // 10th gives an expiry at midnight on the 16th.
            int daysToExpire = 6;
            // TryParse writes 0 on failure. A stored value that does not decrypt to an integer
            // therefore makes the account expire today, not in 6 days.
            if (payload != null) Int32.TryParse(Decrypt(payload), out daysToExpire);

            var currentDateTime = DateTime.Now.Date;
            u.fecha_actualizacion = currentDateTime;
            u.fecha_expiracion = currentDateTime.AddDays(daysToExpire);

            // Every registration reactivates the user and overwrites the login and password with
            // the new encrypted values.
            u.bit_activo = true;
            u.login = Encrypt(user);
            u.password = Encrypt(password);

            // Only a new, unsaved user still has id 0, so this acts as the insert test.
            if (u.id_usuario == 0) context.Usuario.InsertOnSubmit(u);
            context.SubmitChanges();

            // A role is added only when the user has none. It is the company's role with code
            // "CA", and Single throws if the company has no such role or more than one.
            if (!context.Usuario_Roles.Any(f => f.id_usuario == u.id_usuario))
            {
                int roleId = context.Rol.Where(f => f.id_empresa == companyId && f.codigo == "CA").Select(f => f.id_rol).Single();
                Usuario_Roles ur = new Usuario_Roles();
                ur.id_usuario = u.id_usuario;
                ur.id_rol = roleId;
                context.Usuario_Roles.InsertOnSubmit(ur);
                context.SubmitChanges();
            }
            return u.id_usuario;
        }

        /// <summary>
        /// Bases the status on the person's newest process, the one with the highest id. It gathers
        /// the registration and last login dates, the first answer date, and an end date once tests
        /// are complete or the process is closed, then derives the numeric Status.
        /// </summary>
        private static ProcessTestStatus StatusProcessTestsGet(ElrerioDataContext context, int personId)
        {
            var result = new ProcessTestStatus
            {
                Response = new ResponseWS { Error = false, Code = 0, Description = "Consulta correcta" },
                Status = 0,
                DateRegister = context.Persona.Where(p => p.id_persona == personId).Select(p => p.fecha_registro).Single()
            };

            // Any guards the Single below, which would throw with no session. Single still throws
            // if the user has several session rows.
            if (context.Usuario.Join(context.Sesion_Usuario, u => u.id_usuario, su => su.id_usuario, (u, su) => new { u, su }).Any(f => f.u.id_persona == personId))
                result.DateLogin = context.Usuario.Join(context.Sesion_Usuario, u => u.id_usuario, su => su.id_usuario, (u, su) => new { u, su })
                    .Where(f => f.u.id_persona == personId).Select(f => f.su.fecha_ultimo_ingreso).Single();

            var pp = context.Persona_Proceso.Where(f => f.id_persona == personId).OrderByDescending(f => f.id_persona_proceso).Select(f => f).FirstOrDefault();
            if (pp == null) throw new MibelixWSException() { Code = 1, Description = "Sin proceso de evaluación registrado" };

            // Earliest answer date among the process's tests that were answered at least once. It
            // stays at the default when none has been answered.
            result.DateStartPSI = context.Persona_Proceso_Examen.Join(context.Examen_persona, ppe => ppe.id_examen_persona, ep => ep.id_examen_persona, (ppe, ep) => new { ppe, ep })
                .Where(f => f.ppe.id_persona_proceso == pp.id_persona_proceso && f.ep.veces_contestado > 0)
                .OrderBy(f => f.ep.fecha_contestado).Select(f => f.ep.fecha_contestado).FirstOrDefault();

            bool testProcessFinished = (pp.id_estatus_proceso == (int)BasePuestos.EstatusBusqueda.Cerrado);
            // True when the process is closed or when every linked test is completed. A process
            // with no tests compares 0 with 0 and counts as completed.
            bool testsCompleted = (testProcessFinished || context.Persona_Proceso_Examen.Count(f => f.id_persona_proceso == pp.id_persona_proceso) == context.Persona_Proceso_Examen.Join(context.Examen_persona, ppe => ppe.id_examen_persona, ep => ep.id_examen_persona, (ppe, ep) => new { ppe, ep })
                .Where(f => f.ppe.id_persona_proceso == pp.id_persona_proceso && f.ep.completada == true).Count());

            // Latest answer date among the completed tests.
            if(testsCompleted)
                result.DateEndPSI = context.Persona_Proceso_Examen.Join(context.Examen_persona, ppe => ppe.id_examen_persona, ep => ep.id_examen_persona, (ppe, ep) => new { ppe, ep })
                .Where(f => f.ppe.id_persona_proceso == pp.id_persona_proceso && f.ep.completada == true)
                .OrderByDescending(f => f.ep.fecha_contestado).Select(f => f.ep.fecha_contestado).FirstOrDefault();

            // Later rules override earlier ones: 1 started, 2 started and closed, 3 end date
            // present, 4 closed with any incomplete test. Example: a closed process with three
            // tests, two completed, counts as complete through the closure, so Status becomes 3;
            // the incomplete test then turns it into 4.
            if (result.DateStartPSI != null) result.Status = 1;
            if (result.DateStartPSI != null && pp.id_estatus_proceso == (int)BasePuestos.EstatusBusqueda.Cerrado) result.Status = 2;
            if (result.DateEndPSI != null) result.Status = 3;
            if (pp.id_estatus_proceso == (int)BasePuestos.EstatusBusqueda.Cerrado && context.Persona_Proceso_Examen.Join(context.Examen_persona, ppe => ppe.id_examen_persona, ep => ep.id_examen_persona, (ppe, ep) => new { ppe, ep })
                .Any(f => f.ppe.id_persona_proceso == pp.id_persona_proceso && f.ep.completada == false))
                result.Status = 4;
            result.PersonProcessId=pp.id_persona_proceso;
            
            return result;
        }

        private static string GetPersonProcessYield(ElrerioDataContext context, int personProcessId)
        {
            // SingleOrDefault yields 0 when the process has no indicator row, so the text is "0".
            // The value is formatted with the current culture.
            double payload = context.Indicadores_Psicometria.Where(ip => ip.id_persona_proceso == personProcessId).Select(ip => ip.rendimiento).SingleOrDefault();
            return payload.ToString();
        }

        /// <summary>
        /// Returns now while the process's vacancy is active or pending. Otherwise it returns the
        /// latest end of a history period in which the vacancy was ACT or PEN, and falls back to
        /// now when no such period exists.
        /// </summary>
        private static DateTime GetReportDate(ElrerioDataContext context, int personProcessId)
        {
            var d = DateTime.Now;
            // Single throws when the process id does not exist.
            var vacancyId = context.Persona_Proceso.Where(pp => pp.id_persona_proceso == personProcessId).Select(pp => pp.id_vacante).Single();
            if (!context.Vacante.Any(f => f.id_vacante == vacancyId && (f.id_estatus == (int)VacancyStatusCode.ACT || f.id_estatus == (int)VacancyStatusCode.PEN)))
                d = context.Historia_Vacante.Where(hv => hv.id_vacante == vacancyId && (hv.id_estatus == (int)VacancyStatusCode.ACT || hv.id_estatus == (int)VacancyStatusCode.PEN)).Select(hv => hv.fin_historico).Max() ?? d;

            return d;
        }

        /// <summary>
        /// The setting is stored encrypted, so it is compared with the encrypted form of a fixed
        /// word instead of being decrypted.
        /// </summary>
        public bool IsCloud(string sett)
        {
            return (Encrypt("Cloud") == sett);
        }

        /// <summary>
        /// Compares the same way as IsCloud, against the encrypted form of "True".
        /// </summary>
        public bool IsActiveWS(string sett)
        {
            return (Encrypt("True") == sett);
        }
        #endregion
    }
}
