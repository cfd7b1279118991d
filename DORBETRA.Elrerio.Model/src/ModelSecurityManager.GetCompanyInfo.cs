/*
 * Builds a table of the companies linked to one user, read from the Info_EmpresaUsuario_View rows
 * whose id_usuario matches, and adds to each row the company id of its corporate group. The query
 * is projected to an anonymous shape and handed to AsDataTable from the LINQExtensions namespace.
 */
using System;
using System.Linq;
using System.Security.Principal;

using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelSecurityManager:ModelBase
    {
        /// <summary>
        /// For each row, id_corporativo is the row's own company id when that company appears in
        /// Corporativo, otherwise the company id of the Corporativo entry whose id_corporativo
        /// matches the company's Corporativo_Empresa link, otherwise 0. Example: company 7 links to
        /// corporate 3, whose Corporativo row has id_empresa 2, giving 2.
        /// </summary>
        public System.Data.DataTable GetCompanyInfo(int UserID, int LanguageID)
        {
            // The context is disposed when this block exits, so the query is passed to AsDataTable
            // inside the block.
            using (var context = new ElrerioDataContext())
            {
                // The whole projection, including the corporate lookups, is translated into one
                // SQL query. First takes the first group that joins to the company.
                return context.Info_EmpresaUsuario_View
                    .Where(IEUV => IEUV.id_usuario == UserID)
                    .Select(IEUV => new
                    {
                        IEUV.id_empresa,
                        IEUV.nombre,
                        IEUV.id_ciudad,
                        IEUV.descripcion,
                        IEUV.direccion,
                        IEUV.id_usuario,
                        IEUV.horario_entrada,
                        IEUV.horario_salida,
                        IEUV.horario_i_salida,
                        IEUV.horario_i_entrada,
                        IEUV.dia_ini_sem,
                        IEUV.dia_fin_sem,
                        id_corporativo = 
                            // look in 'Corporativo' table first
                            context.Corporativo.Any(f => f.id_empresa == IEUV.id_empresa) ? IEUV.id_empresa :
                            // if not found, look in 'Corporativo_Empresa'
                            context.Corporativo_Empresa.Any(f => f.id_empresa == IEUV.id_empresa) ? 
                                context.Corporativo.Join(context.Corporativo_Empresa, c => c.id_corporativo, ce => ce.id_corporativo, (c, ce) => new { c, ce })
                                                            .Where(pair => pair.ce.id_empresa == IEUV.id_empresa)
                                                            .Select(pair => pair.c.id_empresa).First() :
                            // if not found, it's zero
                            0
                    }).AsDataTable();
            }
        }
    }
}
