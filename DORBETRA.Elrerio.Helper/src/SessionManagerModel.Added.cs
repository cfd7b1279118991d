/*
 * Lists the users of one company who have an open session, picking candidate or non-candidate
 * accounts, and returns each one with its login decrypted.
 */
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.Helper.Classes.ViewModels;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class SessionManagerModel
    {
        /// <summary>
        /// Users of the company with an open session: candidates (interactive) or the site's own
        /// users.
        /// </summary>
        public static List<VM_SessionManager> getSessionInCourse(bool isInteractive, int companyId)
        {
            using (Entities context = new Entities())
            {
                // Only sessions flagged en_sesion count. isInteractive is matched against the
                // person's candidate flag, so true gives candidates and false gives the site's own
                // users.
                var users = (from s in context.Sesion_Usuario_Interactive
                             join u in context.Usuario on s.id_usuario equals u.id_usuario
                             join p in context.Persona on u.id_persona equals p.id_persona
                             where s.en_sesion && u.id_empresa == companyId && p.bit_candidato == isInteractive
                             select new { u.id_usuario, u.login }).ToList();
                // Decryption runs in memory over the listed rows, after the query has returned the
                // stored encrypted logins.
                return users.Select(f => new VM_SessionManager { Id_Usuario = f.id_usuario, User_Name = Encryption.Decrypt(f.login) }).ToList();
            }
        }
    }
}
