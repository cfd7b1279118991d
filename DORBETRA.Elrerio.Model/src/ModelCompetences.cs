/*
 * Reads and updates a company's competence model through LINQ to SQL. It looks up organizational
 * levels by delegating to ModelEnterpriseDesign, builds a descriptor table for a company and
 * organizational level, lists the company's model rows, and changes which competences of a model
 * are flagged central. Each method opens its own ElrerioDataContext and disposes of it before
 * returning. Clearing the central flags and setting them are separate calls, each with its own
 * SubmitChanges, so calling DeleteCentralCompetences after SetCentralCompetences clears the flags
 * that were just set.
 */
using System;
using System.Linq;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Data;
using Microsoft.WindowsAzure.MediaServices.Client;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelCompetences: ModelBase
    {
        /// <summary>
        /// Devuelve los niveles organizacionales para una compañía.
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="viewAllLevels"></param>
        /// <returns></returns>
        public DataTable GetComboOrganizationalLevels(int companyID, bool viewAllLevels)
        {
            ModelEnterpriseDesign oME = new ModelEnterpriseDesign();

            // Both arguments are passed through unchanged, so ModelEnterpriseDesign decides what
            // viewAllLevels means.
            return oME.GetOrganizationalsLevels(companyID, viewAllLevels);
        }
        
        /// <summary>
        /// Devuelve la lista de todas las competencias por rango para la compañía seleccionada.
        /// </summary>
        /// <param name="CompanyId"></param>
        /// <param name="NivelOrgId"></param>
        /// <returns></returns>
        public DataTable GetDescriptorsType(int CompanyId, int NivelOrgId)
        {
            DataTable filters;

            // The queries below are deferred and only run when they are read. They must be read
            // while db is still open, which is why AsDataTable is called inside this using block.
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // If the company has no model, FirstOrDefault yields 0, and the queries below then
                // filter on id_modelo 0. If the company has several models, whichever row the
                // database returns first is used, because there is no ordering.
                int modelID = (from M in db.Modelo
                               where M.id_empresa == CompanyId
                               select M.id_modelo).FirstOrDefault();

                //Todos los descriptores que tienen el global
                var DescriptorsType = from MC in db.Modelo_Competencias
                                      join DC in db.Descriptor_Competencia
                                      on MC.id_var_competencia equals DC.id_var_competencia
                                      where MC.id_modelo == modelID
                                      && MC.bit_central == true && DC.id_nivel_organizacional == NivelOrgId
                                      && DC.id_empresa == CompanyId
                                      select new
                                      {
                                          DC.id_var_competencia,
                                          DC.rango,
                                          DC.titulo_rango,
                                          DC.descriptor
                                      };

                //Todos los descriptores que tienen el nivel organizacional y están en la competencia del modelo
                var modelCompetenceIDs = from MCN in db.Modelo_Competencias_Nivel
                                 join MC in db.Modelo_Competencias
                                 on new { MCN.id_var_competencia, MCN.id_modelo } equals new { MC.id_var_competencia, MC.id_modelo }
                                 where MC.id_modelo == modelID && MCN.id_nivel_organizacional == NivelOrgId
                                 select MCN.id_var_competencia;

                //Concatenar ambas consultas.
                filters = DescriptorsType.Concat(

                        from DC in db.Descriptor_Competencia
                        where DC.id_nivel_organizacional == NivelOrgId
                        && DC.id_empresa == CompanyId
                        && modelCompetenceIDs.Contains(DC.id_var_competencia)

                        select new
                        {
                            // This projection must have the same member names, types and order as
                            // the first one for Concat to accept it. Concat keeps duplicates, so a
                            // descriptor whose competence is central and is also assigned to the
                            // level appears twice. modelCompetenceIDs is not run on its own; it is
                            // used inside this query through Contains.
                            DC.id_var_competencia,
                            DC.rango,
                            DC.titulo_rango,
                            DC.descriptor
                        }).AsDataTable();
            }

            return filters;
        }

        /// <summary>
        /// Devuelve el modelo de competencias actual para una compañía específica.
        /// </summary>
        /// <param name="CompanyId"></param>
        /// <returns></returns>
        public DataTable GetCurrentModel(int CompanyId)
        {
            DataTable CurrentModel;

            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // Every model row for the company is returned, so the table may hold several rows,
                // or none if the company has no model.
                var model = from CM in db.Modelo
                            where CM.id_empresa == CompanyId
                            select new
                            {
                                CM.id_modelo,
                                CM.nombre,
                                CM.descripcion
                            };

                CurrentModel = model.AsDataTable();
            }

            return CurrentModel;
        }

        /// <summary>
        /// Borra las competencias en general.
        /// </summary>
        /// <param name="idModelo"></param>
        public void DeleteCentralCompetences(int idModelo) {

            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                var competences = from MC in db.Modelo_Competencias
                                  where MC.id_modelo == idModelo
                                  select MC;

                // Sets bit_central to false on every competence of the model. An unknown idModelo
                // matches no rows.
                db.Modelo_Competencias.UpdateBatch(competences, mc => new Modelo_Competencias { bit_central = false });

                db.SubmitChanges();
            }
            
        }

        /// <summary>
        /// Pone la competencia como central.
        /// </summary>
        /// <param name="idModelo"></param>
        /// <param name="id_var_competencia"></param>
        public void SetCentralCompetences(int idModelo, int id_var_competencia, int orden)
        {

            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // If no row matches, competence is null and the next line throws a
                // NullReferenceException. If more than one row matches the pair, SingleOrDefault
                // throws.
                var competence = db.Modelo_Competencias.SingleOrDefault(c => c.id_modelo == idModelo && c.id_var_competencia == id_var_competencia);

                competence.bit_central = true;

                // orden is stored as given, without checking it against the order of other
                // competences in the model.
                competence.orden = orden;

                // Both bit_central and orden are saved in the same SubmitChanges.
                db.SubmitChanges();
            }

        }

    }
}
