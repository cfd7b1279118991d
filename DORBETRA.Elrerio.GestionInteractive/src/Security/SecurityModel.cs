/*
 * Tracks one interactive-session row per user in Sesion_Usuario_Interactive, checks encrypted
 * credentials against the company's contract dates, and offers lookup helpers for logos, UI
 * languages, HASP key checks and one-time GUID logins. UserSesionInit creates or reuses a user's
 * session row. ValidateUserSession and UpdateUserSession refresh its sesion_upd timestamp,
 * UserSesionActive closes it once that timestamp is too old, and UserSesionEnd closes it
 * explicitly. Each method opens its own Entities context, so no database state is shared between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.GestionInteractive.Classes;
using System.Web.Mvc;
using DORBETRA.Elrerio.Utility;
using System.Data.Entity;
using DORBETRA.Elrerio.HaspAPI;
using System.ServiceModel;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Security
{
    internal partial class SecurityModel : BaseModel
    {
        /// <summary>
        /// Returns true only when the user has an open session whose session id, machine name and
        /// IP all match together. When update is set, it also refreshes sesion_upd, the value
        /// UserSesionActive measures idle time from.
        /// </summary>
        internal static bool ValidateUserSession(int userId, string ip, string machineName, string sessionId, bool update = false)
        {
            using (Entities context = new Entities())
            {
                var any = context.Sesion_Usuario_Interactive.Any(f => f.id_usuario == userId &&
                                                                               f.en_sesion == true &&
                                                                               (f.guid == sessionId &&
                                                                               (f.equipo == machineName
                                                                               && f.ip == ip)));

                if (any)
                {
                    if (update)
                    {
                        // Single keyed on the user alone relies on there being exactly one session
                        // row per user, which UserSesionInit keeps by reusing an existing row; a
                        // second row would make this throw.
                        var sesion = context.Sesion_Usuario_Interactive.Single(f => f.id_usuario == userId);
                        sesion.sesion_upd = DateTime.Now;
                        context.SaveChanges();
                    }
                }

                return any;
            }
        }

        /// <summary>
        /// Refreshes the activity timestamp without checking IP, machine or session id; when the
        /// user's session is closed nothing is written.
        /// </summary>
        internal static void UpdateUserSession(int userId)
        {
            using (Entities context = new Entities())
            {
                var any = context.Sesion_Usuario_Interactive.Any(f => f.id_usuario == userId &&
                                                                               f.en_sesion == true);
                if (any)
                {
                    var sesion = context.Sesion_Usuario_Interactive.Single(f => f.id_usuario == userId);
                    sesion.sesion_upd = DateTime.Now;

                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Credentials are compared as already-encrypted strings. The user must be active, and the
        /// person must be flagged bit_candidato and not deleted, where a null eliminado counts as
        /// not deleted. The first match's company id then selects that company's contract.
        /// </summary>
        internal bool ValidateUserAccount(string usrEncrypt, string pwdEncrypt)
        {
            DateTime dateActual = DateTime.Now.Date;

            using (Entities context = new Entities())
            {
                var userQuery = context.Usuario.Join(context.Persona, 
                                                    u => u.id_persona, 
                                                    p => p.id_persona, 
                                                    (u, p) => new { u, p });

                var empresa = userQuery
                     .Where(w => w.u.bit_activo == true
                     && w.u.login == usrEncrypt
                     && w.u.password == pwdEncrypt
                     && w.p.bit_candidato == true 
                     && (w.p.eliminado == null || w.p.eliminado == false))
                     .Select(s => s.p.id_empresa).FirstOrDefault();

                // FirstOrDefault yields 0 when nothing matches, so this branch also rejects
                // unknown credentials.
                if (empresa > 0)
                {
                    // SingleOrDefault expects at most one contract per company and throws if there
                    // are more.
                    var contrato = context.Contratos.Where(C => C.id_empresa == empresa)
                        .Select(n => new
                        {
                            fecha_registro = n.fecha_registro,
                            fecha_vencimiento = n.fecha_vencimiento
                        }).SingleOrDefault();

                    // Contract dates are stored encrypted as text. After decryption, both
                    // spellings of the a.m./p.m. markers are stripped so the rest can parse.
                    // Parsing tries the current culture first, then day-first and year-first exact
                    // formats, and any failure rejects the login.
                    string vigencia = Encryption.Decrypt(contrato.fecha_vencimiento).Replace("a.m.", "").Replace("p.m.", "").Replace("a. m.", "").Replace("p. m.", "");
                    DateTime vigenciaValue;
                    if (!DateTime.TryParse(vigencia, out vigenciaValue) &&
                        !DateTime.TryParseExact(vigencia, "dd/MM/yyyy", null, System.Globalization.DateTimeStyles.None, out vigenciaValue) &&
                        !DateTime.TryParseExact(vigencia, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out vigenciaValue))
                    {
                        return false;
                    }

                    string fechaRegistro = Encryption.Decrypt(contrato.fecha_registro).Replace("a.m.", "").Replace("p.m.", "").Replace("a. m.", "").Replace("p. m.", "");
                    DateTime fechaRegistroValue;
                    // Unlike the expiry date, the exact-format fallbacks here use only the first
                    // ten characters, so a registration value carrying a trailing time can still
                    // match the date-only patterns.
                    if (!DateTime.TryParse(fechaRegistro, out fechaRegistroValue) &&
                        !DateTime.TryParseExact(fechaRegistro.Substring(0, 10), "dd/MM/yyyy", null, System.Globalization.DateTimeStyles.None, out fechaRegistroValue) &&
                        !DateTime.TryParseExact(fechaRegistro.Substring(0, 10), "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out fechaRegistroValue))
                    {
                        return false;
                    }

                    // The date window is enforced only when IsCloudEnvironment is true; otherwise
                    // any company with parseable contract dates passes. There is one day of grace:
                    // with expiry yesterday, today minus one equals the expiry, the comparison is
                    // false and the login passes. With expiry two days ago it fails, and a
                    // registration date after today also fails.
                    if ((dateActual.AddDays(-1) > vigenciaValue || dateActual < fechaRegistroValue) && IsCloudEnvironment)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns true when today's date at midnight is strictly after fecha_expiracion, so a
        /// date-only expiry still counts as valid on its own day. An unknown user id gives false.
        /// </summary>
        internal static bool ValidateUserExpired(int userId)
        {
            DateTime dateActual = DateTime.Now.Date;

            using (Entities context = new Entities())
            {
                var any = context.Usuario.Any(f => f.id_usuario == userId && dateActual > f.fecha_expiracion);

                return any;
            }
        }

        /// <summary>
        /// Picks the newest person-process row by fecha_registro with status 1, falls back to the
        /// newest with status 2, and returns 0 when neither exists.
        /// </summary>
        private static int GetUserPersonProcessActually(Entities context, int userId)
        {
            var usuario = context.Usuario.Join(context.Persona_Proceso, u => u.id_persona, pp => pp.id_persona, (u, pp) => new { u, pp });
            int ppId = usuario
                        .Where(w => w.u.id_usuario == userId && w.pp.id_estatus_proceso == 1)
                        .OrderByDescending(f => f.pp.fecha_registro)
                        .Select(s => s.pp.id_persona_proceso).FirstOrDefault();

            if (ppId == 0)
            {
                ppId = usuario
                        .Where(w => w.u.id_usuario == userId && w.pp.id_estatus_proceso == 2)
                        .OrderByDescending(f => f.pp.fecha_registro)
                        .Select(s => s.pp.id_persona_proceso).FirstOrDefault();
            }

            return ppId;
        }

        /// <summary>
        /// Repeats the same status-1-then-status-2 lookup, then reads the bilingual flag for that
        /// process. A missing process, a missing bilingual row or a null flag all give false.
        /// </summary>
        private static bool GetPersonProcessLanguage(Entities context, int userId)
        {
            var usuario = context.Usuario.Join(context.Persona_Proceso, u => u.id_persona, pp => pp.id_persona, (u, pp) => new { u, pp });
            int ppId = usuario
                        .Where(w => w.u.id_usuario == userId && w.pp.id_estatus_proceso == 1)
                        .OrderByDescending(f => f.pp.fecha_registro)
                        .Select(s => s.pp.id_persona_proceso).FirstOrDefault();

            if (ppId == 0)
            {
                ppId = usuario
                        .Where(w => w.u.id_usuario == userId && w.pp.id_estatus_proceso == 2)
                        .OrderByDescending(f => f.pp.fecha_registro)
                        .Select(s => s.pp.id_persona_proceso).FirstOrDefault();
            }

            var language = context.Persona_Proceso_Bilingue.Where(p => p.id_persona_proceso == ppId).SingleOrDefault();

            if (language == null)
            {
                return false;
            }

            return language.bilingue ?? false;
        }

        #region Send Request Password
        /// <summary>
        /// Ignores its inputs and always returns a failed response carrying the
        /// unimplemented-functionality message.
        /// </summary>
        internal ResponseMessage Remember(string email, string urlTemplate)
        {
            return new ResponseMessage(false, LngElrerioInt.UnimplementedFunctionality);
        }
        #endregion

        #region Send Email Request Password
        /// <summary>
        /// Ignores its inputs and always returns false.
        /// </summary>
        private bool SendEmailRemember(string user, string pwd, string name, string email, int companyId, string urlTemplate)
        {
            return false;
        }
        #endregion

        /// <summary>
        /// Upserts the user's single session row: it reuses the existing row or creates one, resets
        /// start and activity times to now, marks it open and stores the session id, IP and machine
        /// name. A null IP or machine name is stored as an empty string.
        /// </summary>
        internal void UserSesionInit(int userId, string ip, string machineName, string sessionId)
        {
            using (Entities context = new Entities())
            {
                bool exists = context.Sesion_Usuario_Interactive.Any(f => f.id_usuario == userId);
                Sesion_Usuario_Interactive person = exists ? context.Sesion_Usuario_Interactive.Single(f => f.id_usuario == userId) : new Sesion_Usuario_Interactive { id_usuario = userId };

                person.sesion_ini = DateTime.Now;
                person.sesion_upd = DateTime.Now;
                person.en_sesion = true;
                person.guid = sessionId;
                person.ip = ip ?? string.Empty;
                person.equipo = machineName ?? string.Empty;

                // Only a new entity needs Add; a row loaded by Single is already tracked, so its
                // changes are saved without it.
                if (!exists)
                {
                    context.Sesion_Usuario_Interactive.Add(person);
                }

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Stamps the end time and closes the session. When no open session exists, nothing is
        /// written, so a repeated call changes nothing.
        /// </summary>
        internal void UserSesionEnd(int userId)
        {
            using (Entities context = new Entities())
            {
                var any = context.Sesion_Usuario_Interactive.Any(f => f.id_usuario == userId &&
                                                                               f.en_sesion == true);
                if (any)
                {
                    var person = context.Sesion_Usuario_Interactive.Single(f => f.id_usuario == userId);
                    person.sesion_fin = DateTime.Now;
                    person.en_sesion = false;

                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Applies the idle timeout with one extra minute of slack. With 20 minutes, an open
        /// session last updated more than 21 minutes ago is closed here and false is returned.
        /// </summary>
        internal bool UserSesionActive(int userId, int timeRenewSessionMinutes)
        {
            using (Entities context = new Entities())
            {
                DateTime dtForRenewSessions = DateTime.Now.AddMinutes(-(timeRenewSessionMinutes + 1));

                Sesion_Usuario_Interactive sesion = context.Sesion_Usuario_Interactive.SingleOrDefault(f => f.id_usuario == userId &&
                                                                                                               f.en_sesion == true &&
                                                                                                               f.sesion_upd < dtForRenewSessions);

                if (sesion != null)
                {
                    sesion.en_sesion = false;
                    context.SaveChanges();
                    return false;
                }

                // This is reached only when no stale open session was found, so it reports whether
                // a recently refreshed open session exists.
                return context.Sesion_Usuario_Interactive.Any(f => f.id_usuario == userId &&
                                                                    f.en_sesion == true);
            }
        }

        /// <summary>
        /// The logo is read by company id, with 0 remapped first. An unknown company gives null
        /// from SingleOrDefault before the result is centred and resized to 150 by 100.
        /// </summary>
        public static byte[] GetLogo(int companyId)
        {
            byte[] logo = new byte[0];

            if (companyId == 0)
            {
                companyId = 2; //Para que cargue logo de elrerio.
            }

            using (Entities context = new Entities())
            {

                logo = context.Empresa.Where(f => f.id_empresa == companyId).Select(f => f.logo).SingleOrDefault(); 
            }

            logo = ResizeImage.ResizeCenter(logo, 150, 100);
            
            return logo;
        }

        /// <summary>
        /// Builds dropdown items for languages marked selectable, labelled in the requested
        /// language where a translation exists and by catalog name otherwise. An empty code
        /// defaults to es-MX. An unknown code gives the default langId, so no translation matches
        /// and every label falls back to its name.
        /// </summary>
        public static List<SelectListItem> GetLanguagesIU(string lang)
        {
            if (string.IsNullOrEmpty(lang))
            {
                lang = "es-MX";
            }

            using (var context = new Entities())
            {
                var langId = context.Idioma_Catalogo.Where(f => f.codigo == lang).Select(f => f.id_idioma).SingleOrDefault();

                // DefaultIfEmpty makes this a left join, so ti is null when a translation is
                // missing. The ?? is translated into the SQL query, so a null ti does not throw.
                // The first ToList runs the query, and SelectListItem is then built in memory.
                var query = (from l in context.Idioma_Catalogo
                             from ti in context.Texto_idioma.Where(f => f.id_texto == l.id_texto && f.id_idioma == langId).DefaultIfEmpty()
                             where l.seleccionableEnIU == true
                             select new
                             {
                                 l.codigo,
                                 texto = ti.texto ?? l.nombre
                             }).ToList().Select(s => new SelectListItem
                             {
                                 Value = s.codigo,
                                 Text = s.texto
                             }).ToList();

                return query;
            }
        }


        /// <summary>
        /// Each call builds a new WCF channel from the endpoint configuration named IHaspApiService
        /// and returns the service's answer.
        /// </summary>
        internal static bool CheckHaspKey()
        {
            var haspService = new ChannelFactory<IHaspApiService>("IHaspApiService").CreateChannel();
            return haspService.CheckHaspKey();
        }

        internal static string CheckHaspKeyStatus()
        {
            var haspService = new ChannelFactory<IHaspApiService>("IHaspApiService").CreateChannel();
            return haspService.HaspStatus();
        }

        /// <summary>
        /// Obtiene los datos necesarios para generar el nombre del usuario y de la carpeta temporal del usuario inicar sesión
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static LoginViewModel GetUserByGuidTemp(string guid)
        {
            // Treats the GUID as a one-time login code. It reads the linked user's stored login
            // and password for an active code, then deletes the code's row even when it is
            // inactive, so it cannot be used again. No active match leaves result null; an
            // exception before the query completes returns the empty model.
            LoginViewModel result = new LoginViewModel();
            try
            {
                using (Entities context = new Entities())
                {
                    result = (from cg in context.Codigos_Guids.Join(context.Usuario, cg => cg.id_usuario, u => u.id_usuario, (cg, u) => new { cg, u })
                              where cg.cg.bit_activo == true
                              && cg.cg.codigo_guid == guid
                              select new LoginViewModel
                              {
                                  userName = cg.u.login,
                                  password = cg.u.password
                              })
                             .FirstOrDefault();

                    //Eliminar el GUID
                    var temp = new Codigos_Guids();
                    // Single throws when no row has this GUID; the catch then returns without
                    // saving.
                    temp = context.Codigos_Guids.Where(cg => cg.codigo_guid == guid).Single();
                    if (temp != null)
                    {
                        context.Codigos_Guids.Remove(temp);
                    }
                    context.SaveChanges();
                }
            }
            catch (Exception)
            {
                return result;
            }

            return result;
        }

        /// <summary>
        /// Obtiene el Id de la persona en base al Id del proceso
        /// </summary>
        /// <param name="ppId"></param>
        /// <returns></returns>
        public static int GetPersonId(long ppId)
        {
            // Maps a person-process id to its person id, or 0 when no row matches.
            var context = new Entities();
            int id = context.Persona_Proceso.Where(x => x.id_persona_proceso == ppId).Select(f => f.id_persona).SingleOrDefault();
            return id;
        }
    }
}
