/*
 * Reads company names and country states from the Entities data context. GetEmpresaByStructure
 * gathers the companies tied to a corporate group through two links, can narrow them by business
 * structure, and returns their names with one chosen company first. GetStates lists a country's
 * states, using the requested language's text for each name where one exists. Each method opens
 * and disposes its own context, so calls share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DORBETRA.Elrerio.Helper.Controllers;

namespace DORBETRA.Elrerio.Helper.Models
{
   public partial class ProcessModel : BaseModel
    {

       

       public List<String> GetEmpresaByStructure(List<Int32> structure_id, int idCorporativo, int idEmpresa)
       {
           using (Entities context = new Entities())
           {
               // Combines companies reached through the Corporativo_Empresa link table with those
               // reached through the Corporativo row itself. Union drops rows that match on id,
               // name and structure, so a company linked both ways appears once.
               var res = context.Corporativo_Empresa
                .Join(context.Empresa,
                       cor => cor.id_empresa,
                       emp => emp.id_empresa,
                       (cor, emp) => new { cor, emp })
                .Where(h => h.cor.id_corporativo == idCorporativo)
                .Select(em => new{
                    id_empresa = em.emp.id_empresa,
                    nombre = em.emp.nombre,
                    id_estructura_negocio = em.emp.id_estructura_negocio
                }).Union(context.Corporativo
                    .Join(context.Empresa,
                        cor_emp => cor_emp.id_empresa,
                        emp => emp.id_empresa,
                        (cor_emp, emp) => new { cor_emp, emp })
                    .Where(h => h.cor_emp.id_corporativo == idCorporativo)
                    .Select(em => new
                    {
                        id_empresa = em.emp.id_empresa,
                        nombre = em.emp.nombre,
                        id_estructura_negocio = em.emp.id_estructura_negocio
                    }));

               // An empty structure list applies no filter, so every linked company is returned; a
               // null list throws here.
               if (structure_id.Count > 0)
               {
                   // The company matching idEmpresa sorts first and the rest follow by name. For
                   // idEmpresa 5 and companies 3 Beta, 5 Zeta and 7 Alfa, the result is Zeta,
                   // Alfa, Beta. Only the names are returned.
                   return res.Where(em => structure_id.Contains((int)em.id_estructura_negocio))
                               .OrderByDescending(em => em.id_empresa == idEmpresa ? true : false)
                               .ThenBy(em => em.nombre)
                               .Select(em => new
                               {
                                   em.id_empresa,
                                   em.nombre,
                                   em.id_estructura_negocio,
                                   empresaDefault = (em.id_empresa == idEmpresa ? true : false)
                               }).ToList()
                                  .Select(n => n.nombre).ToList();
               }
               else
               {
                   return res.OrderByDescending(em => em.id_empresa == idEmpresa ? true : false)
                                .ThenBy(em => em.nombre)
                                .Select(em => new
                                {
                                    em.id_empresa,
                                    em.nombre,
                                    em.id_estructura_negocio,
                                    empresaDefault = (em.id_empresa == idEmpresa ? true : false)
                                }).ToList()
                                 .Select(n => n.nombre).ToList();
               }
           }
       }

       public static List<Detail> GetStates(int companyId, int country, int languageId)
       {
           using (Entities context = new Entities())
           {
               // DefaultIfEmpty makes this a left join, so a state with no text in the language is
               // kept and falls back to its own nombre. Several matching text rows would repeat
               // the state.
               var items = context.Estado
               .SelectMany(e => context.Texto_idioma.Where(f => f.id_texto == e.id_texto && f.id_idioma == (int?)languageId).DefaultIfEmpty(), (e, ti) => new { e, ti })
               .Where(h => h.e.id_pais == country).Select(q => new Detail()
               {
                   ItemId = q.e.id_estado,
                   TextId = q.ti.texto ?? q.e.nombre
               });

               // Both branches return a list, never null, so a country with no states yields an
               // empty list.
               if (items.Count() > 0)
               {
                   return items.ToList();
               }
               else
               {
                   return new List<Detail>();
               }
           }
       }
    }
}
