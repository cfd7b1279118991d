/*
 * Manages user session rows, account expiry, password resets with history, user creation and a
 * company logo lookup against the Entities database context, plus two calls to a WCF service. Each
 * method opens its own short-lived Entities context, so methods share no state beyond the
 * folderError field. Session methods work on one Sesion_Usuario_Interactive row per user.
 * UserSesionInit creates or resets that row, ValidateUserSession and UpdateUserSession refresh
 * sesion_upd, UserSesionActive closes it after inactivity, and UserSesionEnd closes it on request.
 * Password recovery in SendMailRemember calls UpdatePassword and then SaveNewPasswordWithHistoric,
 * which asks GetStatusHistoricNext for the next account status unless the change is a recovery.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.HaspAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Utility.Entities;
using DORBETRA.Elrerio.Utility.Enums;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class SecurityModel : BaseModel
    {
        #region Declaraciones
        public string folderError = "";
        #endregion

        #region Constructor
        public SecurityModel()
        {
            // Takes the ElrerioErrorFolder value inherited from BaseModel at construction.
            folderError = ElrerioErrorFolder;
        }
        #endregion

        #region Methods
        /// <summary>
        /// A session matches when the user's row has en_sesion set and either its guid equals
        /// sessionId or both its machine name and IP match. When update is true and a match exists,
        /// sesion_upd is set to now. The Single() call expects exactly one row for the user and
        /// throws if there are more.
        /// </summary>
        internal static bool ValidateUserSession(int userId, string ip, string machineName, string sessionId, bool update = false)
        {
            using (Entities context = new Entities())
            {
                var isInner = context.Sesion_Usuario_Interactive.Any(f => f.id_usuario == userId && f.en_sesion == true && (f.guid == sessionId || (f.equipo == machineName && f.ip == ip)));
                if (isInner && update)
                {
                    var userSesion = context.Sesion_Usuario_Interactive.Where(f => f.id_usuario == userId).Single();
                    userSesion.sesion_upd = DateTime.Now;
                    context.SaveChanges();
                }
                return isInner;
            }
        }

        /// <summary>
        /// Does the same refresh as ValidateUserSession with update set, but without checking guid,
        /// machine or IP. Nothing happens when the user has no open session.
        /// </summary>
        internal static void UpdateUserSession(int userId)
        {
            using (Entities context = new Entities())
            {
                var isInner = context.Sesion_Usuario_Interactive.Any(f => f.id_usuario == userId && f.en_sesion == true);
                if (isInner)
                {
                    var userSesion = context.Sesion_Usuario_Interactive.Where(f => f.id_usuario == userId).Single();
                    userSesion.sesion_upd = DateTime.Now;
                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Compares today's date at midnight with fecha_expiracion, so a user counts as expired
        /// only once the stored date has passed. For example, an expiration of the 10th at midnight
        /// is not expired on the 10th but is on the 11th. A null date, or no matching user row,
        /// returns false.
        /// </summary>
        internal static bool ValidateUserExpired(int userId)
        {
            DateTime now = DateTime.Now.Date;
            using (Entities context = new Entities())
            {
                DateTime? expiration = context.Usuario.Where(u => u.id_usuario == userId)
                   .Select(u => u.fecha_expiracion).SingleOrDefault();
                if (!expiration.HasValue) return false;

                return now > expiration.Value;
            }
        }

        /// <summary>
        /// Joins Usuario to Persona_Proceso on id_persona and prefers the newest row with
        /// id_estatus_proceso 1, falling back to status 2. Ties on fecha_registro go to the higher
        /// id_persona_proceso. Returns 0 when neither status has a row.
        /// </summary>
        private static int GetUserPersonProcessActually(Entities context, int userId)
        {
            var persProcId = context.Usuario
                .Join(
                    context.Persona_Proceso,
                    u => u.id_persona,
                    pp => pp.id_persona,
                    (u, pp) => new { u, pp }
                ).Where(h => h.u.id_usuario == userId && h.pp.id_estatus_proceso == 1)
                .OrderByDescending(h => h.pp.fecha_registro).ThenByDescending(h => h.pp.id_persona_proceso)
                .Select(h => h.pp.id_persona_proceso)
                .FirstOrDefault();

            // Zero is the int default that FirstOrDefault returns when no status-1 row exists.
            if (persProcId == 0)
            {
                persProcId = context.Usuario
                .Join(
                    context.Persona_Proceso,
                    u => u.id_persona,
                    pp => pp.id_persona,
                    (u, pp) => new { u, pp }
                ).Where(h => h.u.id_usuario == userId && h.pp.id_estatus_proceso == 2)
                .OrderByDescending(h => h.pp.fecha_registro).ThenByDescending(h => h.pp.id_persona_proceso)
                .Select(h => h.pp.id_persona_proceso)
                .FirstOrDefault();
            }

            return persProcId;
        }

        /// <summary>
        /// Keeps at most one session row per user. If more than one exists, all are deleted and a
        /// fresh row is inserted; otherwise the single existing row is reused or a new one is
        /// created. Every field is then reset, and a null ip or machineName is stored as an empty
        /// string.
        /// </summary>
        internal void UserSesionInit(int userId, string ip, string machineName, string sessionId)
        {
            using (Entities context = new Entities())
            {
                var userSesions = context.Sesion_Usuario_Interactive.Where(f => f.id_usuario == userId);
                var userSesion = new Sesion_Usuario_Interactive();
                var isInner = true;

                // Count(), Any() and the later Single() each run a separate query on the same
                // IQueryable.
                if (userSesions.Count() > 1)
                {
                    context.Sesion_Usuario_Interactive.RemoveRange(userSesions);
                    context.SaveChanges();
                    isInner = false;
                }
                else
                {
                    isInner = userSesions.Any();
                }

                if (!isInner)
                {
                    userSesion = new Sesion_Usuario_Interactive();
                    userSesion.id_usuario = userId;
                }
                else
                {
                    userSesion = context.Sesion_Usuario_Interactive.Where(f => f.id_usuario == userId).Single();
                }
                userSesion.sesion_ini = DateTime.Now;
                userSesion.sesion_upd = DateTime.Now;
                userSesion.en_sesion = true;
                userSesion.guid = sessionId;
                userSesion.ip = ip ?? string.Empty;
                userSesion.equipo = machineName ?? string.Empty;

                // Only a new entity needs Add. The reused row is already tracked by this context,
                // so SaveChanges writes its changed fields.
                if (!isInner)
                    context.Sesion_Usuario_Interactive.Add(userSesion);

                context.SaveChanges();
            }
        }
        /// <summary>
        /// Stamps sesion_fin and clears en_sesion. Does nothing if the session is already closed or
        /// missing.
        /// </summary>
        internal void UserSesionEnd(int userId)
        {
            using (Entities context = new Entities())
            {
                var isInner = context.Sesion_Usuario_Interactive.Any(f => f.id_usuario == userId && f.en_sesion == true);
                if (isInner)
                {
                    var userSesion = context.Sesion_Usuario_Interactive.Where(f => f.id_usuario == userId).Single();
                    userSesion.sesion_fin = DateTime.Now;
                    userSesion.en_sesion = false;
                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Closes the open session and returns false when its last update is older than
        /// timeRenewSessionMinutes plus one minute. Otherwise returns whether an open session
        /// exists.
        /// </summary>
        internal bool UserSesionActive(int userId, int timeRenewSessionMinutes)
        {
            using (Entities context = new Entities())
            {
                // For example, with 20 minutes the cutoff is now minus 21 minutes. A session last
                // updated 22 minutes ago is closed, while one updated 20 minutes ago stays active.
                var dtForRenewSessions = DateTime.Now.AddMinutes(-(timeRenewSessionMinutes + 1));
                var userSesion = context.Sesion_Usuario_Interactive.Where(f => f.id_usuario == userId && f.en_sesion == true && f.sesion_upd < dtForRenewSessions).SingleOrDefault();
                if (userSesion != null)
                {
                    userSesion.en_sesion = false;
                    context.SaveChanges();
                    return false;
                }
                return context.Sesion_Usuario_Interactive.Any(f => f.id_usuario == userId && f.en_sesion == true);
            }
        }

        /// <summary>
        /// Loads a company's logo bytes, using company 2 when 0 is passed, and returns them resized
        /// by ResizeImage.ResizeCenter to 150 by 100.
        /// </summary>
        public static byte[] GetLogo(int companyId)
        {
            var logo = new byte[0];
            if (companyId == 0)
            {
                companyId = 2;
            }

            using (Entities context = new Entities())
            {
                // Replaces the empty array assigned above; the result is null when no company row
                // matches.
                logo = context.Empresa.Where(f => f.id_empresa == companyId).Select(f => f.logo).SingleOrDefault();
            }

            logo = ResizeImage.ResizeCenter(logo, 150, 100);

            return logo;
        }

        /// <summary>
        /// Creates a WCF channel from the endpoint configuration named IHaspApiService and returns
        /// the service's result. A new ChannelFactory is built on every call.
        /// </summary>
        internal static bool CheckHaspKey()
        {
            var client = new ChannelFactory<IHaspApiService>("IHaspApiService").CreateChannel();
            return client.CheckHaspKey();
        }

        /// <summary>
        /// Uses the same channel setup as CheckHaspKey and returns the service's status text.
        /// </summary>
        internal static string CheckHaspKeyStatus()
        {
            var client = new ChannelFactory<IHaspApiService>("IHaspApiService").CreateChannel();
            return client.HaspStatus();
        }

        /// <summary>
        /// Exchanges a one-time guid code for the login of its user. The active Codigos_Guids row
        /// is joined to Usuario, its login is read, and the code row is deleted so it cannot be
        /// used again. Any exception yields an empty string and saves nothing. That includes having
        /// no active match, where FirstOrDefault returns null before .user is read.
        /// </summary>
        public static string GetUserByGuidTemp(string guid)
        {
            var userExist = "";
            try
            {
                using (Entities context = new Entities())
                {
                    userExist = context.Codigos_Guids
                        .Join(
                        context.Usuario,
                        cg => cg.id_usuario,
                        u => u.id_usuario,
                        (cg, u) => new { cg, u }
                        ).Where(
                            f => f.cg.bit_activo == true
                            && f.cg.codigo_guid == guid
                        ).Select(cg =>
                            new
                            {
                                user = cg.u.login
                            }
                        ).FirstOrDefault().user;

                    var model = new Codigos_Guids();
                    // Looks the row up by codigo_guid alone, without bit_activo, and deletes it in
                    // the same SaveChanges.
                    model = context.Codigos_Guids.Where(cg => cg.codigo_guid == guid).Single();
                    if (model != null)
                    {
                        context.Codigos_Guids.Remove(model);
                    }

                    context.SaveChanges();
                }
            }
            catch (Exception)
            {
                userExist = "";
            }

            
            return userExist;
        }

        /// <summary>
        /// Resets the password of every active user whose person has this email and whose
        /// bit_candidato equals isInteractive. Returns one InfoMail per user holding the new
        /// plain-text password and the decrypted first name and login. Each user gets a fresh
        /// 9-character random password, which is stored encrypted on Usuario and recorded in
        /// Historia_Usuario as a recovery.
        /// </summary>
        public List<InfoMail> SendMailRemember(string mail, bool isInteractive)
        {
            var message = new InfoMail();
            using (Entities context = new Entities())
            {
                var users = context.Persona
                    .Join(
                        context.Usuario,
                        p => p.id_persona,
                        u => u.id_persona,
                        (p, u) => new { p, u }
                    ).Where(h => h.p.bit_candidato == isInteractive && h.p.correo_electronico == mail && h.u.bit_activo == true)
                    .Select(a => new InfoMail()
                    {
                        CompanyId = a.p.id_empresa,
                        FirstName = a.p.primer_nombre,
                        UserId = a.u.id_usuario,
                        login = a.u.login,
                        password = a.u.password,
                        correo_electronico = a.p.correo_electronico
                    }).ToList();

                var companies = users.Select(f => f.CompanyId).ToList();

                var pass = string.Empty;
                // An empty list is returned, with no changes made, when no user matches.
                foreach (var user in users)
                {
                    pass = Password.GenerateRandomPassword(9);
                    user.FirstName = Encryption.Decrypt(user.FirstName);
                    user.login = Encryption.Decrypt(user.login);
                    // UpdatePassword and SaveNewPasswordWithHistoric each open their own context,
                    // so each user's change is saved separately from this outer context.
                    UpdatePassword(user.UserId, pass);
                    user.password = pass;
                    SaveNewPasswordWithHistoric(user.UserId, pass, true);
                }
                return users;
            }
        }
        /// <summary>
        /// Encrypts the password and stores it on the user row. An unknown id makes FirstOrDefault
        /// return null, and the assignment then throws.
        /// </summary>
        public void UpdatePassword(int idUsuario, string password)
        {
            using (Entities context = new Entities())
            {
                context.Usuario.Where(p => p.id_usuario == idUsuario).Select(p => p)
                    .FirstOrDefault().password = Encryption.Encrypt(password);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Closes the open history row, meaning the one whose fin_historico equals MaxDate, by
        /// setting it to now. Then adds a new open row carrying the encrypted password. Returns
        /// true whenever it completes; failures surface as exceptions.
        /// </summary>
        public bool SaveNewPasswordWithHistoric(int idUsuario, string password, bool isRecovery)
        {
            using (Entities context = new Entities())
            {
                //finalizo password anterior.
                var historico = context.Historia_Usuario.Where(p => p.id_usuario == idUsuario && p.fin_historico == MaxDate).Select(p => p).FirstOrDefault();
                // The previous row's account status feeds GetStatusHistoricNext; 0 is used when
                // the user has no open row.
                var currentEstatus = 0;
                if (historico != null)
                {
                    historico.fin_historico = DateTime.Now;
                    currentEstatus = historico.id_estatus_cuenta;
                }

                //guardo nuevo password.
                var registro = new Historia_Usuario();
                registro.fin_historico = MaxDate;
                registro.inicio_historico = DateTime.Now;
                registro.password = Encryption.Encrypt(password);
                // A recovery always records status id 2; otherwise the next status is derived from
                // the previous one.
                registro.id_estatus_cuenta = isRecovery ? 2 : GetStatusHistoricNext(currentEstatus);
                registro.id_usuario = idUsuario;
                context.Historia_Usuario.Add(registro);
                context.SaveChanges();

                return true;
            }
        }

        /// <summary>
        /// Maps a status id to the next one through its Estatus_Cuenta code. An id with no row,
        /// including 0, gives 1; codes PI or CT give 3; any other code gives 2.
        /// </summary>
        public int GetStatusHistoricNext(int idEstatus)
        {
            using (Entities context = new Entities())
            {
                var currentCode = context.Estatus_Cuenta.Where(EC => EC.id_estatus_cuenta == idEstatus).Select(EC => EC.codigo).FirstOrDefault();
                if (currentCode == null) return 1;

                if (currentCode == "PI" || currentCode == "CT") return 3;

                return 2;
            }
        }

        /// <summary>
        /// Adds one LicencingUserInfo for a role to licencing. It uses the entry in users whose
        /// RolCode matches, or a placeholder with zero active users. Remaining is purchased minus
        /// active: lockUsers 10 with 4 active gives "10" and "6". The value goes negative when
        /// active exceeds purchased.
        /// </summary>
        private static void AppendUsersByCode(List<LicencingUserInfo> licencing, List<LicencingUserInfo> users, RolEnum role, int lockUsers)
        {
            var roleStr = role.ToString();
            var usersResult = users.Where(f => f.RolCode == roleStr).SingleOrDefault();
            if (usersResult == null)
            {
                usersResult = new LicencingUserInfo
                {
                    RolName = roleStr,
                    RolCode = roleStr,
                    UsersActive = 0
                };
            }

            // A placeholder has no RolId set, so the added entry then carries the default 0.
            licencing.Add(new LicencingUserInfo
            {
                RolId = usersResult.RolId,
                RolName = usersResult.RolName,
                UsersPurchased = lockUsers.ToString(),
                UsersRemaining = (lockUsers - usersResult.UsersActive).ToString()
            });
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Creates or updates a user inside one transaction. An existing login gets the new
        /// password and has all its roles replaced by rol. Otherwise persona is inserted first so
        /// its generated id_persona can go into the new Usuario, which is saved before its
        /// Usuario_Roles row for the same reason. Returns true after commit; any exception rolls
        /// back, logs the message with the connection string, and returns false.
        /// </summary>
        public static bool NewUser(Persona persona, string encryptuser, string encryptpassword, RolEnum rol)
        {
            bool result = false;
            using (var context = new Entities())
            {
                using (var tran = context.Database.BeginTransaction())
                {
                    try
                    {
                        var User = context.Usuario.Where(u => u.login == encryptuser).FirstOrDefault();
                        if (User != null)
                        {
                            User.password = encryptpassword;
                            var _Usuario_Roles = context.Usuario_Roles.Where(u => u.id_usuario == User.id_usuario).ToList();
                            if (_Usuario_Roles != null)
                            {
                                context.Usuario_Roles.RemoveRange(_Usuario_Roles);
                            }

                            context.SaveChanges();

                            var UsuRol = new Usuario_Roles
                            {
                                id_usuario = User.id_usuario,
                                id_rol = (int)rol
                            };

                            context.Usuario_Roles.Add(UsuRol);
                            context.SaveChanges();
                        }
                        else
                        {
                            context.Persona.Add(persona);
                            // SaveChanges fills persona.id_persona, which the Usuario below needs.
                            context.SaveChanges();

                            User = new Usuario
                            {
                                bit_activo = true,
                                fecha_autoriza = DateTime.Now,
                                id_empresa = persona.id_empresa,
                                id_persona = persona.id_persona,
                                login = encryptuser,
                                password = encryptpassword
                            };

                            context.Usuario.Add(User);
                            context.SaveChanges();

                            var UsuRol = new Usuario_Roles
                            {
                                id_usuario = User.id_usuario,
                                id_rol = (int)rol
                            };

                            context.Usuario_Roles.Add(UsuRol);
                            context.SaveChanges();
                        }
                        result = true;
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        result = false;
                        using (var entityLog = new Entities())
                        {
                            CatchError.LogSQLExceptions(ex.Message, context.Database.Connection.ConnectionString);
                        }
                    }

                }
            }
            return result;
        }
        #endregion
    }
}
