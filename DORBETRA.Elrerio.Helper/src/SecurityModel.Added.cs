using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using DORBETRA.Elrerio.Helper.Classes.Security;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Utility.Entities;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class SecurityModel
    {
        /// <summary>
        /// True when the active account with this login and password belongs to a non-candidate
        /// whose role is not the query-only role (those go through ValidateQueryUser).
        /// </summary>
        internal bool ValidateUserAccount(string usrEncrypt, string pwdEncrypt)
        {
            return AccountRoles(usrEncrypt, pwdEncrypt).Any(r => r != RolEnum.Consulta.ToString());
        }

        /// <summary>
        /// True when the active account with this login and password has the query-only role.
        /// </summary>
        internal bool ValidateQueryUser(string usrEncrypt, string pwdEncrypt)
        {
            return AccountRoles(usrEncrypt, pwdEncrypt).Contains(RolEnum.Consulta.ToString());
        }

        private static List<string> AccountRoles(string usrEncrypt, string pwdEncrypt)
        {
            using (Entities context = new Entities())
            {
                return (from u in context.Usuario
                        join p in context.Persona on u.id_persona equals p.id_persona
                        join ur in context.Usuario_Roles on u.id_usuario equals ur.id_usuario
                        join r in context.Rol on ur.id_rol equals r.id_rol
                        where u.login == usrEncrypt && u.password == pwdEncrypt && u.bit_activo
                              && !p.bit_candidato && (p.eliminado == null || p.eliminado == false)
                        select r.codigo).ToList();
            }
        }

        /// <summary>
        /// The identity of the active account with this (encrypted) login: its user, company,
        /// role code and whether the company heads a corporate; Spanish until the user picks
        /// another language. Null when no such account exists.
        /// </summary>
        public static PyxoomHelperIdentity GetUserAccount(string usrEncrypt)
        {
            using (Entities context = new Entities())
            {
                var user = context.Usuario.Where(u => u.login == usrEncrypt && u.bit_activo)
                    .Select(u => new { u.id_usuario, u.id_empresa }).FirstOrDefault();
                if (user == null)
                    return null;

                string rol = (from ur in context.Usuario_Roles
                              join r in context.Rol on ur.id_rol equals r.id_rol
                              where ur.id_usuario == user.id_usuario
                              select r.codigo).FirstOrDefault();
                bool isCorporate = context.Corporativo.Any(c => c.id_empresa == user.id_empresa);
                string login = Encryption.Decrypt(usrEncrypt);

                return new PyxoomHelperIdentity(login, user.id_usuario, user.id_empresa, rol, login, isCorporate)
                {
                    LanguageId = 1,
                    LanguageAbbr = "es-MX"
                };
            }
        }

        /// <summary>
        /// Users bought (from the company's contract) and still free for each role of the Helper.
        /// </summary>
        public static List<LicencingUserInfo> LicencingInformationGet(int companyId, int languageId, bool isCloudEnvironment)
        {
            using (Entities context = new Entities())
            {
                var users = (from ur in context.Usuario_Roles
                             join u in context.Usuario on ur.id_usuario equals u.id_usuario
                             join r in context.Rol on ur.id_rol equals r.id_rol
                             where u.id_empresa == companyId && u.bit_activo
                             group ur by new { r.id_rol, r.codigo, r.descripcion, r.description_eng } into g
                             select new LicencingUserInfo
                             {
                                 RolId = g.Key.id_rol,
                                 RolCode = g.Key.codigo,
                                 RolName = languageId == 2 ? g.Key.description_eng : g.Key.descripcion,
                                 UsersActive = g.Count()
                             }).ToList();

                var bought = (from c in context.Contratos
                              join cu in context.Contratos_Usuarios on c.id_contrato equals cu.id_contrato
                              where c.id_empresa == companyId
                              select cu).ToList();

                var licencing = new List<LicencingUserInfo>();
                foreach (RolEnum role in new[] { RolEnum.Administrador, RolEnum.Colaborador, RolEnum.Consulta })
                {
                    var contract = bought.FirstOrDefault(b => b.id_rol == (int)role);
                    int lockUsers;
                    int.TryParse(contract == null ? null : Encryption.Decrypt(contract.usuarios_contratados), out lockUsers);
                    AppendUsersByCode(licencing, users, role, lockUsers);
                }
                return licencing;
            }
        }
    }

    /// <summary>
    /// Random passwords for accounts whose password is reset.
    /// </summary>
    public static class Password
    {
        private const string Chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

        public static string GenerateRandomPassword(int length)
        {
            var bytes = new byte[length];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(bytes);
            return new string(bytes.Select(b => Chars[b % Chars.Length]).ToArray());
        }
    }
}
