using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Web.Security;
using System.Web.UI;
using DORBETRA.Elrerio.Model;

namespace SecurityManager.Security
{
    /// <summary>
    /// Placed on a page, checks on load that the signed-in user's role may view the page; an
    /// anonymous request goes to the login page and a refused one to the page's error handling.
    /// </summary>
    public class SecurityWebControl : Control
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ISecurityPage securityPage = Page as ISecurityPage;
            if (securityPage == null)
                return;
            if (securityPage.CurrentCredentials == null)
            {
                FormsAuthentication.RedirectToLoginPage();
                Context.Response.End();
                return;
            }
            string pageName = Path.GetFileName(Context.Request.Url.AbsolutePath);
            if (!ValidateSecurityActions(pageName, Page))
                securityPage.ManageSecurityError(new SecurityException(pageName));
        }

        /// <summary>
        /// Whether the user of the given page may view the page named objectKey: pages without an
        /// entry in Paginas_Web are open; an entry is granted by a Permisos row of one of the
        /// user's roles with visualizar set.
        /// </summary>
        public bool ValidateSecurityActions(string objectKey, Page page)
        {
            ISecurityPage securityPage = page as ISecurityPage;
            if (securityPage == null || securityPage.CurrentCredentials == null)
                return false;
            int userId = securityPage.CurrentCredentials.UserID;

            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                var pages = db.GetTable<Paginas_Web>().Where(p => p.descripcion == objectKey).Select(p => p.id_pagina).ToList();
                if (pages.Count == 0)
                    return true;

                return (from ur in db.GetTable<Usuario_Roles>()
                        join pe in db.GetTable<Permisos>() on ur.id_rol equals pe.id_rol
                        where ur.id_usuario == userId && pages.Contains(pe.id_pagina) && pe.visualizar == true
                        select pe.id_pagina).Any();
            }
        }
    }
}
