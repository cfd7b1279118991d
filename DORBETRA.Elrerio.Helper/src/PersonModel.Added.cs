/*
 * Reads and writes a person's selection processes: the tests scheduled in a process, the process
 * history, the profile card, linked documents, registration links and the scheduling of extra
 * tests. PersonProcessTestListPriv is the shared core: it joins a process's linked exams to their
 * tests and checks each one against the position profile from ProcessModel.GetTestsProfile. The
 * history, completed-test, additional-test and save methods build their results on it. Most public
 * methods open and dispose their own Entities, but PersonHistoric6months disposes the context it
 * is given. Names, birth dates and test names are stored encrypted and pass through Encryption
 * when written and read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.ViewModels;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Utility.Enums;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class PersonModel
    {
        /// <summary>
        /// Tests of a person process: its exam, state and attempts, whether it was carried over
        /// and whether it is outside the position's profile (additional).
        /// </summary>
        private static List<PersonProcessTest> PersonProcessTestListPriv(Entities context, int companyId, long personProcessId)
        {
            // The process's position, or 0 when the process has no position or does not exist.
            // SingleOrDefault throws if more than one row matches. With 0, the profile below is
            // looked up for position 0.
            int jobPositionId = context.Persona_Proceso.Where(f => f.id_persona_proceso == personProcessId).Select(f => f.id_puesto ?? 0).SingleOrDefault();
            // Only the ids are kept, as the reference for IsAdditional. GetTestsProfile also drops
            // tests the company may not apply, so a profile test the company cannot use counts
            // here as additional.
            var profileTests = ProcessModel.GetTestsProfile(context, jobPositionId, companyId).Select(t => t.id_prueba).ToList();
            // Inner joins drop any exam whose questionnaire or test row is missing. bit_retomado
            // comes from the link row, not the exam, so one exam shared by two processes can be
            // retaken in one and not in the other. Rows come out in test order.
            var tests = (from ppe in context.Persona_Proceso_Examen
                         join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                         join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                         join p in context.Prueba on c.id_prueba equals p.id_prueba
                         where ppe.id_persona_proceso == personProcessId
                         orderby p.orden
                         select new { p, ep, ppe.bit_retomado, c.useCleaverOperario }).ToList();
            // The mapping runs in memory after ToList because Encryption.Decrypt and Enum.TryParse
            // cannot be translated into SQL by the query provider.
            return tests.Select(f =>
            {
                var test = new PersonProcessTest
                {
                    TestId = f.p.id_prueba,
                    PersonExamId = f.ep.id_examen_persona,
                    Name = Encryption.Decrypt(f.p.nombre),
                    IsInteractive = f.ep.interactive ?? false,
                    IsAdditional = !profileTests.Contains(f.p.id_prueba),
                    IsRetaked = f.bit_retomado,
                    Completed = f.ep.completada ?? false,
                    Attempts = f.ep.veces_contestado ?? 0,
                    isProtocolOP = f.useCleaverOperario ?? false
                };
                // An abbreviation that is not a TestEnum member leaves Code at its default value.
                // Enum.TryParse also accepts numeric strings.
                TestEnum code;
                if (Enum.TryParse(f.p.abreviatura, out code))
                    test.Code = code;
                return test;
            }).ToList();
        }

        /// <summary>
        /// Same test list as PersonProcessTestListPriv, keeping only answered exams; the company is
        /// found through the process's person.
        /// </summary>
        private static List<PersonProcessTest> PersonProcessTestCompleted(Entities context, long personProcessId)
        {
            // Gives 0 when the process does not exist; the later test query then finds no rows and
            // the result is empty.
            int companyId = (from pp in context.Persona_Proceso
                             join p in context.Persona on pp.id_persona equals p.id_persona
                             where pp.id_persona_proceso == personProcessId
                             select p.id_empresa).SingleOrDefault();
            // The filter keeps the test order of the underlying list.
            return PersonProcessTestListPriv(context, companyId, personProcessId).Where(f => f.Completed).ToList();
        }

        /// <summary>
        /// Every process of the person, newest first, with its position, yields and test progress.
        /// </summary>
        private static List<PersonHistoric> PersonHistoric(Entities context, int companyId, int personId)
        {
            // The position is a left join, so a process without a position is kept with null
            // position fields. Each yield subquery takes the first matching indicator row, and all
            // of them run inside this single SQL query.
            var processes = (from pp in context.Persona_Proceso
                             join pu in context.Puesto on pp.id_puesto equals pu.id_puesto into pus
                             from pu in pus.DefaultIfEmpty()
                             where pp.id_persona == personId
                             orderby pp.fecha_registro descending
                             select new
                             {
                                 pp.id_persona_proceso,
                                 pp.fecha_registro,
                                 JobPositionId = (int?)pu.id_puesto,
                                 JobPosition = pu.nombre,
                                 OrgLevelId = pu.id_nivel_organizacional,
                                 Psi = context.Indicadores_Psicometria.Where(i => i.id_persona_proceso == pp.id_persona_proceso).Select(i => (double?)i.rendimiento).FirstOrDefault(),
                                 Comp = context.Indicadores_Competencias.Where(i => i.id_persona_proceso == pp.id_persona_proceso).Select(i => i.rendimiento).FirstOrDefault(),
                                 Solid = context.Indicadores_Competencias.Where(i => i.id_persona_proceso == pp.id_persona_proceso).Select(i => i.solidez).FirstOrDefault(),
                                 Interview = context.Indicadores_Entrevista.Where(i => i.id_persona_proceso == pp.id_persona_proceso).Select(i => i.rendimiento).FirstOrDefault()
                             }).ToList();
            // PersonProcessTestListPriv runs once for each process, with the companyId passed in
            // rather than one looked up per process.
            return processes.Select(f =>
            {
                var tests = PersonProcessTestListPriv(context, companyId, f.id_persona_proceso);
                int completed = tests.Count(t => t.Completed);
                // TestsProgress is a percentage rounded to two places: 3 of 7 answered gives
                // 100.0*3/7 = 42.857…, shown as 42.86. With no tests it is 0, which avoids a
                // division by zero. IsSolid is true only when solidez holds non-blank text.
                return new PersonHistoric
                {
                    PersonProcessId = f.id_persona_proceso,
                    OrgLevelId = f.OrgLevelId ?? 0,
                    JobPositionId = f.JobPositionId ?? 0,
                    JobPosition = f.JobPosition,
                    DateRegister = f.fecha_registro,
                    YieldPSI = f.Psi ?? 0,
                    YieldCOMP = (double)(f.Comp ?? 0),
                    YieldInterview = (double)(f.Interview ?? 0),
                    IsSolid = f.Solid != null && f.Solid.Trim().Length > 0,
                    Tests = tests,
                    TestsAssigned = tests.Count,
                    TestsCompleted = completed,
                    TestsProgress = tests.Count == 0 ? 0 : Math.Round(100.0 * completed / tests.Count, 2)
                };
            }).ToList();
        }

        /// <summary>
        /// The person's processes registered in the last six months.
        /// </summary>
        public static List<PersonHistoric> PersonHistoric6months(Entities context, int companyId, int personId)
        {
            // The using block disposes the caller's context when this method returns, so the
            // caller must not use that context again.
            using (context)
            {
                // Uses local time, and AddMonths clamps the day: from 31 August the cut-off is 28
                // or 29 February. The filter runs in memory after the whole history, including
                // every test list, has been built.
                DateTime from = DateTime.Now.AddMonths(-6);
                return PersonHistoric(context, companyId, personId).Where(f => f.DateRegister >= from).ToList();
            }
        }

        /// <summary>
        /// The data of the person and the process shown in the profile card.
        /// </summary>
        private static PersonProfile PersonProfileGet(Entities context, long personProcessId, int languageId)
        {
            // Single throws when no process has this id. Position, statuses and vacancy are left
            // joins, so their names are null when missing. languageId is not used by this query.
            var row = (from pp in context.Persona_Proceso
                       join p in context.Persona on pp.id_persona equals p.id_persona
                       join pu in context.Puesto on pp.id_puesto equals pu.id_puesto into pus
                       from pu in pus.DefaultIfEmpty()
                       join ep in context.Estatus_Persona on pp.id_estatus_persona equals ep.id_estatus into eps
                       from ep in eps.DefaultIfEmpty()
                       join es in context.Estatus_Proceso on pp.id_estatus_proceso equals es.id_estatus_proceso into ess
                       from es in ess.DefaultIfEmpty()
                       join v in context.Vacante on pp.id_vacante equals v.id_vacante into vs
                       from v in vs.DefaultIfEmpty()
                       where pp.id_persona_proceso == personProcessId
                       select new
                       {
                           pp,
                           p,
                           JobPosition = pu.nombre,
                           PersonStatus = ep.estatus,
                           ProcessStatus = es.nombre_estatus,
                           Vacancy = v.observacion,
                           Favorite = context.Persona_Usuario.Any(u => u.id_persona_proceso == pp.id_persona_proceso)
                       }).Single();
            // The home phone is used only when the mobile phone is null; an empty mobile string is
            // kept as it is.
            var profile = new PersonProfile
            {
                PersonId = row.p.id_persona,
                PersonalId = row.p.identificador_personal,
                IsFavorite = row.Favorite,
                FirstName = Encryption.Decrypt(row.p.primer_nombre),
                MiddleName = Encryption.Decrypt(row.p.segundo_nombre),
                LastName = Encryption.Decrypt(row.p.apellido_paterno),
                LastNameSecond = Encryption.Decrypt(row.p.apellido_materno),
                Gender = row.p.sexo,
                BirthdayStr = Encryption.Decrypt(row.p.fecha_nacimiento),
                Phone = row.p.telefono_movil ?? row.p.telefono_particular,
                JobPositionId = row.pp.id_puesto ?? 0,
                JobPositionName = row.JobPosition,
                Email = row.p.correo_electronico,
                PersonStatusId = row.pp.id_estatus_persona,
                PersonStatusName = row.PersonStatus,
                PersonProcessStatusId = row.pp.id_estatus_proceso,
                PersonProcessStatusName = row.ProcessStatus,
                Notes = row.p.Notas,
                Photo = row.p.fotografia,
                KeyResource = row.p.recurso_clave,
                VacanteId = row.pp.id_vacante,
                Vacancy = row.Vacancy,
                Evidence = row.pp.bit_Evidencia ?? false,
                EvidenceReq = row.pp.bit_EvidenciaReq ?? false
            };
            return profile;
        }

        /// <summary>
        /// Documents uploaded for the person (one of them when documentId is not 0), named in the
        /// given language.
        /// </summary>
        private static List<PersonLinkedDocument> PersonLinkedDocuments(Entities context, int personId, int languageId, int documentId)
        {
            // documentId 0 means every document of the person. The name is the text for the
            // requested language when one exists, otherwise the document's own name. Either value
            // then goes through Decrypt.
            var docs = (from dp in context.Documento_Vinculado_Persona
                        join dv in context.Documento_Vinculado on dp.id_documento_vinculado equals dv.id_documento_vinculado
                        where dp.id_persona == personId && (documentId == 0 || dp.id_documento == documentId)
                        select new
                        {
                            dp,
                            dv.bit_vigencia,
                            Name = context.Texto_idioma.Where(t => t.id_texto == dv.id_texto && t.id_idioma == languageId).Select(t => t.texto).FirstOrDefault() ?? dv.nombre_documento
                        }).ToList();
            // A document that expires today is not marked Expired; only dates before today are. In
            // the "dd/MM/yyyy" format the "/" is the current culture's date separator.
            return docs.Select(f => new PersonLinkedDocument
            {
                DocumentId = f.dp.id_documento,
                LinkedDocumentId = f.dp.id_documento_vinculado,
                PersonId = f.dp.id_persona,
                Name = Encryption.Decrypt(f.Name),
                FileName = f.dp.nombre_archivo,
                RegisterDate = f.dp.fecha_registro,
                ExpireDate = f.dp.fecha_vigencia,
                ExpireDateStr = f.dp.fecha_vigencia == null ? string.Empty : f.dp.fecha_vigencia.Value.ToString("dd/MM/yyyy"),
                Expired = f.dp.fecha_vigencia != null && f.dp.fecha_vigencia.Value.Date < DateTime.Today,
                Active = f.dp.bit_activo ?? false,
                ValidityExpire = f.bit_vigencia ?? false
            }).ToList();
        }

        /// <summary>
        /// The registration link with this guid, or null when there is none.
        /// </summary>
        public static VM_ShortUrl GetShortUrl(string guid)
        {
            using (var context = new Entities())
            {
                // SingleOrDefault throws if two links share the guid.
                var s = context.ShortURL.Where(f => f.guid_url == guid).SingleOrDefault();
                if (s == null)
                    return null;
                // Unset fields get defaults: language 1, vacancy 0 (also written as the string "0"
                // in txtfolders), company and user 0, and false for the flags.
                return new VM_ShortUrl
                {
                    idUrl = s.id,
                    nameU = s.nombre,
                    FolderIdAdd = s.id_vacante ?? 0,
                    txtfolders = (s.id_vacante ?? 0).ToString(),
                    JobPositionId = s.id_puesto,
                    SelectedTestsProgramU = s.pruebas_adicionales,
                    LanguageId = s.id_lenguaje ?? 1,
                    CompanyId = s.id_empresa ?? 0,
                    UserId = s.id_usuario ?? 0,
                    EvidenceU = s.bit_Evidencia ?? false,
                    EvidenceReqU = s.bit_EvidenciaReq ?? false,
                    interno = s.bit_Interno ?? false
                };
            }
        }

        /// <summary>
        /// 6 when the process is for this job position, 7 otherwise.
        /// </summary>
        public static int EqualJobpositions(int personProcessId, int jobPositionId)
        {
            using (var context = new Entities())
            {
                // A process id that does not exist also gives 7.
                return context.Persona_Proceso.Any(f => f.id_persona_proceso == personProcessId && f.id_puesto == jobPositionId) ? 6 : 7;
            }
        }

        /// <summary>
        /// Same position: 8 while the process still has tests to answer (it goes on), 9 when all
        /// are answered (a new process takes the answered tests over).
        /// </summary>
        public static int ValidationTestPend(int personProcessId, int jobPositionId)
        {
            using (var context = new Entities())
            {
                // The check looks only at exams linked to this process. A process with no linked
                // exams has nothing pending and gets 9.
                bool pending = (from ppe in context.Persona_Proceso_Examen
                                join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                                where ppe.id_persona_proceso == personProcessId && ep.completada != true
                                select ep).Any();
                return pending ? 8 : 9;
            }
        }

        /// <summary>
        /// Another position: 3, a new process for the new position that takes the answered tests
        /// of the last six months over.
        /// </summary>
        public static int ValidationTestPendDifJobs(int personProcessId, int jobPositionId)
        {
            return 3;
        }

        /// <summary>
        /// Saves the profile card's fields: the person, the process states and the extra data.
        /// </summary>
        public static bool UpdateProfile(int companyId, long personProcessId, string firstName, string middleName,
            string lastName, string lastNameSecond, string gender, string email, int? jobPositionId,
            int? personStatusId, int? personProcessStatusId, string birthDate, bool? isFavorite, string phone,
            string notes, bool? keyResource, string personalId, int? marritageStatus, int? nationalityId,
            int? universityId, int? schoolarshipId, int? careerId, string address, string sqlKeyCode, int? sessionUser)
        {
            using (var context = new Entities())
            {
                // When the process is missing, nothing is changed and false is returned.
                var pp = context.Persona_Proceso.SingleOrDefault(f => f.id_persona_proceso == personProcessId);
                if (pp == null)
                    return false;
                // Single throws when the process's person does not belong to companyId, so a
                // process of another company cannot be edited this way.
                var p = context.Persona.Single(f => f.id_persona == pp.id_persona && f.id_empresa == companyId);
                p.primer_nombre = Encryption.Encrypt(firstName);
                // Empty optional names are stored as null rather than as an encrypted empty
                // string. The same applies to the second last name.
                p.segundo_nombre = string.IsNullOrEmpty(middleName) ? null : Encryption.Encrypt(middleName);
                p.apellido_paterno = Encryption.Encrypt(lastName);
                p.apellido_materno = string.IsNullOrEmpty(lastNameSecond) ? null : Encryption.Encrypt(lastNameSecond);
                p.sexo = gender;
                p.correo_electronico = email;
                p.fecha_nacimiento = Encryption.Encrypt(birthDate);
                // Only the mobile phone is written. Reads fall back to the home phone when the
                // mobile is null, so clearing this field makes the home phone show again.
                p.telefono_movil = phone;
                p.Notas = notes;
                // A null keyResource is saved as false, while null status or position arguments
                // below leave the stored value unchanged.
                p.recurso_clave = keyResource ?? false;
                p.identificador_personal = personalId;
                // These ids are written as given, so null clears them.
                p.id_estado_civil = marritageStatus;
                p.id_universidad = universityId;
                p.id_escolaridad = schoolarshipId;
                p.id_titulo_profesional = careerId;
                p.domicilio_actual = address;
                if (jobPositionId.HasValue) pp.id_puesto = jobPositionId;
                if (personStatusId.HasValue) pp.id_estatus_persona = personStatusId.Value;
                if (personProcessStatusId.HasValue) pp.id_estatus_proceso = personProcessStatusId.Value;

                // Nationality is kept as history: the current row is the one whose fin_historico
                // equals MaxDate. When the nationality changes, that row is closed with the
                // current time and a new open row is added. The same nationality adds nothing.
                if (nationalityId.HasValue)
                {
                    var nat = context.Historia_Persona_Nacionalidad.Where(f => f.id_persona == p.id_persona && f.fin_historico == MaxDate).FirstOrDefault();
                    if (nat == null || nat.id_nacionalidad != nationalityId)
                    {
                        if (nat != null) nat.fin_historico = DateTime.Now;
                        context.Historia_Persona_Nacionalidad.Add(new Historia_Persona_Nacionalidad { id_persona = p.id_persona, id_nacionalidad = nationalityId, inicio_historico = DateTime.Now, fin_historico = MaxDate });
                    }
                }

                // Favorites are changed only when both the flag and the user are given. Marking
                // adds a row only if this user has none, which avoids duplicates. Unmarking
                // removes all of this user's rows for the process, and other users' marks stay.
                if (isFavorite.HasValue && sessionUser.HasValue)
                {
                    var fav = context.Persona_Usuario.Where(f => f.id_persona_proceso == pp.id_persona_proceso && f.id_usuario == sessionUser.Value).ToList();
                    if (isFavorite.Value && fav.Count == 0)
                        context.Persona_Usuario.Add(new Persona_Usuario { id_persona_proceso = pp.id_persona_proceso, id_usuario = sessionUser.Value, id_usuario_comparte = sessionUser.Value, id_vacante = pp.id_vacante, fecha_registro = DateTime.Now });
                    else if (!isFavorite.Value)
                        context.Persona_Usuario.RemoveRange(fav);
                }
                // All changes, including history and favorites, are written in this one
                // SaveChanges call.
                context.SaveChanges();
                return true;
            }
        }

        /// <summary>
        /// The person's extra data (address, studies, civil state, nationality) and languages.
        /// </summary>
        public static MV_MoreOptions GetPersonDetailMoreOptions(int personId, int languageId)
        {
            using (var context = new Entities())
            {
                // Details come from a stored procedure; only its first row is used.
                var d = context.PersonaDetalleMasOpcionesSel(personId, languageId).FirstOrDefault();
                // A score counts as a percentage only when EsPorcentaje is true; null or false
                // sends the score to the fourth constructor argument instead of the third.
                var languages = (from ip in context.Idioma_Persona
                                 join ic in context.Idioma_Catalogo on ip.id_idioma equals ic.id_idioma
                                 where ip.id_persona == personId
                                 select new { ip, ic.nombre }).ToList()
                                 .Select(f => new LanguagesList(f.ip.id_idioma, f.nombre, f.ip.EsPorcentaje == true ? f.ip.puntaje : null, f.ip.EsPorcentaje == true ? null : f.ip.puntaje)).ToList();
                // Without a details row, only the person id and languages are filled.
                return d == null
                    ? new MV_MoreOptions(personId, null, null, null, null, null, null, languages)
                    : new MV_MoreOptions(d.id_persona, d.domicilio_actual, d.Carrera, d.EstadoCivil, d.Escolaridad, d.Nacionalidad, d.nombre_universidad, languages);
            }
        }

        /// <summary>
        /// The company's tests not yet scheduled in the person process.
        /// </summary>
        public static List<TestsProfile> GetAdditionalTestsByPersonProcess(int companyId, long personProcessId)
        {
            using (var context = new Entities())
            {
                // Every test already scheduled, including retaken ones, is excluded from the
                // offer.
                var assigned = PersonProcessTestListPriv(context, companyId, personProcessId).Select(t => t.TestId).ToList();
                // When this returns true, only bilingual tests are offered.
                bool english = isRequiredInEnglish(context, personProcessId);
                // Both the company's tests and the whole Prueba table are loaded into memory
                // before the join, and the filter and ordering run there. Names are decrypted
                // here, and every result is marked additional.
                var tests = (from pe in context.PruebasEmpresa(companyId).ToList()
                             join p in context.Prueba.ToList() on pe.id_prueba equals p.id_prueba
                             where !assigned.Contains(p.id_prueba) && (!english || p.bilingue)
                             orderby p.orden
                             select new TestsProfile { id_prueba = p.id_prueba, nombre = Encryption.Decrypt(p.nombre), abreviatura = p.abreviatura, isAditional = true, isBilingual = p.bilingue }).ToList();
                foreach (var item in tests)
                {
                    TestEnum code;
                    // CodeName is set only when the abbreviation parses as a TestEnum.
                    if (Enum.TryParse(item.abreviatura, out code))
                        item.CodeName = TestAbrDictionary.GetAbr(code, true);
                }
                return tests;
            }
        }

        /// <summary>
        /// Schedules the given tests in the person process and returns its test list.
        /// </summary>
        public static List<PersonProcessTest> AdditionalTestsSave(long personProcessId, int[] tests)
        {
            using (var context = new Entities())
            {
                // Each id goes to AdditionalTestInsert in array order; this loop does not remove
                // repeated ids.
                foreach (var testId in tests)
                    AdditionalTestInsert(context, personProcessId, testId);
                // The company comes from the process's person and is 0 when the process is
                // missing.
                int companyId = context.Persona_Proceso.Where(f => f.id_persona_proceso == personProcessId)
                    .Join(context.Persona, pp => pp.id_persona, p => p.id_persona, (pp, p) => p.id_empresa).SingleOrDefault();
                return PersonProcessTestListPriv(context, companyId, personProcessId);
            }
        }
    }
}
