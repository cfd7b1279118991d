/*
 * Reads and writes a candidate's personal data, languages and nationalities, and registers people
 * in processes for tracking, mostly as DataTables or id-to-name dictionaries. Each method opens
 * its own ElrerioDataContext, so no entity is shared between calls. Names, birth date, login and
 * company parameter values are stored encrypted: they are encrypted before they are written or
 * compared and decrypted when they are read back. Several members only pass their arguments to a
 * new ModelPsychometric or ModelJobPositions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// The company's universities, id and name, by name.
        /// </summary>
        public Dictionary<string, string> GetCurrentUniversityDictionary(int companyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The rows are ordered by name in SQL, listed with ToList, and only then turned
                // into a dictionary keyed by the university id as text. If the company has the
                // same university twice, the key repeats and ToDictionary throws.
                return (from EU in context.Empresa_Universidades
                        join U in context.Universidades on EU.id_universidad equals U.id_universidad
                        where EU.id_empresa == companyID
                        orderby U.nombre_universidad
                        select new { U.id_universidad, U.nombre_universidad }).ToList()
                       .ToDictionary(u => u.id_universidad.ToString(), u => u.nombre_universidad);
            }
        }

        /// <summary>
        /// Inserts the person (id_persona 0) or writes the given values (not null, not a type's default) over the stored
        /// row, names and birth date encrypted, and keeps its history; languages and nationalities, when given, replace the stored
        /// ones. Returns the stored person.
        /// </summary>
        public Persona UpdatePersonalInformation(Persona person, List<Idioma_Persona> languages, List<Persona_Nacionalidad> nationalities)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // For an insert, the caller's object is itself the stored entity. For an update,
                // stored is replaced below by the row the context tracks, and that row is what
                // gets returned.
                Persona stored = person;
                // These assignments encrypt the fields on the caller's object itself, so after the
                // call the caller holds encrypted names and birth date. BulkEditInformation relies
                // on this when it passes its own list.
                person.primer_nombre = Encrypt(person.primer_nombre);
                person.segundo_nombre = Encrypt(person.segundo_nombre);
                person.apellido_paterno = Encrypt(person.apellido_paterno);
                person.apellido_materno = Encrypt(person.apellido_materno);
                person.fecha_nacimiento = Encrypt(person.fecha_nacimiento);
                if (person.id_persona == 0)
                    context.Persona.InsertOnSubmit(person);
                else
                {
                    // Single throws when no row has the id, so a nonzero id must already exist.
                    stored = context.Persona.Single(p => p.id_persona == person.id_persona);
                    // SetBoxedValue takes the instance by ref as an object, so the tracked row is
                    // boxed once here and written through this reference.
                    object target = stored;
                    // Only mapped columns that are neither the key nor associations are copied, so
                    // related rows are never reassigned through this loop.
                    foreach (var member in context.Mapping.GetMetaType(typeof(Persona)).PersistentDataMembers.Where(m => !m.IsPrimaryKey && !m.IsAssociation))
                    {
                        object value = member.MemberAccessor.GetBoxedValue(person);
                        // A value is skipped when it is null or equal to its type's default. For
                        // example, an int 0 or a bool false on the incoming person leaves the
                        // stored value as it was, so this path cannot clear a field or set it to 0
                        // or false.
                        if (value != null && !(member.Type.IsValueType && value.Equals(Activator.CreateInstance(member.Type))))
                            member.MemberAccessor.SetBoxedValue(ref target, value);
                    }
                }
                // The language and nationality rows below are keyed by stored.id_persona, read
                // only after this first submit.
                context.SubmitChanges();
                // A null list leaves the stored rows as they are. An empty list deletes them all
                // and inserts nothing.
                if (languages != null)
                {
                    context.Idioma_Persona.DeleteAllOnSubmit(context.Idioma_Persona.Where(l => l.id_persona == stored.id_persona));
                    // New rows are built with only the listed fields copied and id_persona taken
                    // from stored, so an id the caller put on a list item is ignored.
                    context.Idioma_Persona.InsertAllOnSubmit(languages.Select(l => new Idioma_Persona { id_persona = stored.id_persona, id_idioma = l.id_idioma, id_evaluacion = l.id_evaluacion, puntaje = l.puntaje, EsNativo = l.EsNativo, EsPorcentaje = l.EsPorcentaje }));
                }
                if (nationalities != null)
                {
                    context.Persona_Nacionalidad.DeleteAllOnSubmit(context.Persona_Nacionalidad.Where(n => n.id_persona == stored.id_persona));
                    context.Persona_Nacionalidad.InsertAllOnSubmit(nationalities.Select(n => new Persona_Nacionalidad { id_persona = stored.id_persona, id_nacionalidad = n.id_nacionalidad }));
                }
                // The deletes and inserts of both lists go out in this one submit.
                context.SubmitChanges();
                // This is the same history update that Historia_Persona_UpdateHistory calls. It
                // gets this context and the saved row, so the history takes the values written
                // above.
                new global::Model.WebServices.ModelProcessWS().UpdPersonHistory(context, stored);
                return stored;
            }
        }

        /// <summary>
        /// See ModelPsychometric.GetAllTestCodes.
        /// </summary>
        public DataTable GetAllTestCodes(int personProcessID, string abbreviation)
        {
            // Each call creates a new ModelPsychometric and returns its result unchanged.
            return new ModelPsychometric().GetAllTestCodes(personProcessID, abbreviation);
        }

        /// <summary>
        /// See ModelPsychometric.ObtenerTopeRendimiento.
        /// </summary>
        public int ObtenerTopeRendimiento(int CompanyId)
        {
            return new ModelPsychometric().ObtenerTopeRendimiento(CompanyId);
        }

        /// <summary>
        /// The person's nationalities: id_nacionalidad and its texto in the language.
        /// </summary>
        public DataTable GetNationalitiesInformation(int personID, int languageID)
        {
            // Only nationalities with a text in the given language are returned. Because the join
            // is inner, one without a translation is left out.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // id_texto_nacionalidad is compared with the text form of the nullable id_texto,
                // so both sides of the join are strings.
                return (from PN in context.Persona_Nacionalidad
                        join N in context.Nacionalidad on PN.id_nacionalidad equals N.Id_Nacionalidad
                        join TI in context.Texto_idioma on N.id_texto_nacionalidad equals TI.id_texto.Value.ToString()
                        where PN.id_persona == personID && TI.id_idioma == languageID
                        select new { id_nacionalidad = N.Id_Nacionalidad, TI.texto }).ToList().AsDataTable();
            }
        }

        /// <summary>
        /// The person's languages: id_idioma, nombre (in the language when translated), the level
        /// (id_nivel, nivel), puntaje and the nativo and porcentaje flags.
        /// </summary>
        public DataTable GetLanguagesInformation(int personID, int languageID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The evaluation join is a left join (into plus DefaultIfEmpty), with
                // E.id_evaluacion cast to int? to match the nullable IP.id_evaluacion. A language
                // with no evaluation still appears, with a null nivel. A language missing from
                // Idioma_Catalogo is dropped by the inner join.
                return (from IP in context.Idioma_Persona
                        join IC in context.Idioma_Catalogo on IP.id_idioma equals IC.id_idioma
                        join E in context.Idioma_Evaluaciones on IP.id_evaluacion equals (int?)E.id_evaluacion into evaluations
                        from E in evaluations.DefaultIfEmpty()
                        where IP.id_persona == personID
                        select new
                        {
                            // nombre is the translated text in languageID when there is one;
                            // otherwise it falls back to the catalog's own nombre.
                            IP.id_idioma,
                            nombre = context.Texto_idioma.Where(t => t.id_texto == IC.id_texto && t.id_idioma == languageID).Select(t => t.texto).FirstOrDefault() ?? IC.nombre,
                            id_nivel = IP.id_evaluacion,
                            nivel = E.descripcion,
                            IP.puntaje,
                            nativo = IP.EsNativo,
                            porcentaje = IP.EsPorcentaje
                        }).ToList().AsDataTable();
            }
        }

        /// <summary>
        /// Registers the person in the process (vacancy or event) with the job position and the
        /// recruiter, open and in diagnosis, when personProcessID is 0, else moves the process to
        /// them; returns the process id.
        /// </summary>
        public int PersonProcessSave(int personProcessID, int personID, int processID, int? jobPositionID, int? recruiterID, int actionType, int personProcessIDCopy, bool bilingual)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // A new process starts in person status EnProceso and search status
                // AbiertoYAbierto, registered now. An existing id goes through Single, which
                // throws when no row has it.
                Persona_Proceso pp = personProcessID == 0 ? new Persona_Proceso { id_persona = personID, id_estatus_persona = (int)BasePuestos.EstatusPersonaVacante.EnProceso, id_estatus_proceso = (int)BasePuestos.EstatusBusqueda.AbiertoYAbierto, fecha_registro = DateTime.Now }
                                                          : context.Persona_Proceso.Single(p => p.id_persona_proceso == personProcessID);
                // These three fields are overwritten on both paths. A null recruiterID or
                // jobPositionID clears the stored value.
                pp.id_vacante = processID;
                pp.id_puesto = jobPositionID;
                pp.id_reclutador = recruiterID;
                if (personProcessID == 0)
                    context.Persona_Proceso.InsertOnSubmit(pp);
                // The returned id is read after the submit, so a new process returns the id the
                // saved row holds.
                context.SubmitChanges();
                return pp.id_persona_proceso;
            }
        }

        /// <summary>
        /// The company's people in processes (ModelPsychometric.GetPersonalInformationByPersonID
        /// rows), of the process and person when given, whose full name contains name.
        /// </summary>
        public DataTable SearchPerson(int? personProcessID, int? personID, int companyID, string name, int userPersonID)
        {
            ModelPsychometric psychometric = new ModelPsychometric();
            List<int> processes;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The company and the optional process and person ids are filtered in SQL. The
                // name match runs in memory after ToList, on GetFullName of the fetched parts. A
                // null or empty name matches everyone, because IndexOf of an empty string returns
                // 0.
                processes = (from P in context.Persona
                             join PP in context.Persona_Proceso on P.id_persona equals PP.id_persona
                             where P.id_empresa == companyID && (personProcessID == null || PP.id_persona_proceso == personProcessID) && (personID == null || P.id_persona == personID)
                             select new { PP.id_persona_proceso, P.primer_nombre, P.segundo_nombre, P.apellido_paterno, P.apellido_materno }).ToList()
                            .Where(p => GetFullName(p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno).IndexOf(name ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0)
                            .Select(p => p.id_persona_proceso).ToList();
            }
            // The table for id 0 is the starting table, and each matching process's table is
            // merged into it. A person in two processes gives two merges.
            DataTable result = psychometric.GetPersonalInformationByPersonID(0, companyID);
            foreach (int id in processes)
                result.Merge(psychometric.GetPersonalInformationByPersonID(id, companyID));
            return result;
        }

        /// <summary>
        /// The job position of the vacancy.
        /// </summary>
        public int? GetJobPositionByVacancyID(int vacancyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Returns null both when the vacancy does not exist and when it has no position.
                return context.Vacante.Where(v => v.id_vacante == vacancyID).Select(v => v.id_puesto).FirstOrDefault();
            }
        }

        /// <summary>
        /// Whether a user of the company has the login.
        /// </summary>
        public bool ExistUserName(string userName, int companyID)
        {
            // Logins are compared in their encrypted form, so this match depends on Encrypt giving
            // the same text for the same login.
            string login = Encrypt(userName);
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Usuario.Any(u => u.login == login && u.id_empresa == companyID);
            }
        }

        /// <summary>
        /// Takes one from the company's limit of people to evaluate (limite_evaluados) when it is
        /// above 0 (-1 is no limit).
        /// </summary>
        public void UpdateParameterLimit(int companyID)
        {
            // The parameter name is stored encrypted, so the lookup compares it with the encrypted
            // name.
            string name = Encrypt("limite_evaluados");
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Single throws when the company has no such parameter or has more than one.
                Empresa_Parametros_Empresa parameter = (from EPM in context.Empresa_Parametros_Empresa
                                                        join P in context.Parametros_Empresa on EPM.id_parametro equals P.id_parametro
                                                        where EPM.id_empresa == companyID && P.nombre_parametro == name
                                                        select EPM).Single();
                // The decrypted value must parse as an int, or int.Parse throws.
                int limit = int.Parse(Decrypt(parameter.valor));
                // Only values above 0 change. For example, 3 becomes 2 and 1 becomes 0. 0 and -1
                // are left as they are, and then nothing is submitted.
                if (limit > 0)
                {
                    parameter.valor = Encrypt((limit - 1).ToString());
                    context.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Writes the people's names, gender, marital status, career, school, last job and cities
        /// (UpdatePersonalInformation) when update; returns those values of the people, with the
        /// cities' paths.
        /// </summary>
        public DataTable BulkEditInformation(List<Persona> people, bool update)
        {
            // Each person is saved through UpdatePersonalInformation in its own context, with null
            // lists, so their languages and nationalities stay unchanged.
            if (update)
                foreach (Persona person in people)
                    UpdatePersonalInformation(person, null, null);
            // The ids are read after the saves, from the same objects, so a person inserted above
            // contributes the id its saved row holds.
            List<int> ids = people.Select(p => p.id_persona).ToList();
            ModelPsychometric psychometric = new ModelPsychometric();
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Rows are fetched first and shaped in memory, because Decrypt and GetLocationPath
                // run on each row. A city path is null when its city id is null.
                return context.Persona.Where(p => ids.Contains(p.id_persona)).ToList().Select(p => new
                {
                    p.id_persona,
                    primer_nombre = Decrypt(p.primer_nombre),
                    segundo_nombre = Decrypt(p.segundo_nombre),
                    apellido_paterno = Decrypt(p.apellido_paterno),
                    apellido_materno = Decrypt(p.apellido_materno),
                    p.sexo,
                    p.id_estado_civil,
                    p.id_titulo_profesional,
                    p.institucion_educativa,
                    p.ultimo_puesto,
                    p.ultima_empresa,
                    p.id_ciudad_actual,
                    ciudad_actual = p.id_ciudad_actual == null ? null : psychometric.GetLocationPath(p.id_ciudad_actual.Value, false),
                    p.id_ciudad_nacimiento,
                    ciudad_nacimiento = p.id_ciudad_nacimiento == null ? null : psychometric.GetLocationPath(p.id_ciudad_nacimiento.Value, false),
                    p.id_ciudad_institucion,
                    ciudad_institucion = p.id_ciudad_institucion == null ? null : psychometric.GetLocationPath(p.id_ciudad_institucion.Value, false)
                }).AsDataTable();
            }
        }

        /// <summary>
        /// See ModelJobPositions.GetJobPositionsDDLProcesos.
        /// </summary>
        public Dictionary<string, string> GetJobPositionsDDLProcesos(int companyID, int? administrativeElementID, int? levelID, bool? generic, bool forConsultancy, string SelectedCompanies = "")
        {
            // Creates a new ModelJobPositions on each call and passes the arguments straight
            // through.
            return new ModelJobPositions().GetJobPositionsDDLProcesos(companyID, administrativeElementID, levelID, generic, forConsultancy, SelectedCompanies);
        }

        /// <summary>
        /// See ModelJobPositions.GetOrganizationalLevels.
        /// </summary>
        public DataTable GetOrganizationalLevels(int companyID, bool allLevels)
        {
            // Creates a new ModelJobPositions on each call and passes the arguments straight
            // through.
            return new ModelJobPositions().GetOrganizationalLevels(companyID, allLevels);
        }

        /// <summary>
        /// See ModelJobPositions.GetFilters.
        /// </summary>
        public DataTable GetFilters(int personID, bool isForJobPositions)
        {
            // Creates a new ModelJobPositions on each call and passes the arguments straight
            // through.
            return new ModelJobPositions().GetFilters(personID, isForJobPositions);
        }

        /// <summary>
        /// See ModelJobPositions.SaveFilter.
        /// </summary>
        public void SaveFilter(int personID, string filterCode, string filterName, bool isForJobPositions)
        {
            // Creates a new ModelJobPositions on each call and passes the arguments straight
            // through.
            new ModelJobPositions().SaveFilter(personID, filterCode, filterName, isForJobPositions);
        }

        /// <summary>
        /// See ModelJobPositions.DeleteFilter.
        /// </summary>
        public void DeleteFilter(int filterID)
        {
            // Creates a new ModelJobPositions on each call and passes the arguments straight
            // through.
            new ModelJobPositions().DeleteFilter(filterID);
        }

        /// <summary>
        /// GetPersonalInformation over every company (the central corporate schema), or the given
        /// one.
        /// </summary>
        public DataTable GetPersonalInformationSchemaCorp(string personalIdentifier, string firstName, string middleName, string firstLastName, string secondLastName, DateTime? birthday, string email, string gender, int? companyID, int? personID)
        {
            List<int> companies;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // A null companyID selects every company. A given one yields at most one id.
                companies = context.Empresa.Where(e => companyID == null || e.id_empresa == companyID).Select(e => e.id_empresa).ToList();
            }
            // With no companies, the result is an empty table with no columns.
            DataTable result = new DataTable();
            // The birthday is passed as ToShortDateString text, which follows the current
            // culture's date format. Each company's table is merged into the result in turn.
            foreach (int company in companies)
                result.Merge(GetPersonalInformation(personalIdentifier, firstName, middleName, firstLastName, secondLastName, birthday == null ? null : birthday.Value.ToShortDateString(), email, gender, company, personID));
            return result;
        }

        /// <summary>
        /// The vacancy's recruiters (GetRecruitersDataGroup).
        /// </summary>
        public Dictionary<string, string> GetRecruitersData(int companyID, int vacancyID)
        {
            // Passes the arguments to GetRecruitersDataGroup and returns its dictionary unchanged.
            return GetRecruitersDataGroup(companyID, vacancyID);
        }

        /// <summary>
        /// The organizational level of the job position, or of the vacancy's when no position is
        /// given: id_nivel_organizacional, useCleaverOperario of the level's active
        /// configuration for the company, bilingue.
        /// </summary>
        public DataTable GetOrganizationalLevelByPosition(int companyID, int? jobPositionID, int? vacantID, bool isEvent)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The vacancy's position is looked up only when jobPositionID is null. A missing
                // vacancy or position leaves positionID null.
                int? positionID = jobPositionID ?? context.Vacante.Where(v => v.id_vacante == vacantID).Select(v => v.id_puesto).FirstOrDefault();
                return (from P in context.Puesto
                        join N in context.Nivel_Organizacional on P.id_nivel_organizacional equals N.id_nivel_organizacional
                        where P.id_puesto == positionID
                        select new
                        {
                            // useCleaverOperario comes from the first active configuration of the
                            // level for the company, with no order given, and is false when there
                            // is none or it is null. bilingue is also false when null.
                            N.id_nivel_organizacional,
                            useCleaverOperario = (from NCP in context.Nivel_Configuracion_Psi
                                                  join CP in context.Configuracion_Psi on NCP.id_configuracion_psi equals CP.id_configuracion_psi
                                                  where NCP.id_nivel_organizacional == N.id_nivel_organizacional && NCP.id_empresa == companyID && NCP.bit_activa == true
                                                  select CP.useCleaverOperario).FirstOrDefault() ?? false,
                            bilingue = N.bilingue ?? false
                        }).ToList().AsDataTable();
            }
        }
    }
}
