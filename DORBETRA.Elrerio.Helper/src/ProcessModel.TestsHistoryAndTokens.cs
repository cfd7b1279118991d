/*
 * Static helpers of the partial ProcessModel that work through the Entities data context: they
 * list the tests a company may use, either all of them or only those missing from a job position's
 * profile. They close and reopen history rows for a person or a user's password, using MaxDate as
 * the marker of the open row. They also parse a pipe and comma test string, look up a candidate's
 * name or exam id, and store a Codigos_Guids row to build a login token or URL. Most methods open
 * and dispose their own context. SaveNewPasswordWithHistoric and GetStatusHistoricNext instead
 * share the context the caller passes in.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Utility.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class ProcessModel : BaseModel
    {
        /// <summary>
        /// Calls store procedure to get additional tests (the tests that doesn't belongs to company's job position)
        /// </summary>
        /// <returns>List of TestProfile</returns>
        public static List<TestsProfile> GetAdditionalTests(int jobPositionId, int companyId, bool bilingue)
        {
            // Both lists are built with ToList inside the using block, so the returned data
            // doesn't depend on the context after it is disposed.
            using (var dbContext = new Entities())
            {
                // Tests already in the job position's profile. They are used only to exclude
                // entries below, so the result holds just the extra tests.
                var testsActual = GetTestsProfile(jobPositionId, companyId);//Tests profile porque estos no puede ser borrados evitar
                // The allowed ids are materialized into an array so that Contains in the next
                // query can be translated into an IN list.
                var testAllowCompany = dbContext.PruebasEmpresa(companyId).Select(p => p.id_prueba).ToArray();

                // When bilingue is false the ternary yields p.bilingue, so the column is compared
                // with itself and the flag doesn't narrow the list. When it is true, only tests
                // whose bilingue column is true are kept.
                var additionalTests = (from p in dbContext.Prueba
                                       where testAllowCompany.Contains(p.id_prueba) && p.bilingue == (bilingue == null || bilingue == false ? p.bilingue : bilingue)
                                       orderby p.orden
                                       select new TestsProfile
                                       {
                                           id_prueba = p.id_prueba,
                                           nombre = p.nombre,
                                           abreviatura = p.abreviatura
                                       }).ToList();

                //Tests Perfil Puesto
                var additionalTestsToAdd = (from pg in additionalTests
                               from p in testsActual.Where(p => p.id_prueba == pg.id_prueba).DefaultIfEmpty()
                               where p == null
                               select new TestsProfile
                               {
                                   // The left join with DefaultIfEmpty plus "where p == null"
                                   // keeps only allowed tests that have no match in the profile.
                                   // For example, allowed tests 1, 2 and 3 with profile test 2
                                   // give 1 and 3, both marked isAditional.
                                   id_prueba = pg.id_prueba,
                                   nombre = pg.nombre,
                                   abreviatura = pg.abreviatura,
                                   isAditional = true
                               }).ToList();

                foreach (var item in additionalTestsToAdd)
                {
                    // Enum.Parse needs abreviatura to be exactly a TestEnum member name. Any other
                    // text throws ArgumentException, and null throws ArgumentNullException, so the
                    // whole call fails.
                    item.CodeName = TestAbrDictionary.GetAbr((TestEnum)Enum.Parse(typeof(TestEnum), item.abreviatura), true);
                }
                return additionalTestsToAdd;
            }
        }

        /// <summary>
        /// Runs the same allowed-tests query as GetAdditionalTests, but without the bilingual
        /// filter or the profile exclusion, and it leaves isAditional and CodeName unset.
        /// </summary>
        public static List<TestsProfile> GetCompanyTests(int companyID)
        {
            using (var dbContext = new Entities())
            {
                var testAllowCompany = dbContext.PruebasEmpresa(companyID).Select(p => p.id_prueba).ToArray();
                var test = dbContext.Prueba
                                            .Where(P => testAllowCompany.Contains(P.id_prueba))
                                            .OrderBy(P => P.orden)
                                            .Select(P => new TestsProfile
                                            {
                                                id_prueba = P.id_prueba,
                                                nombre = P.nombre,
                                                abreviatura = P.abreviatura
                                            }).ToList();

                return test;
            }
        }

        /// <summary>
        /// Closes the current history record of the person and adds a new one with the person's data.
        /// </summary>
        /// <param name="person">Back-office person entity.</param>
        public static void UpdateHistoryPerson(Persona person)
        {
            // SingleOrDefault throws InvalidOperationException if more than one open row
            // (fin_historico == MaxDate) exists for the person.
            using (var dbElrerio = new Entities())
            {
                //Change the status
                Historia_Persona historyPerson = dbElrerio.Historia_Persona.SingleOrDefault(h => h.id_persona == person.id_persona && h.fin_historico == MaxDate);
                // With no open row, as on a person's first save, nothing is closed and only the
                // new row is inserted.
                if (historyPerson != null)
                {
                    historyPerson.fin_historico = DateTime.Now;
                    // The closing date is committed by its own SaveChanges before the new row is
                    // added and saved.
                    dbElrerio.SaveChanges();
                }

                historyPerson = new Historia_Persona();
                //NOTA!
                //El historico de la persona no se actualiza con los valores de los campos que pueda editar el usuario en el front-end, ya que por restricciones
                //de negocio estos no pueden ser modificados.
                historyPerson.id_persona = person.id_persona;
                historyPerson.id_ciudad_nacimiento = person.id_ciudad_nacimiento;
                historyPerson.id_estado_civil = person.id_estado_civil;
                historyPerson.id_ciudad_actual = person.id_ciudad_actual;
                historyPerson.id_escolaridad = person.id_escolaridad;
                historyPerson.id_titulo_profesional = person.id_titulo_profesional;
                historyPerson.id_ciudad_institucion = person.id_ciudad_institucion;
                historyPerson.numero_empleado = person.numero_empleado;
                historyPerson.identificador_personal = person.identificador_personal;
                historyPerson.primer_nombre = person.primer_nombre;
                historyPerson.segundo_nombre = person.segundo_nombre;
                historyPerson.apellido_paterno = person.apellido_paterno;
                historyPerson.apellido_materno = person.apellido_materno;
                historyPerson.sexo = person.sexo;
                historyPerson.fecha_nacimiento = person.fecha_nacimiento;
                historyPerson.correo_electronico = person.correo_electronico;
                historyPerson.institucion_educativa = person.institucion_educativa;
                historyPerson.ultimo_puesto = person.ultimo_puesto;
                historyPerson.ultima_empresa = person.ultima_empresa;
                historyPerson.telefono_particular = person.telefono_particular;
                historyPerson.telefono_movil = person.telefono_movil;
                historyPerson.domicilio_actual = person.domicilio_actual;
                historyPerson.fecha_registro = person.fecha_registro;
                historyPerson.fotografia = person.fotografia;
                historyPerson.curriculum = person.curriculum;
                historyPerson.bit_candidato = person.bit_candidato;
                historyPerson.id_empresa = person.id_empresa;
                historyPerson.bit_RH = person.bit_RH;
                // The start date comes from a second DateTime.Now call, so it can be slightly
                // later than the closing date set above.
                historyPerson.inicio_historico = DateTime.Now;
                // MaxDate marks this row as the open one that the next call will find and close.
                historyPerson.fin_historico = MaxDate;
                historyPerson.facebook = person.facebook;
                historyPerson.twitter = person.twitter;
                dbElrerio.Historia_Persona.Add(historyPerson);
                dbElrerio.SaveChanges();
            }
        }

        /// <summary>
        /// Closes the current password history of the user and adds a new one with the encrypted password.
        /// </summary>
        public static void SaveNewPasswordWithHistoric(Entities context, int idUsuario, string password, bool isRecovery)
        {
            // FirstOrDefault is used here rather than SingleOrDefault, so several open rows don't
            // throw, and only the first one returned is closed.
            Historia_Usuario currentHistory = context.Historia_Usuario
                                                     .Where(p => p.id_usuario == idUsuario && p.fin_historico == MaxDate)
                                                     .Select(p => p)
                                                     .FirstOrDefault();
            // With no previous history, id 0 is passed on. Unless an Estatus_Cuenta row has id 0,
            // GetStatusHistoricNext then finds no code and returns 1.
            int currentStatus = 0;
            if (currentHistory != null)
            {
                currentHistory.fin_historico = DateTime.Now;
                currentStatus = currentHistory.id_estatus_cuenta;
            }

            Historia_Usuario newHistory = new Historia_Usuario();
            newHistory.fin_historico = MaxDate;
            newHistory.inicio_historico = DateTime.Now;
            newHistory.password = DORBETRA.Elrerio.Utility.Encryption.Encrypt(password);
            // A recovery always sets status 2. Otherwise the new status is derived from the
            // previous row's status.
            newHistory.id_estatus_cuenta = isRecovery ? 2 : GetStatusHistoricNext(context, currentStatus);
            newHistory.id_usuario = idUsuario;
            context.Historia_Usuario.Add(newHistory);
            // The closing edit and the insert go into the same SaveChanges on the caller's
            // context. The caller keeps ownership of that context and disposes it.
            context.SaveChanges();
        }

        /// <summary>
        /// Read all test in array of strin separated by "|"
        /// </summary>
        public static List<TestsProfile> InputTests(string tests)
        {
            // Expected format is "id,bool|id,bool". For example, "5,true|7,false" yields test 5
            // interactive and test 7 not. Empty segments such as those from "||" are skipped. A
            // null string throws at Split.
            string[] testStrings = tests.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            var result = new List<TestsProfile>();
            //Parse all tests
            foreach (string testString in testStrings)
            {
                // int.Parse throws FormatException on a non-numeric id. A segment without a comma
                // throws IndexOutOfRangeException at testPart[1]. Convert.ToBoolean accepts only
                // "true" or "false", ignoring case.
                string[] testPart = testString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                result.Add(new TestsProfile {
                    id_prueba = int.Parse(testPart[0]),
                    interactive = Convert.ToBoolean(testPart[1])
                });
            }

            return result;
        }
        #region "Private Methods"

        /// <summary>
        /// Maps the previous status id to the next one. No matching code gives 1, "PI" or "CT"
        /// gives 3, and any other code gives 2. For example, a previous status whose code is "PI"
        /// leads to 3.
        /// </summary>
        private static int GetStatusHistoricNext(Entities context, int idEstatus)
        {
            string statusCuentaCode = context.Estatus_Cuenta.Where(EC => EC.id_estatus_cuenta == idEstatus).Select(EC => EC.codigo).FirstOrDefault();

            if (statusCuentaCode == null)
            {
                return 1;
            }

            if (statusCuentaCode == "PI" || statusCuentaCode == "CT")
            {
                return 3;
            }
            else
            {
                return 2;
            }
        }

        ///<summary>
        ///Method that gets the full name of a candidate by processid
        ///</summary>
        public static string GetFullName(int personProcessId)
        {
            using (Entities context = new Entities())
            {
                // SingleOrDefault returns null when the process id doesn't exist and throws when
                // the join yields more than one row.
                var nameParts = (from pp in context.Persona_Proceso
                                 join P in context.Persona
                                 on pp.id_persona equals P.id_persona
                                 where pp.id_persona_proceso == personProcessId
                                 select new
                                 {
                                     primer_nombre = P.primer_nombre,
                                     segundo_nombre = P.segundo_nombre,
                                     apellido_paterno = P.apellido_paterno,
                                     apellido_materno = P.apellido_materno
                                 }).SingleOrDefault();

                // A null result from the query causes a NullReferenceException here. Otherwise the
                // four parts go to the string overload of GetFullName.
                return GetFullName(nameParts.primer_nombre, nameParts.segundo_nombre,
                        nameParts.apellido_paterno, nameParts.apellido_materno);
            }
        }

        
        ///<summary>
        ///Method that gets the persona examen id
        ///</summary>
        public static string GetPersonExamId(int personProcessId)
        {
            using (Entities context = new Entities())
            {
                // Takes the first exam of the process whose Examen_persona is not interactive.
                // With no ordering in the query, which row comes first is not fixed.
                var nameParts = (from pp in context.Persona_Proceso_Examen
                                 join P in context.Examen_persona
                                 on pp.id_examen_persona equals P.id_examen_persona
                                 where pp.id_persona_proceso == personProcessId &&
                                       P.interactive == false
                                 select new
                                 {
                                     id_examen_persona = pp.id_examen_persona
                                 }).FirstOrDefault();


                // If the process has no non-interactive exam, nameParts is null and this line
                // throws NullReferenceException.
                return nameParts.id_examen_persona.ToString();
            }
        }

        #endregion
        #region "GetToken"

        ///<summary>
        ///Metodo para obtener el GuidToken para la url codificado
        ///</summary>
        public static Dictionary<string, string> GetToken(int userId)
        {
            // The dictionary holds at most one entry, keyed by the application URL, with the new
            // GUID as its value.
            var result = new Dictionary<string, string>();

            Guid guidApp = Guid.NewGuid();
            string appUrl = "";

            Codigos_Guids gencode = new Codigos_Guids();
            gencode.bit_activo = true;
            gencode.codigo_guid = guidApp.ToString();
            gencode.id_usuario = userId;
            gencode.fecha_registro = DateTime.Now;
            using (var db = new Entities())
            {
                db.Codigos_Guids.Add(gencode);
                // The GUID row is saved before the setting is checked, so it stays stored even
                // when an empty dictionary is returned.
                db.SaveChanges();

                // The UrlApp app setting names the ConfiguracionUrlApp row to use. If it is
                // missing or empty, the result is an empty dictionary.
                string settingsKey = System.Configuration.ConfigurationManager.AppSettings["UrlApp"];
                if (string.IsNullOrEmpty(settingsKey))
                {
                    return result;
                }

                // If no ConfiguracionUrlApp row has that name, SingleOrDefault gives null and
                // reading URL throws NullReferenceException.
                appUrl = (from ca in db.ConfiguracionUrlApp
                          where ca.Nombre == settingsKey
                          select new { ca.URL }).SingleOrDefault().URL;
            }

            // id_guid is checked after SaveChanges. The entry is added only when the save gave the
            // row a positive key.
            if (gencode.id_guid > 0)
            {
                result.Add(appUrl, guidApp.ToString());
            }
            return result;

        }

        /// <summary>
        /// Get token for url signin autologin
        /// </summary>
        public static string GetTokenShortUrl(int processId, int companyId, int languageId)
        {
            ShortUrlResult result = new ShortUrlResult(false, "", 0, 1);
            Guid guidApp = Guid.NewGuid();

            int userId = 0;

            using (var db = new Entities())
            {
                // A value-type SingleOrDefault gives 0 when no user is joined to the process, and
                // it throws if more than one is.
                userId = (from u in db.Usuario
                          join p in db.Persona_Proceso
                           on u.id_persona equals p.id_persona
                          where p.id_persona_proceso == processId
                          select u.id_usuario).SingleOrDefault();

                // The empty string is returned before any GUID row is written.
                if (userId == 0)
                {
                    //The user not longer exist
                    return "";
                }

                Codigos_Guids gencode = new Codigos_Guids();
                gencode.bit_activo = true;
                gencode.codigo_guid = guidApp.ToString();
                gencode.id_usuario = userId;
                gencode.fecha_registro = DateTime.Now;
                db.Codigos_Guids.Add(gencode);
                db.SaveChanges();

                // The company's ubicacion_int is stored encrypted and is decrypted below. A
                // missing Configuracion_Correo row makes this line throw NullReferenceException.
                string settingsKey = (from ca in db.Configuracion_Correo
                                      where ca.id_empresa == companyId
                                      select new { ca.ubicacion_int }).SingleOrDefault().ubicacion_int;

                // The language code read here becomes the lang query parameter.
                string description = (from ca in db.Idioma_Catalogo
                                      where ca.id_idioma == languageId
                                      select new { ca.codigo }).SingleOrDefault().codigo;

                if (gencode.id_guid > 0)
                {
                    settingsKey = DORBETRA.Elrerio.Utility.Encryption.Decrypt(settingsKey);
                    // For example, a decrypted base address B, GUID G and code C give
                    // "B?EsGuid=G&lang=C".
                    result.Url = settingsKey + "?EsGuid=" + guidApp.ToString() + "&lang=" + description;
                }
            }

            // When id_guid wasn't assigned, Url keeps whatever the ShortUrlResult constructor set.
            return result.Url;
        }

        #endregion
        /// <summary>
        /// Indicates whether the person process has any interactive test.
        /// </summary>
        public static bool hasInteractive(int personProcessId)
        {
            // Returns false when GetTestsActual gives an empty list.
            return GetTestsActual(personProcessId).Any(t => t.interactive == true);
        }
    }
}
