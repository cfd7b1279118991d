using System.Linq;
using System.Threading;
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Security
{
    internal partial class SecurityModel
    {
        /// <summary>
        /// Identidad de la cuenta (login y contraseña encriptados): usuario, empresa, rol, proceso actual
        /// e idioma de la cultura en curso. Es lo que se guarda en el ticket de autenticación.
        /// </summary>
        internal static PyxoomInteractiveIdentity GetUserAccount(string usrEncrypt, string pwdEncrypt)
        {
            using (Entities context = new Entities())
            {
                var u = (from us in context.Usuario
                         join p in context.Persona on us.id_persona equals p.id_persona
                         where us.login == usrEncrypt && us.password == pwdEncrypt
                         select new
                         {
                             us.id_usuario,
                             us.login,
                             p.id_empresa,
                             p.primer_nombre,
                             p.apellido_paterno,
                             rol = context.Usuario_Roles.Where(ur => ur.id_usuario == us.id_usuario)
                                    .Join(context.Rol, ur => ur.id_rol, r => r.id_rol, (ur, r) => r.codigo).FirstOrDefault()
                         }).First();

                string lang = Thread.CurrentThread.CurrentUICulture.Name;

                return new PyxoomInteractiveIdentity(Encryption.Decrypt(u.primer_nombre) + " " + Encryption.Decrypt(u.apellido_paterno),
                    u.id_usuario, u.id_empresa, u.rol, Encryption.Decrypt(u.login))
                {
                    ProcessId = GetUserPersonProcessActually(context, u.id_usuario),
                    LanguageId = context.Idioma_Catalogo.Where(f => f.codigo == lang).Select(f => f.id_idioma).FirstOrDefault(),
                    LanguageAbbr = lang
                };
            }
        }

        /// <summary>
        /// True cuando el proceso actual del usuario pide evidencia y el explorador no es uno de los
        /// recomendados (Chrome, Firefox, Opera, Safari).
        /// </summary>
        internal static bool ValidateUserEvidenceRequired(int userId, string userAgent)
        {
            using (Entities context = new Entities())
            {
                int ppId = GetUserPersonProcessActually(context, userId);
                bool required = context.Persona_Proceso.Any(f => f.id_persona_proceso == ppId && f.bit_EvidenciaReq == true);
                string agent = userAgent ?? string.Empty;

                return required && !new[] { "Chrome", "Firefox", "Opera", "OPR", "Safari" }.Any(b => agent.Contains(b));
            }
        }
    }
}
