/*
 * Resets the password of every active user account whose person record matches the given email and
 * candidate flag, and returns the data needed to send a recovery mail. The checks run in order and
 * stop at the first failure, returning a result that carries only a message: empty email, unknown
 * email, no active user, then no outgoing mail configuration for the users' companies. On success
 * each account gets a new random password, saved with history. The result holds the access URL and
 * key code, plus the accounts with decrypted logins and new plain passwords.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using ModelIntermediateClasses;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelSecurityManager : ModelBase
    {
        public RecoverMail RecoverMailInfo(string mail, bool isInteractive)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                if (string.IsNullOrEmpty(mail)) return new RecoverMail { Message = "Debe ingresar un correo electrónico" };
                // Checking person records before users separates an unregistered email from one
                // whose users are all inactive.
                if (!context.Persona.Any(f => f.correo_electronico == mail && f.bit_candidato == isInteractive)) return new RecoverMail { Message = "El correo electrónico que proporciono no se encuentra registrado para este sistema." };

                var query = (context.Persona.Join(context.Usuario, p => p.id_persona, u => u.id_persona, (p, u) => new { p, u }).Where(f => (f.p.bit_candidato == isInteractive) && (f.p.correo_electronico == mail) && (f.u.bit_activo == true)).Select(f => 1));
                if (!query.Any()) return new RecoverMail { Message = "Su usuario se encuentra inactivo, no tiene permiso de acceso al sistema." };

                // Password starts as the stored value and is replaced below with the new plain
                // password.
                var users = (context.Persona.Join(context.Usuario, p => p.id_persona, u => u.id_persona, (p, u) => new { p, u }).Where(f => (f.p.bit_candidato == isInteractive) && (f.p.correo_electronico == mail) && (f.u.bit_activo == true))
                       .Select(f => new RecoverMailUser
                       {
                           CompanyId = f.p.id_empresa,
                           UserId = f.u.id_usuario,
                           Name = Decrypt(f.p.primer_nombre),
                           Account = f.u.login,
                           Password = f.u.password
                       })).ToList();

                var compId = users.Select(f => f.CompanyId).ToList();
                if (!context.Configuracion_Correo.Any(f => compId.Contains(f.id_empresa) && (isInteractive ? (f.ubicacion_int != null) : (f.ubicacion != null)))) return new RecoverMail { Message = "No se encontro la configuración de correo electronico saliente, consulte con su administrador del sistema." };

                // This uses the same filter as the check above, so a row exists. When several
                // companies match, FirstOrDefault picks one of them.
                var mailConfiguration = (context.Configuracion_Correo.Where(cc => compId.Contains(cc.id_empresa) && (isInteractive ? (cc.ubicacion_int != null) : (cc.ubicacion != null))).Select(cc => new RecoverMail { AccessUrl = isInteractive ? cc.ubicacion_int : cc.ubicacion })).FirstOrDefault();
                string newPassword = string.Empty;
                foreach (var user in users)
                {
                    newPassword = GenerateRandomPassword(9);
                    user.Account = Decrypt(user.Account);
                    // The stored password is updated before the result and history change, so the
                    // mailed password matches what is saved.
                    UpdatePassword(user.UserId, newPassword);
                    user.Password = newPassword;
                    SaveNewPasswordWithHistoric(user.UserId, newPassword, true);
                }

                // The location column is stored encrypted and is decrypted only once it has been
                // chosen.
                mailConfiguration.AccessUrl = Decrypt(mailConfiguration.AccessUrl);
                mailConfiguration.KeyCode = EncryptionKeyCode;
                mailConfiguration.Message = string.Empty;
                mailConfiguration.Accounts = users;
                return mailConfiguration;
            }
        }
    }
}
