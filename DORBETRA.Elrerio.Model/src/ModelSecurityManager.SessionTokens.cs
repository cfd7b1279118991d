using System;
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;
using System.Configuration;
using System.Security.Cryptography;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelSecurityManager : ModelBase
    {
        #region Delete actions
        /// <summary>
        /// Remove a session from the server
        /// </summary>
        /// <param name="UserId">User ID to remove the session</param>
        public void RemoveSession(int UserId)
        {
            using (var ElrerioCtx = new ElrerioDataContext())
            {
                try
                {
                    // Select the user session
                    Sesiones session = ElrerioCtx.Sesiones.Single(s => s.Valor == UserId.ToString());
                    // Delete the session
                    ElrerioCtx.Sesiones.DeleteOnSubmit(session);
                    // Make permanent changes
                    ElrerioCtx.SubmitChanges();
                }
                catch (Exception)
                {
                    // If it doesn't exist, the user doesn't have any session
                }
            }
        }
        #endregion

        #region Select actions

        /// <summary>
        /// Get the user login and password based in a valid guid
        /// </summary>
        /// <param name="guid">A valid guid</param>
        /// <returns>A dictionary with the user login, [key=This], and the user password [value=It]</returns>
        public Dictionary<string, string> GetUserByGuid(string guid)
        {
            using (var ElrerioCtx = new ElrerioDataContext())
            {
                return (from cg in ElrerioCtx.Codigos_Guids
                        join u in ElrerioCtx.Usuario on cg.id_usuario equals u.id_usuario
                        where cg.bit_activo == true && cg.codigo_guid == guid
                        select new { user = Decrypt(u.login), pwd = Decrypt(u.password) }).ToDictionary(f => f.user, p => p.pwd);
            }
        }

        /// <summary>
        /// Get the user login and password based in a valid guid, and remove the registry in the database
        /// </summary>
        /// <param name="guid">A valid guid</param>
        /// <returns>A dictionary with the user login, [key=This], and the user password [value=It]</returns>
        public Dictionary<string, string> GetUserByGuidTemp(string guid)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();
            using (var ElrerioCtx = new ElrerioDataContext())
            {
                ret = (from cg in ElrerioCtx.Codigos_Guids
                        join u in ElrerioCtx.Usuario on cg.id_usuario equals u.id_usuario
                        where cg.bit_activo == true && cg.codigo_guid == guid
                        select new { user = Decrypt(u.login), pwd = Decrypt(u.password) }).ToDictionary(f => f.user, p => p.pwd);
                Codigos_Guids idGuidSel = new Codigos_Guids();
                // Select the temp guid to remove after the authentication
                idGuidSel = ElrerioCtx.Codigos_Guids.Where(cg => cg.codigo_guid == guid).SingleOrDefault();
                if (idGuidSel != null)
                {
                    // Delete the guid
                    ElrerioCtx.Codigos_Guids.DeleteByPK(idGuidSel.id_guid);
                }
                // Apply changes
                ElrerioCtx.SubmitChanges();
            }
            return ret;
        }
        #endregion

        #region Insert actions

        /// <summary>
        /// Get a valid login token based in a user ID
        /// </summary>
        /// <param name="userId">ID of the user</param>
        /// <returns> A dictionary with the url of the helper server, [key=URL], and the new token, [value=token]</returns>
        public Dictionary<string, string> GetToken(int userId)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();
            Guid token;
            // Default value for an error on the helper server
            string urlHelper = "";
            // Generate new token/guid
            token = Guid.NewGuid();
            Codigos_Guids codigos = new Codigos_Guids
            {
                bit_activo = true
                , codigo_guid = token.ToString()
                , id_usuario = userId
                , fecha_registro = DateTime.Now
            };
            using (var ElrerioCtx = new ElrerioDataContext())
            {
                // Insert the new guid
                ElrerioCtx.Codigos_Guids.InsertOnSubmit(codigos);
                // Apply changes
                ElrerioCtx.SubmitChanges();
                // Select the configuration name to get the url of the helper server
                string conf = Decrypt(System.Configuration.ConfigurationManager.AppSettings["UrlAppToHelper"].ToString());
                urlHelper = ElrerioCtx.ConfiguracionUrlApp.Where(ca => ca.Nombre == conf).Select(ca => new { ca.URL }).SingleOrDefault().URL;
            }
            if (codigos.id_guid > 0)
            {
                // Add the helper url
                ret.Add(urlHelper, token.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Return the url string
        /// </summary>
        /// <returns>The url string if exist</returns>
        public static string urlHelper()
        {
            var url = string.Empty;
            using (var ElrerioCtx = new ElrerioDataContext())
            {
                var conf = ModelBase.sDecrypt(System.Configuration.ConfigurationManager.AppSettings["UrlAppToHelper"].ToString());
                url = ElrerioCtx.ConfiguracionUrlApp.Where(ca => ca.Nombre == conf).Select(ca => new { ca.URL }).SingleOrDefault().URL;
            }
            return url;
        }

        #endregion

        #region Update actions
        /// <summary>
        /// Update the user session
        /// </summary>
        /// <param name="userId">The user ID</param>
        public void SessionUpdate(int userId)
        {
            using (var ElrerioCtx = new ElrerioDataContext())
            {
                Sesion_Usuario su = ElrerioCtx.Sesion_Usuario.SingleOrDefault(f => f.id_usuario == userId);
                bool isNew = false;
                if (su == null)
                {
                    isNew = true;
                    su = new Sesion_Usuario();
                    su.id_usuario = userId;
                    su.fecha_primer_ingreso = DateTime.Now;
                }
                su.fecha_ultimo_ingreso = DateTime.Now;

                if (isNew) ElrerioCtx.Sesion_Usuario.InsertOnSubmit(su);
                ElrerioCtx.SubmitChanges();
            }
        }
        /// <summary>
        /// Register the end of session
        /// </summary>
        /// <param name="userId">Id of the user login out</param>
        public void SessionEnd(int userId)
        {
            using (var ElrerioCtx = new ElrerioDataContext())
            {
                Sesion_Usuario su = ElrerioCtx.Sesion_Usuario.SingleOrDefault(f => f.id_usuario == userId);
                bool isNew = false;
                if (su == null)
                {
                    isNew = true;

                    su = new Sesion_Usuario();
                    su.id_usuario = userId;
                    su.fecha_primer_ingreso = DateTime.Now;
                    su.fecha_ultimo_ingreso = DateTime.Now;
                }
                su.fecha_sale = DateTime.Now;
                if (isNew) ElrerioCtx.Sesion_Usuario.InsertOnSubmit(su);
                ElrerioCtx.SubmitChanges();
            }
        }

        /// <summary>
        /// Get the name of the company to which the user belongs
        /// </summary>
        /// <param name="userId">Id of the user</param>
        /// <returns>Return the name if exist</returns>
        public string CompanyName(int userId)
        {
            Empresa company;
            using (var ElrerioCtx = new ElrerioDataContext())
            {
                var user = ElrerioCtx.Usuario.Where(p => p.id_usuario == userId).Select(p => p).SingleOrDefault();
                company = ElrerioCtx.Empresa.Where(p => p.id_empresa == user.id_empresa).SingleOrDefault();
            }
            return company.nombre;
        }
        /// <summary>
        /// Bring the mail of the user
        /// </summary>
        /// <param name="userId">The user Id</param>
        /// <returns>A valid mail</returns>
        public string MailUser(int userId)
        {
            Usuario user;
            using (var ElrerioCtx = new ElrerioDataContext())
            {
                user = ElrerioCtx.Usuario.Where(p => p.id_usuario == userId).Select(p => p).SingleOrDefault();
                return user.Persona.correo_electronico;
            }
        }
        #endregion
    }
}
