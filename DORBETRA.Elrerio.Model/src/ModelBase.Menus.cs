/*
 * Builds the navigation menu table for a user. The user's role ids feed a single query that joins
 * menus to their role assignments and web pages. Pages of the three optional modules are dropped
 * when that module is hidden, and the rows come back ordered by the role's menu order.
 */
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelBase
    {
        /// <summary>
        /// The menus of the user's role, in the role's order, with the same columns as
        /// GetMenuSystem; pages of the psychometrics (module 1), competences (2) and interview (3)
        /// modules only when that module is shown.
        /// </summary>
        public DataTable GetMenusSystem(int userId, bool showPsychometrics, bool showCompetences, bool showInterview)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // This query is not run here; it is composed into the Contains below, so the role
                // lookup and the menu join go to the database as one query.
                var roles = context.Usuario_Roles.Where(f => f.id_usuario == userId).Select(f => f.id_rol);
                // No Distinct is applied, so a menu linked to two of the user's roles comes back
                // once per role. Each module flag keeps all its pages when true; false removes
                // that module, e.g. showCompetences false drops pages whose id_modulo is 2.
                return (from mnu in context.Menu
                        join mr in context.Menu_Rol on mnu.id_menu equals mr.id_menu
                        join pw in context.Paginas_Web on mnu.id_pagina equals pw.id_pagina
                        where roles.Contains(mr.id_rol)
                              && (showPsychometrics || pw.id_modulo != 1)
                              && (showCompetences || pw.id_modulo != 2)
                              && (showInterview || pw.id_modulo != 3)
                        orderby mr.orden
                        select new
                        {
                            // The int? cast on orden makes that column a nullable int.
                            id_menu = mnu.id_menu,
                            id_menu_padre = mnu.id_menu_padre,
                            title = mnu.titulo,
                            description = mnu.descripcion,
                            posicion = mnu.posicion,
                            complemento_url = mnu.complemento_url,
                            url = pw.ruta,
                            orden = (int?)mr.orden
                        }).ToList().AsDataTable();
            }
        }
    }
}
