/*
 * Registers or updates, through a caller-supplied Entities context, a candidate's user account,
 * languages and process interviews, parsing the latter two from delimited strings. The user path
 * finds the person behind a person-process row and reads two per-company day counts. It then
 * either refreshes the existing user's dates or creates a user with a password-history entry and
 * the company's role coded "CA", and in both cases increments envio_datos on the process row.
 * Languages are upserted one by one with a history row each, and languages no longer listed are
 * closed in history and deleted. Interviews are upserted per person and linked to the process,
 * then their competence rows are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Security.Cryptography;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio;
using System.Data.Entity;
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.CrystalReports;
using DORBETRA.Elrerio.Helper.Controllers;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class ProcessModel : BaseModel
    {
        #region User

        private static void RegisterOrUpdateUser(Entities context, int personProcessID, DateTime? expirationDate, string UserName, string Password)
        {
            // Whitespace-only values trim to empty, so a new user then falls back to the generated
            // login and password.
            if (!string.IsNullOrEmpty(UserName)) UserName = UserName.Trim();
            if (!string.IsNullOrEmpty(Password)) Password = Password.Trim();


            // If no person-process row matches, personID stays 0 and the personID check below
            // skips every write.
            var personQuery = from PP in context.Persona_Proceso
                              join P in context.Persona on PP.id_persona equals P.id_persona
                              where PP.id_persona_proceso == personProcessID
                              select new
                              {
                                  PP.id_persona,
                                  P.primer_nombre,
                                  P.apellido_paterno,
                                  P.apellido_materno,
                                  P.id_empresa
                              };

            // SingleOrDefault returns null when nothing matches and throws if several rows do; the
            // null case gives zero ids and empty names below.
            var queryResult = personQuery.SingleOrDefault();

            int personID = queryResult != null ? queryResult.id_persona : 0;
            int CompanyID = queryResult != null ? queryResult.id_empresa : 0;

            string firstName = queryResult != null ? queryResult.primer_nombre : "";
            string lastName = queryResult != null ? queryResult.apellido_paterno : "";
            string secondLastName = queryResult != null ? queryResult.apellido_materno : "";

            // Company parameter matched by a fixed name string; its value is stored encrypted. A
            // missing parameter gives 0 days, and int.Parse throws if the decrypted text is not an
            // integer.
            var companyAttachSessValQuery = (from pe in context.Parametros_Empresa
                               join epe in context.Empresa_Parametros_Empresa on pe.id_parametro equals epe.id_parametro
                               where pe.nombre_parametro == "uNgWEgNw71tAZ8Gg5jveHu7JdedaleXIfJaiEXGrxI4=" && epe.id_empresa == CompanyID
                               select epe.valor).SingleOrDefault();

            int sessionValidityCompAttachDays = companyAttachSessValQuery != null ? int.Parse(Encryption.Decrypt(companyAttachSessValQuery)) : 0;

            // Second per-company day count, used for an existing user's expiry; the first one sets
            // a new user's expiry.
            var companyPassSessValQuery = (from pe in context.Parametros_Empresa
                                           join epe in context.Empresa_Parametros_Empresa on pe.id_parametro equals epe.id_parametro
                                           where pe.nombre_parametro == "CHGPf3aaBU71gbJAwE8zRhrYjEHf6mkkec97iz9M9pA=" && epe.id_empresa == CompanyID
                                           select epe.valor).SingleOrDefault();

            int sessionValidityCompPassDays = companyPassSessValQuery != null ? int.Parse(Encryption.Decrypt(companyPassSessValQuery)) : 0;

            // Credentials are generated before the personID check; element 0 is the login fallback
            // and element 1 the password fallback for a new user.
            string[] loginAndPassword = new BaseModel().Generate_Login_and_Password(personID, firstName, lastName, CompanyID);

            if (personID > 0)
            {
                var userCount = (from U in context.Usuario
                                 where U.id_persona == personID
                                 select U.id_usuario).Count();
                if (userCount > 0) // User Allready exists, then update expiration date
                {
                    // SingleOrDefault throws if several users share this person.
                    var usrTmp = context.Usuario.SingleOrDefault(f => f.id_persona == personID);
                    // The dates are refreshed when either is null or fecha_actualizacion is before
                    // now plus the day count, e.g. with 30 days any update dated earlier than 30
                    // days from now.
                    if (usrTmp.fecha_expiracion == null || usrTmp.fecha_actualizacion == null || usrTmp.fecha_actualizacion < DateTime.Now.AddDays(sessionValidityCompPassDays))
                    {
                        usrTmp.fecha_actualizacion = DateTime.Now;
                        // An explicit expirationDate wins; otherwise expiry is now plus the day
                        // count, which is just now when the parameter is absent.
                        usrTmp.fecha_expiracion = expirationDate ?? DateTime.Now.AddDays(sessionValidityCompPassDays);
                        context.SaveChanges();
                    }
                    int usrTmpID = usrTmp.id_usuario;

                    // Update Canditate Flag
                    var person = context.Persona.SingleOrDefault(q => q.id_persona == usrTmp.id_persona);
                    // The candidate flag is set on the person in both branches.
                    if (person != null)
                    {
                        person.bit_candidato = true;
                        context.SaveChanges();
                    }
                }
                else // Register New User
                {
                    Usuario objUsuario = new Usuario();
                    objUsuario.id_persona = personID;
                    objUsuario.id_empresa = CompanyID;
                    objUsuario.fecha_actualizacion = DateTime.Now;
                    objUsuario.bit_activo = true;
                    // Caller-supplied login and password are encrypted here, while the generated
                    // pair is stored as returned; the history step below decrypts the stored
                    // password, so both forms are expected to be encrypted.
                    objUsuario.login = string.IsNullOrEmpty(UserName) ? loginAndPassword[0] : Encryption.Encrypt(UserName);
                    objUsuario.password = string.IsNullOrEmpty(Password) ? loginAndPassword[1] : Encryption.Encrypt(Password);
                    objUsuario.fecha_expiracion = expirationDate ?? DateTime.Now.AddDays(sessionValidityCompAttachDays);
                    context.Usuario.Add(objUsuario);
                    context.SaveChanges();

                    // Runs after SaveChanges so objUsuario.id_usuario is populated, and passes the
                    // decrypted password.
                    SaveNewPasswordWithHistoric(context, objUsuario.id_usuario, Encryption.Decrypt(objUsuario.password), false);

                    // Update Canditate Flag
                    var person = context.Persona.SingleOrDefault(q => q.id_persona == objUsuario.id_persona);
                    if (person != null)
                    {
                        person.bit_candidato = true;
                        context.SaveChanges();
                    }

                    Usuario_Roles objUsuarioRol = new Usuario_Roles();
                    // Single throws unless exactly one role coded CA exists for this company.
                    objUsuarioRol.id_rol = (from R in context.Rol where R.codigo == "CA" && R.id_empresa == CompanyID select new { R.id_rol }).Single().id_rol;
                    objUsuarioRol.id_usuario = objUsuario.id_usuario;

                    context.Usuario_Roles.Add(objUsuarioRol);
                }

                // Reached from both branches; this SaveChanges also commits the role link added
                // above.
                Persona_Proceso query = context.Persona_Proceso.SingleOrDefault(f => f.id_persona_proceso == personProcessID);
                query.envio_datos += 1;
                context.SaveChanges();
            }
        }

        #endregion

        #region Languages

        /// <summary>
        /// languages holds '|' separated entries "id,percent,option", e.g. "3,80,|5,,2" gives
        /// language 3 scored 80 as a percentage and language 5 scored 2 as an option. Empty entries
        /// are skipped, and a null string throws.
        /// </summary>
        private static void RegisterOrUpdateLanguages(Entities context, int personId, string languages)
        {
            // Taken before any upsert, so the removal step compares against the languages the
            // person had on entry.
            int[] personLanguagesIds = (from LP in context.Idioma_Persona
                                        where LP.id_persona == personId
                                        select LP.id_idioma).ToArray();

            string[] langs = languages.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

            List<int> lngIds = new List<int>();

            foreach (string lang in langs)
            {
                // Each entry needs three comma fields; fewer makes the index access throw.
                string[] langParams = lang.Split(new char[] { ',' }, StringSplitOptions.None);

                int lngId = Int32.Parse(langParams[0]);
                string lngValuePercent = langParams[1];
                string lngValueOptions = langParams[2];

                // The percent field takes priority; if both fields are empty int.Parse throws.
                int lngValue = Int32.Parse(lngValuePercent.Length > 0 ? lngValuePercent : lngValueOptions);
                bool lngIsPercent = lngValuePercent.Length > 0;

                // An evaluation id of 0 leaves id_evaluacion untouched, and entries from this list
                // are never marked native.
                int evaluationId = 0;
                bool isNative = false;
                RegisterOrUpdateLanguage(context, personId, lngId, evaluationId, lngValue, lngIsPercent, isNative);
                lngIds.Add(lngId);
            }

            // Languages the person had that are absent from the list; an empty list removes them
            // all.
            int[] langIdsDel = personLanguagesIds.Where(f => !lngIds.Contains(f)).ToArray();

            // Closes the open history row (fin_historico equal to MaxDate) of each removed
            // language; the close and the deletes are saved together.
            foreach (var lang in context.Historia_Idioma_Persona.Where(
                f => f.id_persona == personId &&
                    langIdsDel.Contains(f.id_idioma) &&
                    f.fin_historico == MaxDate))
            {
                lang.fin_historico = DateTime.Now;
            }

            var personLanguages = context.Idioma_Persona.Where(f => f.id_persona == personId && langIdsDel.Contains(f.id_idioma));
            context.Idioma_Persona.RemoveRange(personLanguages);
            context.SaveChanges();
        }

        /// <summary>
        /// Upserts the row keyed by person and language (SingleOrDefault throws on duplicates),
        /// saves, and then always appends a history row, even when the values did not change.
        /// </summary>
        private static void RegisterOrUpdateLanguage(Entities context, int personId, int languageId, int evaluationId, int value, bool isPercent, bool isNative = false)
        {
            bool isNewQuery = false;

            Idioma_Persona query = context.Idioma_Persona.SingleOrDefault(f => f.id_persona == personId && f.id_idioma == languageId);

            if (query == null)
            {
                isNewQuery = true;
                query = new Idioma_Persona();
                query.id_persona = personId;
                query.id_idioma = languageId;
            }
            // A zero id keeps any existing evaluation, so a new row keeps the property's default.
            if (evaluationId > 0)
            {
                query.id_evaluacion = evaluationId;
            }
            query.puntaje = value;
            query.EsPorcentaje = isPercent;
            query.EsNativo = isNative;

            if (isNewQuery)
            {
                context.Idioma_Persona.Add(query);
            }
            context.SaveChanges();

            RegisterOrUpdateHistoricLanguage(context, query);
        }

        /// <summary>
        /// Keeps one open history row per person and language. The current open row is closed at
        /// now, then a copy of the current values opens a new row ending at MaxDate, and each step
        /// is saved separately.
        /// </summary>
        private static void RegisterOrUpdateHistoricLanguage(Entities context, Idioma_Persona lang)
        {

            Historia_Idioma_Persona q = context.Historia_Idioma_Persona.SingleOrDefault(f => f.id_persona == lang.id_persona && f.id_idioma == lang.id_idioma && f.fin_historico == MaxDate);
            if (q != null)
            {
                q.fin_historico = DateTime.Now;
                context.SaveChanges();
            }

            Historia_Idioma_Persona query = new Historia_Idioma_Persona
            {
                id_persona = lang.id_persona,
                id_idioma = lang.id_idioma,
                id_evaluacion = lang.id_evaluacion,
                puntaje = lang.puntaje,
                EsPorcentaje = lang.EsPorcentaje,
                EsNativo = lang.EsNativo,
                inicio_historico = DateTime.Now,
                fin_historico = MaxDate

            };

            context.Historia_Idioma_Persona.Add(query);
            context.SaveChanges();
        }
        #endregion

        #region Interviews
        /// <summary>
        /// interviews holds '|' separated entries "personId¬compId,compId,...", e.g. "12¬4,7"
        /// upserts person 12's interview with competences 4 and 7. An entry without '¬' throws on
        /// the index access.
        /// </summary>
        private static void RegisterOrUpdateInterviews(Entities context, long personProcessId, string interviews)
        {
            var parts = interviews.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var part in parts)
            {
                var partParts = part.Split(new char[] { '¬' }, StringSplitOptions.None);
                int personId = Int32.Parse(partParts[0]);
                // An empty competence part yields an empty array, which clears all unevaluated
                // competences.
                var comps = partParts[1].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(f => Int32.Parse(f)).ToArray();

                RegisterOrUpdateInterview(context, personProcessId, personId, comps);
            }
        }
        public static void RegisterOrUpdateInterview(Entities context, long personProcessId, int personId, int[] comps)
        {

            // Only interviews not marked invalid count, and SingleOrDefault throws if the person
            // has several linked to this process.
            var qry = from ppe in context.Persona_Proceso_Entrevista
                      join e in context.Entrevista on ppe.id_entrevista equals e.id_entrevista
                      where ppe.id_persona_proceso == personProcessId
                      && e.id_persona == personId
                      && e.bit_invalido == false
                      select e;

            Entrevista query = qry.SingleOrDefault();

            if (query == null)
            {
                query = new Entrevista
                {
                    id_persona = personId,
                    fecha_creacion = DateTime.Now,
                    fecha_programada = DateTime.Now,
                    bit_invalido = false,
                    bit_activo = true
                };
            }
            // Set on both the found and the new interview.
            query.bit_dashboard = true;

            // Id 0 marks a new, unsaved interview; it is saved first so its generated id can fill
            // the link row.
            if (query.id_entrevista == 0)
            {
                context.Entrevista.Add(query);
                context.SaveChanges();


                Persona_Proceso_Entrevista ppe = new Persona_Proceso_Entrevista();
                // The long id is cast to int; values outside int range wrap in the default
                // unchecked context.
                ppe.id_persona_proceso = (int)personProcessId;
                ppe.id_entrevista = query.id_entrevista;
                ppe.fecha_registro = DateTime.Now;
                context.Persona_Proceso_Entrevista.Add(ppe);
            }

            context.SaveChanges();

            // Runs for new and existing interviews alike, so every call resynchronises the
            // competences.
            RegisterOrUpdateInterviewCompetences(context, query.id_entrevista, comps);
           
        }

        /// <summary>
        /// Deletes all unevaluated competence rows, then adds each requested competence that has no
        /// remaining row. Evaluated rows are kept even when absent from comps. E.g. with evaluated
        /// 4, unevaluated 9 and comps {4,7}: 9 is removed, 4 is kept and 7 is added.
        /// </summary>
        private static void RegisterOrUpdateInterviewCompetences(Entities context, int interviewId, int[] comps)
        {
            var deleteEvInCmps = context.Entrevista_VarCompetencias.Where(f => f.id_entrevista == interviewId && f.bit_evaluada == false);
            context.Entrevista_VarCompetencias.RemoveRange(deleteEvInCmps);
            context.SaveChanges();

            // After the delete only evaluated rows remain, so this lists the requested competences
            // that are already evaluated.
            int[] intCmps = (from I in context.Entrevista_VarCompetencias where I.id_entrevista == interviewId && comps.Contains(I.id_var_competencia) select I.id_var_competencia).ToArray();

            foreach (int curr in comps)
            {
                // intCmps is not updated inside the loop, so a competence repeated in comps is
                // added once per occurrence.
                if (!intCmps.Contains(curr))
                {
                    Entrevista_VarCompetencias objEntrevConEnt = new Entrevista_VarCompetencias
                    {
                        id_var_competencia = curr,
                        id_entrevista = interviewId,
                        bit_evaluada = false,
                        fecha_actualizacion = DateTime.Now
                    };
                    context.Entrevista_VarCompetencias.Add(objEntrevConEnt);
                    context.SaveChanges();
                }
            }
        }
        #endregion
    }
}
