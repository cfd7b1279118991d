/*
 * Provides lookup queries over the Entities context: nationality and country lists with text in a
 * chosen language, the corporate id for a company, and the companies of a corporate group with the
 * current company listed first. Two limits are also read from appSettings. Each method opens and
 * disposes its own context, so no state is shared between calls. The id returned by
 * GetIdCorporativoByEmpresa is the kind of value GetCompanies takes as idCorporativo.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using DORBETRA.Elrerio.Helper.Controllers;
using DORBETRA.Elrerio.Helper.Classes;
using System.Configuration;
using System.Configuration.Internal;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class ProcessModel : BaseModel
    {
        public static List<Detail> GetNacionalidad(int companyId, int languageId)
        {
            using (var elrerioSimpleEntities = new Entities())
            {
                // The inner join means a nationality with no text row in languageId is left out of
                // the result.
                var query = from nac in elrerioSimpleEntities.Nacionalidad
                            join ti in elrerioSimpleEntities.Texto_idioma 
                            on nac.id_texto_nacionalidad equals ti.id_texto
                            where ti.id_idioma == languageId
                            select new Detail() { ItemId = nac.Id_Nacionalidad, TextId = ti.texto };
                return query.ToList();
               
            }
        }
        
        public static List<Detail> GetCountries(int companyId, int languageId)
        {
            using (var db = new Entities())
            {
                // DefaultIfEmpty makes this a left join, so a country with no text in languageId
                // still appears under its stored nombre.
                var query = from p in db.Pais
                            from ti in db.Texto_idioma
                                .Where(f => f.id_texto == p.id_texto &&
                                        f.id_idioma == languageId).DefaultIfEmpty()
                            select new Detail() { ItemId = p.id_pais, TextId = ti.texto ?? p.nombre };
                return query.ToList();
           }
        }

        /// <summary>
        /// Regresa el id del corporativo al que pertenece la empresa
        /// </summary>
        public static int GetIdCorporativoByEmpresa(int idEmpresa)
        {
            using (var dbMaster = new Entities())
            {
                // SingleOrDefault gives 0 when no row matches and throws if more than one
                // corporate row has this company.
                int idCorporativo = dbMaster.Corporativo.Where(corp => corp.id_empresa == idEmpresa).Select(corp => corp.id_corporativo).SingleOrDefault();
                // A result of 0 means the company does not head a corporate group, so its
                // membership in Corporativo_Empresa is checked next. If neither table matches, 0
                // is returned.
                if(idCorporativo == 0)
                {
                    idCorporativo = dbMaster.Corporativo_Empresa.Where(corpE => corpE.id_empresa == idEmpresa).Select(corpE => corpE.id_corporativo).SingleOrDefault();
                }
                return idCorporativo;
            }
        }

        /// <summary>
        /// Máximo de personas permitidas a clonar o a seleccionar
        /// </summary>
        public static int GetMaxPeopleAllowed
        {
            get
            {
                // An absent key makes ToString throw, and a value that is not an integer makes
                // int.Parse throw.
                return int.Parse(ConfigurationManager.AppSettings["MaxPeopleAllowedToSelect"].ToString());
            }
        }

        /// <summary>
        /// Máximo de personas permitidas a agregar a la comparativa de individuos competencias de competencia
        /// </summary>
        public static int MaxPeopleComparativeCompetencesAllowedToSelect
        {
            get
            {
                return int.Parse(ConfigurationManager.AppSettings["MaxPeopleComparativeCompetencesAllowedToSelect"].ToString());
            }
        }

        /// <summary>
        /// Regresa la lista de empresas
        /// </summary>
        public static List<Detail> GetCompanies(int idCorporativo, int idEmpresa)
        {
            List<Detail> listCompanies = new List<Detail>();
            using (var dbMaster = new Entities())
            {
                // These are the companies linked to the group through the membership table.
                var sqlEmpresas = from cor_emp in dbMaster.Corporativo_Empresa
                                  join emp in dbMaster.Empresa on cor_emp.id_empresa equals emp.id_empresa
                                  where cor_emp.id_corporativo == idCorporativo
                                  select new { emp.id_empresa, emp.nombre, emp.id_estructura_negocio };

                // This is the company recorded directly on the corporate row for the group.
                var sqlCorporativoEmpresa = dbMaster.Corporativo
                                           .Join(dbMaster.Empresa,
                                           cor_emp => cor_emp.id_empresa,
                                           emp => emp.id_empresa,
                                           (cor_emp, emp) => new { cor_emp, emp })
                                           .Where(cor_emp => cor_emp.cor_emp.id_corporativo == idCorporativo)
                                           .Select(cor_emp => new { cor_emp.emp.id_empresa, cor_emp.emp.nombre, cor_emp.emp.id_estructura_negocio });


                // Union drops rows that appear in both queries. The descending sort on the boolean
                // puts idEmpresa first, and the rest follow by name. For example, with idEmpresa 7
                // and rows (3,"Beta"), (7,"Zeta"), (5,"Alfa"), the order is 7, 5, 3.
                var empresas = sqlEmpresas.Union(sqlCorporativoEmpresa)
                 .OrderByDescending(em => em.id_empresa == idEmpresa ? true : false).ThenBy(em => em.nombre);


                // id_estructura_negocio takes part in the Union comparison but is not copied into
                // Detail.
                listCompanies = empresas.Select( em => new Detail() { ItemId = em.id_empresa, TextId = em.nombre }).ToList();


            }
            return listCompanies;
        }

    }


    
}
