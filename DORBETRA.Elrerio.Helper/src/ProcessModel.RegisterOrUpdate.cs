/*
 * Registers or updates a job candidate and opens a new selection process for them inside one
 * database transaction, and also offers two lookups. RegisterOrUpdate runs the person, process,
 * user, interview, test and language steps in that order on one shared context. Ids pass between
 * steps through the model: the person step sets model.PersonId, the process step reads it and sets
 * model.PersonProcessId, and the later steps use that id. Names and birth date are stored
 * encrypted, so they are read back and decrypted before a stored procedure runs. GetLanguages
 * returns catalog languages with translated names, and GetBoolParameter reads an encrypted
 * per-company flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DORBETRA.Elrerio.Helper.Controllers;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using DORBETRA.Elrerio.Helper.ViewModels;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Helper.Classes.Entitys;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class ProcessModel : BaseModel
    {
        /// <summary>
        /// Lists the languages.
        /// </summary>
        /// <param name="companyId">The company identifier.</param>
        /// <param name="languageId">The language identifier.</param>
        /// <returns>A list of detail model</returns>
        public static List<Detail> GetLanguages(int companyId, int languageId)
        {
            using (var context = new Entities())
            {
                // Left outer join: for each catalog language, find its text in the requested
                // language; DefaultIfEmpty keeps languages that have no translation, with f as
                // null.
                var query = from c in context.Idioma_Catalogo
                            from f in context.Texto_idioma.Where(f => f.id_texto == c.id_texto && f.id_idioma == languageId).DefaultIfEmpty()
                            select new Detail()
                            {
                                // TextId falls back to the catalog name when no translation row
                                // exists, e.g. a language with no Texto_idioma row for languageId
                                // gets its own nombre.
                                ItemId = c.id_idioma,
                                TextId = f.texto ?? c.nombre
                            };

                // Count and ToList each run the query, so the database is hit twice; the caller
                // gets a list in every case, never null.
                if (query.Count() > 0)
                {
                    return query.ToList();
                }
                return new List<Detail>();
            }
        }

        /// <summary> 
        /// Gets the boolean parameter.
        /// </summary>
        /// <param name="companyId">The company identifier.</param>
        /// <param name="name">The name.</param>
        /// <returns>The value of the boolean parameter, or false when it is not set.</returns>
        public static bool GetBoolParameter(int companyId, string name)
        {
            // Stays false when no row exists for this company and name or when the stored value is
            // empty.
            bool isParameterActive = false;
            // Parameter names are stored encrypted, so the row matches only when the stored name
            // equals this encrypted form of the plain name.
            var nameEncrypt = Encryption.Encrypt(name);
            using (var context = new Entities())
            {
                // Joins the parameter definition with this company's value row; SingleOrDefault
                // throws if more than one row matches.
                var getEmpresaParameter = (from PE in context.Parametros_Empresa
                                           join EPE in context.Empresa_Parametros_Empresa
                                           on PE.id_parametro equals EPE.id_parametro
                                           where PE.nombre_parametro == nameEncrypt
                                           && EPE.id_empresa == companyId
                                           select new { PE, EPE }).Select(x => new
                                           {
                                               valor = x.EPE.valor
                                           }).SingleOrDefault();

                if (getEmpresaParameter != null && !string.IsNullOrEmpty(getEmpresaParameter.valor))
                {
                    // The stored value is decrypted and must read "True" or "False"
                    // (case-insensitive); any other text makes Boolean.Parse throw.
                    isParameterActive = Boolean.Parse(Encryption.Decrypt(getEmpresaParameter.valor));
                }

                return isParameterActive;
            }
        }

        /// <summary>
        /// Registers the or update.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="companyId">The company identifier.</param>
        /// <param name="userId">The user identifier.</param>
        /// <param name="SQLKeyCode">The sq l key code.</param>
        /// <returns>
        /// An integer value
        /// </returns>
        public static int RegisterOrUpdate(VM_Candidate model, int companyId, int userId, string SQLKeyCode)
        {
            using (var context = new Entities())
            {
                // One transaction spans every step, so a failure in any helper leaves no partial
                // candidate behind.
                using (var transaction = context.Database.BeginTransaction())
                {
                    try
                    {
                        //Register person
                        RegisterOrUpdatePerson(context, model, companyId, SQLKeyCode);

                        //Register person proceso
                        RegisterOrUpdateProcess(context, model, userId);

                        //Register user
                        RegisterOrUpdateUser(context, model.PersonProcessId, null, model.Login, model.Password);
                                                  
                        //Register user interview
                        if (!string.IsNullOrEmpty(model.InterviewsProgram))
                        {
                            RegisterOrUpdateInterviews(context, model.PersonProcessId, model.InterviewsProgram);
                        }

                        //Register user test
                        if (!string.IsNullOrEmpty(model.SelectedTestsProgram))
                        {
                            // A null position becomes 0 here, while the process step stores 0 as
                            // null.
                            RegisterCandidateTests(context, model.PersonProcessId, model.JobPositionId ?? 0, model.SelectedTestsProgram, userId, companyId);
                        }

                        //Register user language
                        if (!string.IsNullOrEmpty(model.LanguagesProgram))
                        {
                            // Languages are keyed by the person, not by this process, so they
                            // carry across processes of the same person.
                            RegisterOrUpdateLanguages(context, model.PersonId, model.LanguagesProgram);
                        }

                        // Commit comes only after every step has succeeded, the procedure below
                        // included; each helper calls SaveChanges, so all of those writes are held
                        // in this one transaction and undone together by the rollback below.
                        var getPersonEncrypt = (from P in context.Persona
                                                join PP in context.Persona_Proceso
                                                on P.id_persona equals PP.id_persona
                                                where PP.id_persona_proceso == model.PersonProcessId
                                                select P
                                     ).SingleOrDefault();

                        // The person is found through the new process row; if none is found the
                        // property access throws and the catch rolls everything back.
                        getPersonEncrypt.primer_nombre = Encryption.Decrypt(getPersonEncrypt.primer_nombre);
                        getPersonEncrypt.apellido_paterno = Encryption.Decrypt(getPersonEncrypt.apellido_paterno);
                        getPersonEncrypt.apellido_materno = Encryption.Decrypt(getPersonEncrypt.apellido_materno);
                        getPersonEncrypt.fecha_nacimiento = Encryption.Decrypt(getPersonEncrypt.fecha_nacimiento);

                        // The key arrives encrypted and is decrypted only for the procedure call.
                        SQLKeyCode = Encryption.Decrypt(SQLKeyCode);

                        // The stored procedure receives the names and birth date in plain text
                        // together with the decrypted key, so the values read back from Persona
                        // are decrypted first; it runs in the transaction, so a failure here undoes
                        // the rows too.
                        context.PersonaEncriptadaInsUpd(getPersonEncrypt.id_persona, getPersonEncrypt.primer_nombre, getPersonEncrypt.apellido_paterno, getPersonEncrypt.apellido_materno, getPersonEncrypt.fecha_nacimiento, SQLKeyCode);
                        // Commit is the last step, so the returned id belongs to rows that are now
                        // stored.
                        transaction.Commit();
                        return model.PersonProcessId;
                    }
                    catch (Exception)
                    {
                        // Rolls back and rethrows with the original stack trace, so callers still
                        // see the failure.
                        transaction.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Registers the or update person.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="person">The person.</param>
        /// <param name="companyId">The company identifier.</param>
        /// <param name="SQLKeyCode">The sq l key code.</param>
        private static void RegisterOrUpdatePerson(Entities context, VM_Candidate person, int companyId, string SQLKeyCode)
        {
            // Matches only a non-deleted person (flag false or null) of the same company; an id
            // from another company or a deleted record finds nothing, so a new person is created.
            var updatePerson = context.Persona.Where(P => P.id_persona == person.PersonId && (P.eliminado == false || P.eliminado == null) && P.id_empresa == companyId).SingleOrDefault();

            if (updatePerson == null || updatePerson.id_persona == 0)
            {
                // These flags and the registration date are set only on creation; an update keeps
                // the stored values.
                updatePerson = new Persona()
                {
                    id_empresa = companyId,
                    bit_all = false,
                    bit_candidato = true,
                    bit_reporte_normalizacion = false,
                    bit_RH = false,
                    recurso_clave = false,
                    fecha_registro = DateTime.Now
                };
            }

            updatePerson.identificador_personal = person.Identifier;
            // Employee number and career are reset to empty on every save, new or existing.
            updatePerson.numero_empleado = "";
            // Empty names are stored as empty strings instead of being encrypted, so decrypting
            // later only sees real ciphertext or empty.
            updatePerson.primer_nombre = string.IsNullOrEmpty(person.NameFirst) ? string.Empty : Encryption.Encrypt(person.NameFirst);
            updatePerson.segundo_nombre = string.IsNullOrEmpty(person.NameSecond) ? string.Empty : Encryption.Encrypt(person.NameSecond);
            updatePerson.apellido_paterno = string.IsNullOrEmpty(person.LastNameFirst) ? string.Empty : Encryption.Encrypt(person.LastNameFirst);
            updatePerson.apellido_materno = string.IsNullOrEmpty(person.LastNameSecond) ? string.Empty : Encryption.Encrypt(person.LastNameSecond);
            updatePerson.correo_electronico = person.Email;
            updatePerson.domicilio_actual = person.Address;
            updatePerson.carrera = string.Empty;
            updatePerson.fecha_nacimiento = Encryption.Encrypt(person.BirthdayStr);
            updatePerson.telefono_particular = person.Telephone;
            updatePerson.recurso_clave = person.KeyResource;

            // The photo is replaced only when one is supplied; an update without a photo keeps the
            // old one.
            if (person.Photo != null)
            {
                updatePerson.fotografia = person.Photo;
            }

            var sex = person.Gender;
            // Stores only the first character of the gender's string form, e.g. a value whose text
            // is "Female" becomes "F"; an empty string form would throw.
            updatePerson.sexo = sex.ToString()[0].ToString();

            // Only a new person is added; an existing one is already tracked, so its changes are
            // saved without Add.
            if (updatePerson.id_persona == 0)
            {
                context.Persona.Add(updatePerson);
            }

            // Saving here assigns the generated id_persona to a new person, which the nationality
            // link and PersonId below need.
            context.SaveChanges();

            // Loading the collection first makes Clear remove the stored links, so the person ends
            // with just the selected nationality.
            if (person.NationalityId.HasValue)
            {
                // Se carga la variable en el contexto de la session
                context.Entry<Persona>(updatePerson).Collection(c => c.Nacionalidad).Load();
                // se busca la nacionalidad de id id_nacionalidad dentro del modelo Nacionalidad
                Nacionalidad nacionalidad = context.Nacionalidad.Where(w => w.Id_Nacionalidad == person.NationalityId).FirstOrDefault();
                if (updatePerson.Nacionalidad.Count() > 0)
                {
                    // eliminamos las nacionalidades anteriores
                    updatePerson.Nacionalidad.Clear();
                }
                // se agrega la nacionalidad encontrada dentro del modelo Nacionalidad
                updatePerson.Nacionalidad.Add(nacionalidad);

                context.SaveChanges();
            }

            UpdateHistoryPerson(updatePerson);

            // Writes the id back to the model; the process and language steps depend on it.
            person.PersonId = updatePerson.id_persona;

            RegisterOrUpdatePersonInfo(context, person);
        }

        /// <summary>
        /// Registers the or update person information.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="person">The person.</param>
        private static void RegisterOrUpdatePersonInfo(Entities context, VM_Candidate person)
        {
            // Reloads the person just saved; the context hands back the same tracked entity.
            var getRecord = context.Persona.Where(f => f.id_persona == person.PersonId).SingleOrDefault();

            // A 0 id means not chosen and is stored as a null reference, e.g. CityId 0 gives null
            // and CityId 15 gives 15.
            getRecord.id_universidad = person.SchoolId != 0 ? person.SchoolId : null;
            getRecord.id_titulo_profesional = person.CareerId != 0 ? person.CareerId : null;
            getRecord.id_escolaridad = person.LastSchoolGradeId != 0 ? person.LastSchoolGradeId : null;
            getRecord.id_ciudad_nacimiento = person.CityId != 0 ? person.CityId : (int?)null;
            getRecord.id_estado_civil = person.CivilStatusId != 0 ? person.CivilStatusId : null;

            context.SaveChanges();
        }

        /// <summary>
        /// Registers the or update process.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="model">The model.</param>
        /// <param name="recruiterId">The recruiter identifier.</param>
        private static void RegisterOrUpdateProcess(Entities context, VM_Candidate model, int? recruiterId)
        {
            // Status ids are looked up by code fragments; no match makes the property access
            // throw, and more than one match makes SingleOrDefault throw.
            var idEstatusPersona = context.Estatus_Persona.Where(e => e.codigo.Contains("DIA")).SingleOrDefault().id_estatus;
            var idEstatusProceso = context.Estatus_Proceso.Where(e => e.codigo.Contains("ABT")).SingleOrDefault().id_estatus_proceso;
            // The recruiter is stored as the user's person id, not the user id.
            var idPersonaReclutador = context.Usuario.Where(e => e.id_usuario == recruiterId).SingleOrDefault().id_persona;

            // Position 0 becomes null so no reference to a nonexistent position is saved; the
            // model keeps the null afterwards.
            if (model.JobPositionId == 0)
            {
                model.JobPositionId = null;
            }

            // A new process row is always added, even for an existing person, so each call opens a
            // fresh process.
            Persona_Proceso perProc = new Persona_Proceso();
            perProc.id_persona = model.PersonId;
            perProc.id_puesto = model.JobPositionId;
            // For a vacancy the string VacancyId is parsed, and non-numeric text throws and rolls
            // back; otherwise the folder id is used.
            perProc.id_vacante = (model.itisVacancy ? int.Parse(model.VacancyId) : model.FolderIdAdd);
            perProc.id_reclutador = idPersonaReclutador;
            perProc.id_estatus_persona = idEstatusPersona;
            perProc.id_estatus_proceso = idEstatusProceso;
            perProc.fecha_registro = DateTime.Now;
            perProc.envio_datos = 0;
            perProc.bit_contado = false;
            perProc.bit_recordado = false;
            perProc.bit_Evidencia = model.Evidence;
            perProc.bit_EvidenciaReq = model.EvidenceReq;
            perProc.bit_Interno = model.internalCandidate;
            context.Persona_Proceso.Add(perProc);
            // Saving assigns id_persona_proceso, which the bilingual row and the later steps need.
            context.SaveChanges();

            // The process row is brand new, so the bilingual row is normally missing and is
            // created; the else branch updates one if it exists.
            var perProcBil = context.Persona_Proceso_Bilingue.Where(p => p.id_persona_proceso == perProc.id_persona_proceso).SingleOrDefault();

            if (perProcBil == null)
            {
                Persona_Proceso_Bilingue newPerProcBil = new Persona_Proceso_Bilingue();
                newPerProcBil.id_persona_proceso = perProc.id_persona_proceso;
                newPerProcBil.bilingue = model.isBilingue;
                context.Persona_Proceso_Bilingue.Add(newPerProcBil);
            }
            else
            {
                perProcBil.bilingue = model.isBilingue;
            }

            context.SaveChanges();

            UpdatePersonProcessHistorical(context, perProc);
            // Later steps in RegisterOrUpdate read this id from the model.
            model.PersonProcessId = perProc.id_persona_proceso;
        }

        /// <summary>
        /// Registers the candidate tests.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="personProcessId">The person process identifier.</param>
        /// <param name="jobPositionId">The job position identifier.</param>
        /// <param name="selectedTests">The selected tests.</param>
        /// <param name="userId">The user identifier.</param>
        /// <param name="companyId">The company identifier.</param>
        private static void RegisterCandidateTests(Entities context, int personProcessId, int jobPositionId, string selectedTests, int userId, int companyId)
        {
            // A null string yields no tests; RegisterOrUpdate calls this only with non-empty text.
            var tests = selectedTests == null ? new List<TestsProfile>() : InputTests(selectedTests);

            foreach (var item in tests)
            {
                // Picks the questionnaire of the test whose useCleaverOperario flag is false; more
                // than one match throws, none gives id 0.
                var questionnaire = context.Cuestionario.Where(C => C.id_prueba == item.id_prueba && C.useCleaverOperario == false)
                                                        .Select(C => new { C.id_cuestionario })
                                                        .SingleOrDefault();

                int questionnaireId = questionnaire != null ? questionnaire.id_cuestionario : 0;

                // Each selected test creates one exam, scheduled now, active and not yet answered,
                // plus one row linking it to the process.
                Examen_persona exam = new Examen_persona();
                exam.id_cuestionario = questionnaireId;
                exam.fecha_programacion = DateTime.Now;
                exam.completada = false;
                exam.activa = true;
                exam.veces_contestado = 0;
                exam.interactive = item.interactive;
                exam.calculado = false;
                exam.contador_ediciones = 0;
                context.Examen_persona.Add(exam);
                // Saving inside the loop assigns the exam id, which the link row needs before it
                // can be added.
                context.SaveChanges();

                long examId = exam.id_examen_persona;

                Persona_Proceso_Examen perProcExam = new Persona_Proceso_Examen();
                perProcExam.id_persona_proceso = personProcessId;
                perProcExam.id_examen_persona = examId;
                perProcExam.fecha_registro = DateTime.Now;
                perProcExam.bit_retomado = false;
                context.Persona_Proceso_Examen.Add(perProcExam);
                context.SaveChanges();
            }
        }
    }
}
