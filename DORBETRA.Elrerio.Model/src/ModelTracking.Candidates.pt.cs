/*
 * Reads and writes for tracking one vacancy. It lists the vacancy's candidates with their test and
 * interview progress, tells whether a user is a recruiter or the general responsible, and
 * summarizes the vacancy per recruiter. It also searches the company's people for matches,
 * registers a person in a vacancy and hands a recruiter's part to someone else.
 * GetPeopleOfRecruiterRows feeds both the counter and the paged table, so both apply the same
 * filters, and GetPersonalInformation falls back to GetPersonRow. Each method opens its own data
 * context and disposes it before returning.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// A vacancy's candidates as its recruiters and general responsible see them.
    /// </summary>
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// The vacancy's processes of the recruiter (every one when 0) registered between the dates, of the person status,
        /// whose decrypted full name contains name; names decrypted, with the tests and interviews done and programmed.
        /// </summary>
        private List<Dictionary<string, object>> GetPeopleOfRecruiterRows(int recruiterID, string name, DateTime? beginDate, DateTime? endDate, int? statusID, int vacantID)
        {
            // Adding a day and comparing with a strict "<" makes the end date inclusive: an end
            // date at midnight becomes the next midnight, so processes registered at any hour of
            // the end day are kept.
            DateTime? endLimit = endDate == null ? (DateTime?)null : endDate.Value.AddDays(1);
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Filtering, ordering (newest registration first) and the four per-process counts
                // are built into the query before ToList; decryption and the name filter then run
                // in memory over every row the query returns.
                var people = (from pp in context.Persona_Proceso
                              join p in context.Persona on pp.id_persona equals p.id_persona
                              join ep in context.Estatus_Proceso on pp.id_estatus_proceso equals ep.id_estatus_proceso
                              where pp.id_vacante == vacantID && (recruiterID == 0 || pp.id_reclutador == recruiterID)
                                 && (beginDate == null || pp.fecha_registro >= beginDate) && (endLimit == null || pp.fecha_registro < endLimit)
                                 && (statusID == null || pp.id_estatus_persona == statusID)
                              orderby pp.fecha_registro descending
                              select new
                              {
                                  // proceso_activo is true only when the process status code is
                                  // "ABT"; completed exams count as done tests, and interviews
                                  // whose bit_activo is false count as done interviews.
                                  pp.id_persona_proceso, p.id_persona, p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno, p.sexo, p.bit_candidato,
                                  proceso_activo = ep.codigo == "ABT", pp.id_estatus_persona,
                                  total_pruebas = context.Persona_Proceso_Examen.Count(x => x.id_persona_proceso == pp.id_persona_proceso),
                                  actual_pruebas = (from x in context.Persona_Proceso_Examen join e in context.Examen_persona on x.id_examen_persona equals e.id_examen_persona
                                                    where x.id_persona_proceso == pp.id_persona_proceso && e.completada == true select x).Count(),
                                  total_entrevistas = context.Persona_Proceso_Entrevista.Count(x => x.id_persona_proceso == pp.id_persona_proceso),
                                  actual_entrevistas = (from x in context.Persona_Proceso_Entrevista join e in context.Entrevista on x.id_entrevista equals e.id_entrevista
                                                        where x.id_persona_proceso == pp.id_persona_proceso && !e.bit_activo select x).Count()
                              }).ToList();
                // Names can only be searched once decrypted, so the name filter runs here on the
                // built rows. Empty middle or second last names stay empty rather than being
                // decrypted. With 3 of 4 tests done the percentage is 75; a total of zero gives 0
                // instead of dividing by zero.
                return people.Select(p => new Dictionary<string, object>
                {
                    { "id_persona_proceso", p.id_persona_proceso }, { "id_persona", p.id_persona }, { "primer_nombre", Decrypt(p.primer_nombre) },
                    { "segundo_nombre", string.IsNullOrEmpty(p.segundo_nombre) ? string.Empty : Decrypt(p.segundo_nombre) }, { "apellido_paterno", Decrypt(p.apellido_paterno) },
                    { "apellido_materno", string.IsNullOrEmpty(p.apellido_materno) ? string.Empty : Decrypt(p.apellido_materno) }, { "sexo", p.sexo }, { "bit_candidato", p.bit_candidato },
                    { "proceso_activo", p.proceso_activo }, { "seleccionado", p.id_estatus_persona == (int)PersonStatusCode.CON },
                    { "total_pruebas", p.total_pruebas }, { "actual_pruebas", p.actual_pruebas }, { "porcentaje_avance_psicometria", p.total_pruebas == 0 ? 0d : p.actual_pruebas * 100d / p.total_pruebas },
                    { "total_entrevistas", p.total_entrevistas }, { "actual_entrevistas", p.actual_entrevistas }, { "porcentaje_avance_entrevista", p.total_entrevistas == 0 ? 0d : p.actual_entrevistas * 100d / p.total_entrevistas }
                }).Where(p => string.IsNullOrEmpty(name) || JoinName(p["primer_nombre"], p["segundo_nombre"], p["apellido_paterno"], p["apellido_materno"]).IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            }
        }

        /// <summary>
        /// Joins the four name parts for the name search.
        /// </summary>
        private static string JoinName(object first, object middle, object last, object secondLast)
        {
            // Null or empty parts are dropped, so "Ana", "", "Ruiz", "" gives "Ana Ruiz" with a
            // single space and a search for "Ana Ruiz" still matches.
            return string.Join(" ", new[] { first, middle, last, secondLast }.Select(x => (x ?? string.Empty).ToString()).Where(x => x.Length > 0));
        }

        /// <summary>
        /// How many processes GetPeopleOfRecruiter finds.
        /// </summary>
        public int GetPeopleOfRecruiterCounter(int recruiterID, string name, DateTime? beginDate, DateTime? endDate, int? statusID, int vacantID)
        {
            // Builds, decrypts and filters every matching row just to count them.
            return GetPeopleOfRecruiterRows(recruiterID, name, beginDate, endDate, statusID, vacantID).Count;
        }

        /// <summary>
        /// One page (from 1) of the recruiter's candidates in the vacancy (see GetPeopleOfRecruiterRows).
        /// </summary>
        public DataTable GetPeopleOfRecruiter(int recruiterID, string name, DateTime? beginDate, DateTime? endDate, int? statusID, int vacantID, int currentPage, int maxRows)
        {
            // With no rows the table comes back without columns.
            DataTable result = new DataTable();
            var rows = GetPeopleOfRecruiterRows(recruiterID, name, beginDate, endDate, statusID, vacantID);
            if (rows.Count == 0) return result;
            // Column names and types come from the first row; each row's values are added in its
            // own dictionary's order, which matches because every row is built by the same
            // initializer.
            foreach (var column in rows[0]) result.Columns.Add(column.Key, column.Value.GetType());
            // Page numbers below 1 act as page 1; page 3 with 20 rows per page skips 40 rows and
            // takes the next 20.
            foreach (var row in rows.Skip((Math.Max(currentPage, 1) - 1) * maxRows).Take(maxRows))
                result.Rows.Add(row.Values.ToArray());
            return result;
        }

        /// <summary>
        /// The organizational level of the job position, or of the vacancy's when the position is 0: id_nivel_organizacional, biligue.
        /// </summary>
        public DataTable GetOrganizationalLevelByPosition(int companyID, int jobPositionID, int vacantID, bool isEvent)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The vacancy's position is looked up only when jobPositionID is 0.
                int? positionID = jobPositionID != 0 ? jobPositionID : context.Vacante.Where(v => v.id_vacante == vacantID).Select(v => v.id_puesto).FirstOrDefault();
                // Returns one row per matching position; a null bilingual flag is reported as
                // false.
                return (from p in context.Puesto
                        join n in context.Nivel_Organizacional on p.id_nivel_organizacional equals n.id_nivel_organizacional
                        where p.id_puesto == positionID
                        select new { n.id_nivel_organizacional, biligue = n.bilingue ?? false }).AsDataTable();
            }
        }

        /// <summary>
        /// The role codes the company shares documents with, '|' between them.
        /// </summary>
        public string GetpermissionShareDocuments(int companyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Only active rows of the company count; codes "ADM" and "SUP" give "ADM|SUP".
                return string.Join("|", context.Configuracion_Compartir_Documentos.Where(c => c.id_empresa == companyID && c.bit_activo).Select(c => c.codigo_rol).ToList());
            }
        }

        /// <summary>
        /// The user's recruiter id in the vacancy, 0 when the user does not recruit for it.
        /// </summary>
        public int IsRecruiterAuthorized(int userID, int vacantID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // FirstOrDefault on an int gives 0 when the user's person is not a recruiter of
                // the vacancy.
                return (from u in context.Usuario
                        join r in context.Reclutador on u.id_persona equals r.id_persona
                        where u.id_usuario == userID && r.id_vacante == vacantID
                        select r.id_reclutador).FirstOrDefault();
            }
        }

        /// <summary>
        /// The user's person id when the user is the vacancy's general responsible, else null.
        /// </summary>
        public int? IsResponsibleAuthorized(int userID, int vacantID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The cast to int? makes a non-match return null rather than 0.
                return (from u in context.Usuario
                        join v in context.Vacante on u.id_persona equals v.id_responsable
                        where u.id_usuario == userID && v.id_vacante == vacantID
                        select (int?)u.id_persona).FirstOrDefault();
            }
        }

        /// <summary>
        /// The vacancy with its recruiters, one row each (only the person's own row when the person recruits for it; one row
        /// without recruiter when it has none).
        /// </summary>
        public DataTable GetVacantInformationByRecruit(int personID, int vacantID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The vacancy and its recruiters are read once; narrowing and pairing then happen
                // in memory.
                var vacancy = context.Vacante_View.Where(v => v.id_vacante == vacantID).ToList();
                var recruiters = context.ReclutadorView.Where(r => r.id_vacante == vacantID).ToList();
                // When the person is one of the recruiters only their rows remain; otherwise every
                // recruiter is kept.
                if (recruiters.Any(r => r.id_persona == personID)) recruiters = recruiters.Where(r => r.id_persona == personID).ToList();
                // DefaultIfEmpty yields a single null recruiter when there are none, so the
                // vacancy still gives one row with its own figures.
                return (from v in vacancy
                        from r in recruiters.DefaultIfEmpty()
                        select new
                        {
                            // Each figure comes from the recruiter row when there is one and from
                            // the vacancy otherwise; a null progress becomes 0. Names are fetched
                            // per row through the open context.
                            v.id_vacante, v.id_estatus, v.fast_tracking, v.id_requisicion, v.nombre_puesto, nombre_responsable = GetPersonName(context, v.id_responsable),
                            fecha_meta_vacante = v.fecha_meta, dias_transcurridos = r == null ? v.dias_transcurridos : r.dias_transcurridos, dias_totales = r == null ? v.total_dias : r.total_dias,
                            porcentaje_avance = r == null ? v.porcentaje_avance ?? 0 : r.porcentaje_avance ?? 0, id_persona = r == null ? 0 : r.id_persona,
                            nombre_reclutador = r == null ? string.Empty : GetPersonName(context, r.id_persona), fecha_meta = r == null ? v.fecha_meta : r.fecha_meta,
                            recursos_asignados = r == null ? v.total_plazas : r.total_plazas, recursos_contratados = r == null ? v.plazas_cubiertas : r.plazas_cubiertas
                        }).AsDataTable();
            }
        }

        /// <summary>
        /// The person's parts in the vacancy: isGeneral 1 as general responsible, 0 as recruiter; responsable the person id.
        /// </summary>
        public DataTable GetVacantRol(int vacantID, int personID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // A person who is the general responsible yields one row with isGeneral 1.
                var roles = context.Vacante.Where(v => v.id_vacante == vacantID && v.id_responsable == personID).Select(v => new { isGeneral = 1, responsable = personID }).ToList();
                // Both queries project the same anonymous shape, so recruiter rows can be
                // appended; a person with both parts gets two rows, and one with neither gets an
                // empty table.
                roles.AddRange(context.Reclutador.Where(r => r.id_vacante == vacantID && r.id_persona == personID).Select(r => new { isGeneral = 0, responsable = r.id_persona }).ToList());
                return roles.AsDataTable();
            }
        }

        /// <summary>
        /// The company's people registered with the identifier or e-mail, or with the same names, birth date and gender; with
        /// every criterion empty, the person's own row (GetPersonRow).
        /// </summary>
        public DataTable GetPersonalInformation(string personalIdentifier, string firstName, string middleName, string firstLastName, string secondLastName, string birthday, string email, string gender, int companyID, int? personID)
        {
            // A given personID with every criterion null or empty returns that person's full row
            // instead of a search.
            if (personID != null && new[] { personalIdentifier, firstName, middleName, firstLastName, secondLastName, birthday, email, gender }.All(string.IsNullOrEmpty))
                return GetPersonRow(personID.Value, companyID);
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Only the company's people, narrowed to personID when it is given, are read;
                // matching happens after decryption in memory.
                var people = context.Persona.Where(p => p.id_empresa == companyID && (personID == null || p.id_persona == personID))
                    .Select(p => new { p.id_persona, p.identificador_personal, p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno, p.fecha_nacimiento, p.correo_electronico, p.sexo }).ToList();
                // Treats null as empty and ignores case and surrounding spaces, so " ana " equals
                // "ANA".
                Func<string, string, bool> same = (a, b) => string.Equals((a ?? string.Empty).Trim(), (b ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
                // A person matches on a given identifier, on a given e-mail, or on all four names,
                // where a null birthday or empty gender is not checked. Identifier and e-mail are
                // compared as stored, while names and birth date are decrypted first.
                return people.Select(p => new
                {
                    p.id_persona, p.identificador_personal, primer_nombre = Decrypt(p.primer_nombre), segundo_nombre = string.IsNullOrEmpty(p.segundo_nombre) ? string.Empty : Decrypt(p.segundo_nombre),
                    apellido_paterno = Decrypt(p.apellido_paterno), apellido_materno = string.IsNullOrEmpty(p.apellido_materno) ? string.Empty : Decrypt(p.apellido_materno),
                    fecha_nacimiento = string.IsNullOrEmpty(p.fecha_nacimiento) ? string.Empty : Decrypt(p.fecha_nacimiento), p.correo_electronico, p.sexo
                }).Where(p => (!string.IsNullOrEmpty(personalIdentifier) && same(p.identificador_personal, personalIdentifier)) || (!string.IsNullOrEmpty(email) && same(p.correo_electronico, email))
                           || (same(p.primer_nombre, firstName) && same(p.segundo_nombre, middleName) && same(p.apellido_paterno, firstLastName) && same(p.apellido_materno, secondLastName)
                               && (birthday == null || same(p.fecha_nacimiento, birthday)) && (string.IsNullOrEmpty(gender) || same(p.sexo, gender)))).AsDataTable();
            }
        }

        /// <summary>
        /// The company's person, names and birth date decrypted, with the paths of its cities (GetLocationPath), the job position
        /// and vacancy of its latest process and its active place.
        /// </summary>
        private DataTable GetPersonRow(int personID, int companyID)
        {
            // Resolves a city to its location path; a null city gives null, and the flag chooses
            // between the ids_ and the name columns.
            ModelPsychometric psychometric = new ModelPsychometric();
            Func<int?, bool, string> path = (cityID, ids) => cityID == null ? null : psychometric.GetLocationPath(cityID.Value, ids);
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Only the most recently registered process of the person supplies position and
                // vacancy; none leaves them null.
                var process = context.Persona_Proceso_PeopleInformation_View.Where(v => v.id_persona == personID).OrderByDescending(v => v.fecha_registro)
                    .Select(v => new { v.puesto, v.id_puesto, v.nombre_vacante }).FirstOrDefault();
                // The int? cast makes a person with no active place get null instead of 0.
                int? placeID = context.ExecuteQuery<int>("SELECT id_plaza FROM [ElrerioUser].[Plaza_Persona] WHERE id_persona = {0} AND bit_activo = {1}", personID, true).Select(x => (int?)x).FirstOrDefault();
                // The company filter makes a person of another company return an empty table. The
                // photo's binary value is copied into a byte array for the table.
                return context.Persona.Where(p => p.id_persona == personID && p.id_empresa == companyID).ToList().Select(p => new
                {
                    p.id_empresa, p.id_persona, p.identificador_personal, primer_nombre = Decrypt(p.primer_nombre), segundo_nombre = Decrypt(p.segundo_nombre),
                    apellido_paterno = Decrypt(p.apellido_paterno), apellido_materno = Decrypt(p.apellido_materno), fecha_nacimiento = Decrypt(p.fecha_nacimiento), p.sexo,
                    p.id_estado_civil, p.telefono_movil, p.telefono_particular, p.correo_electronico, p.domicilio_actual, p.id_escolaridad, p.id_titulo_profesional,
                    p.institucion_educativa, p.carrera, p.id_universidad, p.referido_por, p.ultima_empresa, p.ultimo_puesto, p.bit_candidato, p.bit_RH, p.bit_autoriza,
                    p.numero_empleado, p.fecha_registro, p.facebook, p.twitter, fotografia = p.fotografia == null ? null : p.fotografia.ToArray(),
                    ids_ciudad_nacimiento = path(p.id_ciudad_nacimiento, true), ciudad_nacimiento = path(p.id_ciudad_nacimiento, false),
                    ids_ciudad_actual = path(p.id_ciudad_actual, true), ciudad_actual = path(p.id_ciudad_actual, false),
                    ids_ciudad_institucion = path(p.id_ciudad_institucion, true), ciudad_institucion = path(p.id_ciudad_institucion, false),
                    puesto = process == null ? null : process.puesto, id_puesto = process == null ? null : process.id_puesto,
                    nombre_vacante = process == null ? null : process.nombre_vacante, id_plaza = placeID
                }).AsDataTable();
            }
        }

        /// <summary>
        /// Registers the person (a new candidate of the company, with the searchable copy of its names, when personID is 0) in the
        /// vacancy with the recruiter, open and in diagnosis; returns the new process id.
        /// </summary>
        public int SavePersonProcess(int personID, string personalIdentifier, string firstName, string middleName, string firstLastName, string secondLastName, string gender, DateTime? birthday, string email, int recruiterID, int companyID, int vacantID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // personID 0 means the person must first be created as a candidate of the company.
                if (personID == 0)
                {
                    Persona person = new Persona
                    {
                        identificador_personal = personalIdentifier, primer_nombre = Encrypt(firstName), segundo_nombre = string.IsNullOrEmpty(middleName) ? null : Encrypt(middleName),
                        apellido_paterno = Encrypt(firstLastName), apellido_materno = string.IsNullOrEmpty(secondLastName) ? null : Encrypt(secondLastName), sexo = gender,
                        fecha_nacimiento = birthday == null ? null : Encrypt(birthday.Value.ToString("dd/MM/yyyy")), correo_electronico = email, fecha_registro = DateTime.Now,
                        bit_candidato = true, bit_RH = false, bit_all = false, bit_reporte_normalizacion = false, id_empresa = companyID
                    };
                    context.Persona.InsertOnSubmit(person);
                    // Submitting here assigns the new id_persona, which both the stored procedure
                    // call and the process need.
                    context.SubmitChanges();
                    personID = person.id_persona;
                    // Writes the searchable copy from the plain names and the decrypted birth
                    // date, using a key decrypted from the application settings.
                    context.PersonaEncriptadaInsUpd(personID, firstName + " " + middleName, firstLastName, secondLastName, Decrypt(person.fecha_nacimiento),
                        Decrypt(System.Configuration.ConfigurationManager.AppSettings["SQLKeyCode"]));
                }
                // The process takes its position from the vacancy and starts as EnProceso with
                // AbiertoYAbierto.
                Persona_Proceso pp = new Persona_Proceso
                {
                    id_persona = personID, id_vacante = vacantID, id_puesto = context.Vacante.Where(v => v.id_vacante == vacantID).Select(v => v.id_puesto).FirstOrDefault(),
                    id_reclutador = recruiterID, id_estatus_persona = (int)BasePuestos.EstatusPersonaVacante.EnProceso, id_estatus_proceso = (int)BasePuestos.EstatusBusqueda.AbiertoYAbierto, fecha_registro = DateTime.Now
                };
                context.Persona_Proceso.InsertOnSubmit(pp);
                // This second submit assigns id_persona_proceso; when personID was 0 the person is
                // already saved, even if this step fails.
                context.SubmitChanges();
                return pp.id_persona_proceso;
            }
        }

        /// <summary>
        /// The company's people who may recruit for the vacancy (id_persona, nombre): administrators and supervisors, or every
        /// user when all; the current recruiter always among them.
        /// </summary>
        public DataTable GetEmployeesForRecruiterEdit(int companyID, int vacantID, int recruiterID, bool all)
        {
            // Candidates are keyed by the person id as text.
            Dictionary<string, string> people = GetTrackingResponsibles(companyID, all);
            // A current recruiter outside the list is added with their name, so the selection can
            // still show them.
            if (recruiterID != 0 && !people.ContainsKey(recruiterID.ToString()))
                using (ElrerioDataContext context = new ElrerioDataContext())
                    people[recruiterID.ToString()] = GetPersonName(context, recruiterID);
            // id_persona is text in the result because the dictionary keys are.
            return people.Select(p => new { id_persona = p.Key, nombre = p.Value }).AsDataTable();
        }

        /// <summary>
        /// Hands the recruiter's part in the vacancy (and its candidates) to the selected person, with the goal date and places.
        /// </summary>
        public void SaveRecruiterInformation(int selectedRecruiterID, int recruiterID, DateTime endDate, int workPlaces, int vacantID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // First throws when the person has no recruiter row in the vacancy; only the first
                // such row is changed.
                Reclutador recruiter = context.Reclutador.First(r => r.id_vacante == vacantID && r.id_persona == recruiterID);
                recruiter.id_persona = selectedRecruiterID;
                recruiter.fecha_meta = endDate;
                recruiter.recursos_asignados = workPlaces;
                // Candidates move to the selected person only when the recruiter actually changes;
                // keeping the same person just updates the goal date and places.
                if (selectedRecruiterID != recruiterID)
                    foreach (Persona_Proceso pp in context.Persona_Proceso.Where(p => p.id_vacante == vacantID && p.id_reclutador == recruiterID))
                        pp.id_reclutador = selectedRecruiterID;
                // A single submit saves the recruiter row and the moved processes together.
                context.SubmitChanges();
            }
        }
    }
}
