/*
 * Queries and writes the test side of a selection process: the tests a position's psychometric
 * profile asks for, the tests already scheduled in a process, carrying answered exams into a new
 * process or scheduling fresh ones, a preview of the person, shareable reports and mail data. Test
 * names are stored encrypted; SetCodeNames decrypts them in place and adds a display abbreviation
 * after each query has run. GetTestsProfile uses a context supplied and kept open by its caller,
 * while the other public methods create and dispose their own Entities. The three GetAccess
 * methods all go through GetAccessInfo and differ only in the onlyPending flag they pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.ViewModels;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Utility.Enums;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class ProcessModel
    {
        /// <summary>
        /// Tests of the job position's active psychometric configuration that the company may
        /// apply, in test order.
        /// </summary>
        public static List<TestsProfile> GetTestsProfile(Entities context, int jobPosition, int companyId)
        {
            // PruebasEmpresa yields the tests the company may apply; only their ids are kept for
            // the filter below.
            var allowed = context.PruebasEmpresa(companyId).Select(p => p.id_prueba).ToList();
            // Only active configurations of the position count. A test that belongs to several
            // active configurations appears once for each of them. The company filter runs in
            // memory after ToList.
            var tests = (from pc in context.Puesto_Configuracion_Psi
                         join cp in context.Prueba_Configuracion_Psi on pc.id_configuracion_psi equals cp.id_configuracion_psi
                         join c in context.Configuracion_Psi on pc.id_configuracion_psi equals c.id_configuracion_psi
                         join p in context.Prueba on cp.id_prueba equals p.id_prueba
                         where pc.id_Puesto == jobPosition && pc.bit_activa == true
                         orderby p.orden
                         select new TestsProfile
                         {
                             id_prueba = p.id_prueba,
                             nombre = p.nombre,
                             abreviatura = p.abreviatura,
                             cleaverOp = c.useCleaverOperario,
                             isBilingual = p.bilingue
                         }).ToList().Where(t => allowed.Contains(t.id_prueba)).ToList();
            // Names are decrypted here, so callers receive plain text and must not decrypt again.
            SetCodeNames(tests);
            return tests;
        }

        /// <summary>
        /// Tests scheduled in the person process, with their exam, state and whether they were
        /// carried over (retaken) from an earlier process.
        /// </summary>
        public static List<TestsProfile> GetTestsActual(int personProcessId)
        {
            using (Entities context = new Entities())
            {
                // Same joins as the person's test list, with the exam id cast to int and
                // interactive left nullable.
                var tests = (from ppe in context.Persona_Proceso_Examen
                             join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                             join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                             join p in context.Prueba on c.id_prueba equals p.id_prueba
                             where ppe.id_persona_proceso == personProcessId
                             orderby p.orden
                             select new TestsProfile
                             {
                                 id_prueba = p.id_prueba,
                                 id_examen_persona = (int)ep.id_examen_persona,
                                 nombre = p.nombre,
                                 abreviatura = p.abreviatura,
                                 interactive = ep.interactive,
                                 completada = ep.completada ?? false,
                                 retaked = ppe.bit_retomado,
                                 cleaverOp = c.useCleaverOperario,
                                 isBilingual = p.bilingue
                             }).ToList();
                SetCodeNames(tests);
                return tests;
            }
        }

        /// <summary>
        /// Abbreviation and questionnaire kind of the given tests, for carrying them over.
        /// </summary>
        public static IEnumerable<TestsProfile> GetTestsToRetaked(long[] testIds)
        {
            using (Entities context = new Entities())
            {
                // One row per questionnaire, so a test with both an operator and a regular
                // questionnaire appears twice. The array becomes an IN list in SQL.
                return (from p in context.Prueba
                        join c in context.Cuestionario on p.id_prueba equals c.id_prueba
                        where testIds.Contains(p.id_prueba)
                        select new TestsProfile { id_prueba = p.id_prueba, abreviatura = p.abreviatura, cleaverOp = c.useCleaverOperario })
                        .ToList();
            }
        }

        /// <summary>
        /// Links an answered exam of an earlier process to the new process as a retaken test.
        /// </summary>
        public static void SavePsychometricTestRetake(int newPersonProcessId, TestsProfile test, int companyId)
        {
            using (Entities context = new Entities())
            {
                // No new exam is created: the earlier exam row becomes shared by both processes,
                // so test.id_examen_persona must point to that answered exam.
                context.Persona_Proceso_Examen.Add(new Persona_Proceso_Examen
                {
                    id_persona_proceso = newPersonProcessId,
                    id_examen_persona = test.id_examen_persona,
                    fecha_registro = DateTime.Now,
                    bit_retomado = true
                });
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Schedules a new, unanswered exam of the test (its operator or regular questionnaire)
        /// in the process.
        /// </summary>
        public static void SavePsychometricTestNew(int newPersonProcessId, TestsProfile test, int companyId)
        {
            using (Entities context = new Entities())
            {
                // A null flag is treated as the regular questionnaire, and stored flags are
                // compared with null read as false. When no questionnaire matches, questionnaireId
                // is 0.
                bool cleaverOp = test.cleaverOp ?? false;
                int questionnaireId = context.Cuestionario
                    .Where(c => c.id_prueba == test.id_prueba && (c.useCleaverOperario ?? false) == cleaverOp)
                    .Select(c => c.id_cuestionario).FirstOrDefault();
                var exam = new Examen_persona
                {
                    id_cuestionario = questionnaireId,
                    fecha_programacion = DateTime.Now,
                    completada = false,
                    activa = true,
                    veces_contestado = 0,
                    interactive = test.interactive,
                    calculado = false,
                    contador_ediciones = 0
                };
                // Saving here fills exam.id_examen_persona with its database key, which the link
                // row below needs.
                context.Examen_persona.Add(exam);
                context.SaveChanges();
                context.Persona_Proceso_Examen.Add(new Persona_Proceso_Examen
                {
                    id_persona_proceso = newPersonProcessId,
                    id_examen_persona = exam.id_examen_persona,
                    fecha_registro = DateTime.Now,
                    bit_retomado = false
                });
                // The two saves are separate, so if this one fails the exam from the first save
                // stays without a link to the process.
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Decrypts names in place, so each list must pass through here only once. The display
        /// abbreviation is set only for abbreviations that parse as a TestEnum.
        /// </summary>
        private static void SetCodeNames(List<TestsProfile> tests)
        {
            foreach (var item in tests)
            {
                item.nombre = Encryption.Decrypt(item.nombre);
                TestEnum test;
                if (Enum.TryParse(item.abreviatura, out test))
                    item.CodeName = TestAbrDictionary.GetAbr(test, true);
            }
        }

        /// <summary>
        /// Summary of a person process for its preview: the person, the position and the states.
        /// </summary>
        public static PeopleViewModel GetPreviewInfoPerson(int personProcessId)
        {
            using (Entities context = new Entities())
            {
                // SingleOrDefault gives null for an unknown process. Position and statuses are
                // left joins.
                var info = (from pp in context.Persona_Proceso
                            join p in context.Persona on pp.id_persona equals p.id_persona
                            join pu in context.Puesto on pp.id_puesto equals pu.id_puesto into pus
                            from pu in pus.DefaultIfEmpty()
                            join es in context.Estatus_Proceso on pp.id_estatus_proceso equals es.id_estatus_proceso into ess
                            from es in ess.DefaultIfEmpty()
                            join ep in context.Estatus_Persona on pp.id_estatus_persona equals ep.id_estatus into eps
                            from ep in eps.DefaultIfEmpty()
                            where pp.id_persona_proceso == personProcessId
                            select new { pp, p, Position = pu.nombre, StatusProcessName = es.nombre_estatus, StatusPerson = ep.estatus }).SingleOrDefault();
                if (info == null)
                    return null;
                // The full name comes from a separate GetFullName call with the process id. The
                // register date is also formatted as "dd/MM/yyyy".
                return new PeopleViewModel
                {
                    PersonId = info.p.id_persona,
                    PersonProcessId = info.pp.id_persona_proceso,
                    Name = GetFullName(personProcessId),
                    FirstName = Encryption.Decrypt(info.p.primer_nombre),
                    LastName = Encryption.Decrypt(info.p.apellido_paterno),
                    Email = info.p.correo_electronico,
                    Phone = info.p.telefono_movil ?? info.p.telefono_particular,
                    Photo = info.p.fotografia,
                    Notes = info.p.Notas,
                    JobPosition = info.Position,
                    StatusProcess = info.pp.id_estatus_proceso,
                    StatusProcessName = info.StatusProcessName,
                    StatusPerson = info.StatusPerson,
                    RegisterDateDate = info.pp.fecha_registro,
                    RegisterDate = info.pp.fecha_registro.ToString("dd/MM/yyyy")
                };
            }
        }

        /// <summary>
        /// The reports that can be shared with the person, marked when already shared.
        /// </summary>
        public static List<SharedResult> GetResultToShare(int personId)
        {
            using (Entities context = new Entities())
            {
                // The person's shared id_documento_vinculado values are later compared with each
                // report's id_reporte_compartido.
                var shared = context.Resultado_Compartido_Persona.Where(r => r.id_persona == personId).Select(r => r.id_documento_vinculado).ToList();
                // The whole report table is loaded in report order, and each report is marked in
                // memory.
                return context.Reporte_Compartido.OrderBy(r => r.orden).ToList().Select(r => new SharedResult
                {
                    Code = r.codigo,
                    LinkDocumentId = r.id_reporte_compartido,
                    Name = r.nombre_documento,
                    TypeDocument = r.id_tipo_documento,
                    IsShared = shared.Contains(r.id_reporte_compartido)
                }).ToList();
            }
        }

        /// <summary>
        /// Mail data of the given person processes that have an exam to answer on line.
        /// </summary>
        public static List<InfoMail> GetAccessPersonProcess(int companyId, string[] personProcessIds, bool onlyPending)
        {
            return GetAccessInfo(companyId, personProcessIds, onlyPending);
        }

        /// <summary>
        /// Mail data (account, position, person in charge) for inviting the given person processes
        /// to answer their tests on line.
        /// </summary>
        public static List<InfoMail> GetAccessPersonInteractive(string[] personProcessIds, int companyId)
        {
            return GetAccessInfo(companyId, personProcessIds, true);
        }

        /// <summary>
        /// Mail data for sending their results to the given person processes.
        /// </summary>
        public static List<InfoMail> GetAccessPersonReport(string[] personProcessIds, int companyId)
        {
            return GetAccessInfo(companyId, personProcessIds, false);
        }

        private static List<InfoMail> GetAccessInfo(int companyId, string[] personProcessIds, bool onlyPending)
        {
            // Blank entries are skipped. Any other entry that is not an int makes int.Parse throw
            // FormatException or OverflowException before any query runs.
            var ids = personProcessIds.Where(f => !string.IsNullOrWhiteSpace(f)).Select(int.Parse).ToList();
            using (Entities context = new Entities())
            {
                // The user is joined by person, so a person with several user rows yields several
                // results. The person in charge comes through the vacancy and is null without one.
                // Only processes whose person belongs to companyId are returned.
                var rows = (from pp in context.Persona_Proceso
                            join p in context.Persona on pp.id_persona equals p.id_persona
                            join u in context.Usuario on p.id_persona equals u.id_persona into us
                            from u in us.DefaultIfEmpty()
                            join v in context.Vacante on pp.id_vacante equals v.id_vacante into vs
                            from v in vs.DefaultIfEmpty()
                            join pu in context.Puesto on pp.id_puesto equals pu.id_puesto into pus
                            from pu in pus.DefaultIfEmpty()
                            join r in context.Persona on v.id_responsable equals r.id_persona into rs
                            from r in rs.DefaultIfEmpty()
                            where ids.Contains(pp.id_persona_proceso) && p.id_empresa == companyId
                            select new
                            {
                                pp.id_persona_proceso,
                                p,
                                u,
                                VacancyId = (int?)v.id_vacante,
                                Observation = v.observacion,
                                Position = pu.nombre,
                                r,
                                Interactive = (from ppe in context.Persona_Proceso_Examen
                                               join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                                               where ppe.id_persona_proceso == pp.id_persona_proceso && ep.interactive == true
                                                     && (!onlyPending || ep.completada != true)
                                               select ep).Any(),
                                English = context.Persona_Proceso_Bilingue.Any(b => b.id_persona_proceso == pp.id_persona_proceso && b.bilingue == true)
                            }).ToList();
                // The company's welcome text is the first parameters row; when it is null,
                // mainMessage becomes empty.
                string welcome = context.Parametros.Where(f => f.id_empresa == companyId).Select(f => f.interactive_bienvenida).FirstOrDefault();

                // dias_expiracion compares dates only and never goes below 0: an account expiring
                // five days from today gives 5, and one that has already expired gives 0. Without
                // a user, login, password and expiry stay empty.
                return rows.Select(f => new InfoMail
                {
                    personProcessId = f.id_persona_proceso,
                    CompanyId = companyId,
                    UserId = f.u == null ? 0 : f.u.id_usuario,
                    FirstName = Encryption.Decrypt(f.p.primer_nombre),
                    SecondName = Encryption.Decrypt(f.p.segundo_nombre),
                    FirstLastName = Encryption.Decrypt(f.p.apellido_paterno),
                    SecondLastName = Encryption.Decrypt(f.p.apellido_materno),
                    identificador_personal = f.p.identificador_personal,
                    correo_electronico = f.p.correo_electronico,
                    login = f.u == null ? null : Encryption.Decrypt(f.u.login),
                    password = f.u == null ? null : Encryption.Decrypt(f.u.password),
                    fecha_expiracion = f.u == null ? null : f.u.fecha_expiracion,
                    dias_expiracion = f.u == null || f.u.fecha_expiracion == null ? 0 : Math.Max(0, (f.u.fecha_expiracion.Value.Date - DateTime.Now.Date).Days),
                    id_vacante = f.VacancyId ?? 0,
                    observacion = f.Observation,
                    puesto = f.Position,
                    responsable = f.r == null ? string.Empty : GetFullName(f.r.primer_nombre, f.r.segundo_nombre, f.r.apellido_paterno, f.r.apellido_materno),
                    hasInteractive = f.Interactive,
                    isEnglish = f.English,
                    mainMessage = welcome == null ? string.Empty : Encryption.Decrypt(welcome)
                }).ToList();
            }
        }
    }
}
