using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.Helper.Classes.Entitys;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class BaseModel
    {
        /// <summary>
        /// Menu entries of the user's roles, in menu order: the text in the user's language
        /// (the menu's own title when it has none) and the page route plus its complement.
        /// </summary>
        public static List<UrlMenu> GetUrls(int userId, int languageId)
        {
            using (Entities context = new Entities())
            {
                return (from ur in context.Usuario_Roles
                        join mr in context.Menu_Rol on ur.id_rol equals mr.id_rol
                        join m in context.Menu on mr.id_menu equals m.id_menu
                        join pw in context.Paginas_Web on m.id_pagina equals pw.id_pagina
                        where ur.id_usuario == userId
                        orderby mr.orden
                        select new UrlMenu
                        {
                            title = context.Texto_idioma.Where(t => t.id_texto == m.id_texto && t.id_idioma == languageId).Select(t => t.texto).FirstOrDefault() ?? m.titulo,
                            description = context.Texto_idioma.Where(t => t.id_texto == m.id_texto_desc && t.id_idioma == languageId).Select(t => t.texto).FirstOrDefault() ?? m.descripcion,
                            url = pw.ruta + (m.complemento_url ?? "")
                        }).ToList();
            }
        }
    }
}
